using GarsaVik.AiOnsiteCommonLib.Data;

namespace GarsaVik.AiOnsiteCommonLib.Service
{
    /// <summary>
    /// CGIプロセス処理
    /// </summary>
    public interface IHttpProcess
    {
        #region MethodPost

        /// <summary>
        /// CGIプロセス用IP変更処理
        /// </summary>
        /// <param name="ip">IPアドレス</param>
        void SetNetworkAdapterIP(string ip);

        /// <summary>
        /// 静止画画像取得処理
        /// </summary>
        /// <returns>処理結果</returns>
        HttpOutputData GetStillPicture(HttpInputData httpInputData);

        #endregion
    }
}

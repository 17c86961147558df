/*
 * Gives callers one object that forwards every public call to one of two services. Learning-data
 * work (image lists, learning IDs, annotations, zip files, saving images) goes to an
 * ILearnProcess. The still-picture request and the adapter IP setting go to an IHttpProcess. No
 * method adds logic of its own: arguments and default values pass through unchanged, and results
 * come back exactly as the service returns them. Both services are created in the constructor, so
 * each CommonLibInterface instance holds its own pair of service objects.
 */
using GarsaVik.AiOnsiteCommonLib.Data;
using GarsaVik.AiOnsiteCommonLib.Service;
using GarsaVik.AiOnsiteCommonLib.ServiceImpl;
using GarsaVik.AiOnsiteOfflineCommonLib.Data;
using GarsaVik.AiOnsiteOfflineCommonLib.Enum;
using GarsaVik.AiOnsiteOfflineCommonLib.Service;
using GarsaVik.AiOnsiteOfflineCommonLib.ServiceImpl;
using System.Collections.Generic;
using System.Drawing;

namespace GarsaVik.AiOnsiteCommonLib.Interface
{
    /// <summary>
    /// The service properties are protected and have setters, so a derived class can swap in other
    /// ILearnProcess or IHttpProcess implementations after the base constructor has assigned the
    /// defaults.
    /// </summary>
    public class CommonLibInterface
    {
        /// <summary>
        /// 学習 サービス
        /// </summary>
        protected ILearnProcess LearnProcess { get; set; }

        /// <summary>
        /// http・https サービス
        /// </summary>
        protected IHttpProcess HttpProcess { get; set; }

        /// <summary>
        /// constructor
        /// </summary>
        public CommonLibInterface()
        {
            // Every delegating method dereferences these two properties, so both must be non-null
            // before any call; each constructor assigns them before doing anything else.
            this.LearnProcess = new LearnProcessImpl();
            this.HttpProcess = new HttpProcessImpl();
        }

        /// <summary>
        /// Works like the parameterless constructor, except that the HTTP service is built with the
        /// given network adapter IP; SetNetworkAdapterIP can change that IP later through the same
        /// service.
        /// </summary>
        public CommonLibInterface(string adapterIp)
        {
            this.LearnProcess = new LearnProcessImpl();
            this.HttpProcess = new HttpProcessImpl(adapterIp);
        }

        /// <summary>
        /// 詳細情報編集のデータ取得
        /// </summary>
        /// <returns></returns>
        public OnsiteCgiJsonData GetOnsiteCgiJsonData() { return this.LearnProcess.GetOnsiteCgiJsonData(); }

        /// <summary>
        /// 詳細情報編集のデータ設定
        /// </summary>
        /// <returns></returns>
        public void SetOnsiteCgiJsonData(OnsiteCgiJsonData jsonData) { this.LearnProcess.SetOnsiteCgiJsonData(jsonData); }

        /// <summary>
        /// Passes the zip path and both flags straight to the learn service. How isOverride and
        /// isSaveImageListByModel1 are applied, and what the returned dictionary is keyed by, are
        /// decided there.
        /// </summary>
        public Dictionary<string, OnsiteImageListControlData> EditZipToOnsiteImageListData(string zipFullPath, bool isOverride, bool isSaveImageListByModel1 = false)
        {
            return this.LearnProcess.EditZipToOnsiteImageListData(zipFullPath, isOverride, isSaveImageListByModel1);
        }

        /// <summary>
        /// ファイルで設定情報を編集
        /// </summary>
        /// <param name="files"></param>
        /// <returns></returns>
        public Dictionary<string, OnsiteImageListControlData> EditFilesToOnsiteImageListData(List<OnsiteImageListControlData> files)
        {
            // Returns the learn service's dictionary as it is; the behaviour for an empty or null
            // files list belongs to that service.
            return this.LearnProcess.EditFilesToOnsiteImageListData(files);
        }

        /// <summary>
        /// 学習用の学習IDを取得
        /// </summary>
        /// <returns></returns>
        public List<string> GetLearnImageIds(LearnModelT learnModelT = LearnModelT.LearnModel_1) { return this.LearnProcess.GetLearnImageIds(learnModelT); }

        /// <summary>
        /// 学習IDを作成
        /// </summary>
        /// <param name="learnImageIds"></param>
        /// <returns></returns>
        public bool CreateLearnImageId(List<string> learnImageIds = null, LearnModelT learnModelT = LearnModelT.LearnModel_1)
        {
            // The defaults (null IDs and LearnModel_1) are forwarded unchanged. A caller who omits
            // both gets whatever the learn service does for a null list and the first model.
            return this.LearnProcess.CreateLearnImageId(learnImageIds, learnModelT);
        }

        /// <summary>
        /// 学習IDを削除
        /// </summary>
        /// <returns></returns>
        public bool DeleteLearnImageId() { return this.LearnProcess.DeleteLearnImageId(); }

        /// <summary>
        /// 学習画像データ削除
        /// </summary>
        /// <param name="imageId"></param>
        /// <returns></returns>
        public bool DeleteImageProcess(List<string> imageId) { return this.LearnProcess.DeleteImageProcess(imageId); }

        /// <summary>
        /// アノーテーション編集一覧でアノーテーション情報をセットする
        /// </summary>
        public OnsiteCgiJsonData InitLearnData(OnsiteCgiJsonData onsiteCgiJsonData) { return this.LearnProcess.InitLearnData(onsiteCgiJsonData); }

        /// <summary>
        /// UI7にてインスタンスを登録する
        /// </summary>
        public void SetAnnotationData(string imageId, List<string> annotationData) { this.LearnProcess.SetAnnotationData(imageId, annotationData); }

        /// <summary>
        /// ファイルのZIP化
        /// </summary>
        /// <param name="srcPath"></param>
        /// <param name="toFileName"></param>
        /// <param name="isDelSrc"></param>
        /// <param name="allImageIds"></param>
        /// <returns></returns>
        public bool CreateFilesToZip(string srcPath, string toFileName = "", bool isDelSrc = false, List<string> allImageIds = null)
        {
            // An empty toFileName, a false isDelSrc and a null allImageIds are forwarded as
            // defaults; what they mean is set entirely by the learn service.
            return this.LearnProcess.CreateFilesToZip(srcPath, toFileName, isDelSrc, allImageIds);
        }

        /// <summary>
        /// CameraMonitorCoroutineクラスのファイルパラメータを初期化する
        /// </summary>
        public void InitCgiParameterData() { this.LearnProcess.InitCgiParameterData(); }

        /// <summary>
        /// RootModel.ImageIdsにイベント呼び出し前に保持している学習IDを詰め戻す
        /// </summary>
        /// <param name="imageIds"></param>
        public void SetLearnImageIds(List<string> imageIds) { this.LearnProcess.SetLearnImageIds(imageIds); }

        /// <summary>
        /// 画像ファイルを生成する
        /// </summary>
        /// <param name="bitmap"></param>
        /// <param name="path"></param>
        public void SaveImageToFile(Bitmap bitmap, string path)
        {
            // The bitmap is handed on and not disposed here, so the caller keeps ownership of it
            // and must release it.
            this.LearnProcess.SaveImageToFile(bitmap, path);
        }

        /// <summary>
        /// 学習用の学習IDを取得(都度取得)
        /// </summary>
        /// <returns></returns>
        public List<string> InitLearnDataByModel(LearnModelT learnModel = LearnModelT.LearnModel_1) { return this.LearnProcess.InitLearnDataByModel(learnModel); }

        /// <summary>
        /// 画像の撮影データ収集
        /// </summary>
        /// <param name="newPath"></param>
        /// <returns></returns>
        public List<string> GeteImageMapData(string newPath = "") { return this.LearnProcess.GeteImageMapData(newPath); }

        /// <summary>
        /// アノーテーションデータ(リストの1行ごと)を取得
        /// </summary>
        /// <param name="learnModel"></param>
        /// <param name="imageIds"></param>
        /// <returns></returns>
        public Dictionary<string, List<string>> GetAnnotationDataByModel(LearnModelT learnModel, List<string> imageIds) { return this.LearnProcess.GetAnnotationDataByModel(learnModel, imageIds); }

        /// <summary>
        /// 使用するネットワークアダプタのIPを設定
        /// </summary>
        public void SetNetworkAdapterIP(string ip) { this.HttpProcess.SetNetworkAdapterIP(ip); }

        /// <summary>
        /// GetStillPicture[GET]
        /// </summary>
        /// <returns></returns>
        public HttpOutputData GetStillPicture(HttpInputData httpInputData) { return this.HttpProcess.GetStillPicture(httpInputData); }
    }
}

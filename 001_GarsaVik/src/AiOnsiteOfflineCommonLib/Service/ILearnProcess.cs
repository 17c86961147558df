using GarsaVik.AiOnsiteOfflineCommonLib.Data;
using GarsaVik.AiOnsiteOfflineCommonLib.Enum;
using System.Collections.Generic;

namespace GarsaVik.AiOnsiteOfflineCommonLib.Service
{
    /// <summary>
    /// Image ids, image_id.lst, the image map and annotation data are held per LearnModelT; most
    /// members default to LearnModel_1 when no model is given.
    /// </summary>
    public interface ILearnProcess: ILearnBaseProcess
    {
        #region メソッド（Public）

        /// <summary>
        /// ZIPファイルの画像を学習データにセットする
        /// </summary>
        /// <param name="zipFullPath">ZIPファイルパス</param>
        /// <param name="isOverride">上書き有無</param>
        /// <param name="isSaveImageListByModel1">第一学習の画像リストを保存するか</param>
        /// <returns>画像リストデータ</returns>
        Dictionary<string, OnsiteImageListControlData> EditZipToOnsiteImageListData(string zipFullPath, bool isOverride, bool isSaveImageListByModel1 = false);

        /// <summary>
        /// 画像ファイルを学習データにセットする
        /// </summary>
        /// <param name="files">画像ファイル</param>
        /// <returns></returns>
        Dictionary<string, OnsiteImageListControlData> EditFilesToOnsiteImageListData(List<OnsiteImageListControlData> files);

       
        /// <summary>
        /// 画像IDを取得する
        /// </summary>
        /// <param name="learnModelT">第一学習か第二学習</param>
        List<string> GetLearnImageIds(LearnModelT learnModelT = LearnModelT.LearnModel_1);

        /// <summary>
        /// Image_id.lstの作成
        /// </summary>
        /// <param name="learnImageIds">画像ID</param>
        bool CreateLearnImageId(List<string> learnImageIds = null, LearnModelT learnModelT = LearnModelT.LearnModel_1);

        /// <summary>
        /// image_id.lstの削除
        /// </summary>
        /// <returns></returns>
        bool DeleteLearnImageId();

        /// <summary>
        /// 画像IDを再設定する
        /// </summary>
        /// <param name="imageIds"></param>
        void SetLearnImageIds(List<string> imageIds);

        /// <summary>
        ///　削除する画像ファイル
        /// </summary>
        /// <param name="imageId"></param>
        /// <returns></returns>
        bool DeleteImageProcess(List<string> imageId);

        OnsiteCgiJsonData GetOnsiteCgiJsonData();

        void SetOnsiteCgiJsonData(OnsiteCgiJsonData jsonData);

        /// <summary>
        /// 指定ディレクトリ配下のファイルをZIPファイルにまとめる
        /// </summary>
        /// <param name="srcPath"></param>
        /// <returns></returns>
        bool CreateFilesToZip(string srcPath, string toFileName = "", bool isDelSrc = false, List<string> allImageIds = null);

        /// <summary>
        /// Takes the CGI JSON data and returns a value of the same type.
        /// </summary>
        OnsiteCgiJsonData InitLearnData(OnsiteCgiJsonData onsiteCgiJsonData);

        /// <param name="imageId"></param>
        /// <param name="annotationData"></param>
        void SetAnnotationData(string imageId, List<string> annotationData);

        void InitCgiParameterData();

        void SaveImageToFile(System.Drawing.Bitmap bitmap, string path);

        /// <summary>
        /// 第一学習用OrダウンロードOrセンサナイン推論_第一推論を判定し、学習データをセットする
        /// </summary>
        /// <param name="learnModel">第一学習、第二学習</param>
        /// <returns>学習データ</returns>
        List<string> InitLearnDataByModel(LearnModelT learnModel = LearnModelT.LearnModel_1);

        /// <summary>
        /// isAppend false means the images list is written in place of any existing map.
        /// </summary>
        bool WriteImageMap(List<string> images, bool isAppend = false);

        /// <summary>
        /// newPath defaults to empty.
        /// </summary>
        List<string> GeteImageMapData(string newPath = "");

        /// <summary>
        /// 第一学習/第二学習・画像IDからアノテーション情報を取得する
        /// 「第一学習、第二学習」の画像数→AnnotationWork.imagesで判定する
        /// アノテーション情報の一次取得のため、画像を取得するタイミングで行う
        /// </summary>
        /// <param name="learnModel">第一学習、第二学習</param>
        /// <param name="imageIds">画像ID</param>
        /// <returns>Annotation情報</returns>
        Dictionary<string, List<string>> GetAnnotationDataByModel(LearnModelT learnModel, List<string> imageIds);
        #endregion
    }
}

/*
 * Defines string IDs for translated texts, grouped in regions by screen: learning page, image
 * collection, learning settings, detection-frame settings, learning status, result confirmation
 * and saving, and popup captions. Each value is an eight-digit numeric string.
 * LanguageUtils.GetLangStr looks it up in the table that InitLangData built from the .LANG files,
 * where a line such as "10000047,text" supplies the text for that ID. The wording lives only in
 * the .LANG files, so changing a constant's value points it at another line rather than changing
 * any text.
 */
namespace GarsaVik.AiOnsiteOfflineCommonLib.Common
{
    /// <summary>
    /// A key matches only by exact string equality with the text before the first comma of a .LANG
    /// line. The ID in the file must therefore be written exactly as the constant, digit for digit
    /// with nothing around it. Any difference, such as a leading space, means the constant's key is
    /// not found and GetLangStr returns null.
    /// </summary>
    public class LanguageConsts
    {
        #region 多言語ID_学習ページ

        // １．表題
        public const string Learning_ExeTitle = "10000000";

        // ２．説明
        public const string Learning_ExeInfo = "10000001";

        // ３．オプション
        public const string Learning_Menu = "10000002";

        // ４．検知物設定
        public const string Learning_DetObjectSet = "10000003";

        // ６．初期データの学習
        public const string Learning_InitLearnData = "10000006";

        // ７．Web背景画像学習
        public const string Learning_LearnWebGuide = "10000007";

        // ９．学習画像編集
        public const string Learning_RemoveMsg = "10000010";

        // １．学習データ状態（学習前）
        public const string Learning_InitDataInfo = "10000011";

        // １２．学習開始
        public const string Learning_StartLearn = "10000012";

        // 非表示
        public const string Learning_DeleteImage = "10000014";

        // 学習済みデータを使用する
        public const string Learning_LearnDipsAiData = "10000015";

        // 画像をすべて選択
        public const string Learning_SelectAll = "10000016";

        // 選択解除
        public const string Learning_DeselectAll = "10000017";

        // 学習画像一覧をすべて選択
        public const string Learning_SelectImagesLearned = "10000018";

        // 学習から外す画像を選択にする
        public const string Learning_SelectImagesNotLearned = "10000019";

        // 表示画像をすべて選択
        public const string Learning_SelectDisplayedImages = "10000020";

        // 非表示
        public const string Learning_DeselectDisplayedImages = "10000021";

        // 1枚ごと選択
        public const string Learning_SelectImage = "10000022";

        // 一括操作のTip
        public const string Learning_SelectImagesTip = "10000023";

        // 学習済みデータを使用する”のTip
        public const string Learning_LearnDipsAiDataTip = "10000024";

        // 31 メッセージ：検知処理中です。お待ち下さい。、表題
        public const string Learning_Loading = "10000033";

        // 32 メッセージ：背景画像を削除しますか？
        public const string Learning_DelImage = "10000034";

        // 背景画像を削除しますか？枠が囲う 33
        public const string Learning_DelContainBoundingImage = "10000035";

        // （ドラッグアンドドロップで学習画像を複数選択できます。）
        public const string Learning_DragDropImageInfo = "10000036";

        // （ドラッグアンドドロップで学習画像を複数選択できます。）
        public const string Learning_DragDropImageInfoOnline = "10000192";

        // ドラッグアンドドロップはzipファイルのみ対応しています。
        public const string Learning_DragDropZipMsg = "10000055";

        // このZIPファイル内にある画像は動作対象ではありません。
        public const string Learning_LearnError = "10000114";

        // 表示可能な画像数は{0}枚以下です。「選択画像を表示する」ボタンを押下してください。
        public const string Learning_LearnNumberMaxError = "10000115";

        // 表示可能な画像数は～～
        public const string Learning_LearnNumberMinError = "10000116";

        // 学習画像一覧から非表示かを選択してください。
        public const string Learning_LearnGuide = "10000159";

        //１：画像投入（オフライン画像取得）
        public const string Learning_ImageInput = "10000160";

        //１：画像投入（
        public const string Learning_ImageInputOnline = "10000004";

        // 学習させたい画像フォルダをドラッグアンドドロップで投入してください。
        public const string Learning_ImageInput_Info = "10000161";

        // カメラから取得した画像を直接学習させることができます。
        public const string Learning_ImageInput_InfoOnline = "10000005";

        //２：検知物設定（画像状態関連）
        public const string Learning_DetObjectSet_Info = "10000164";

        //３：学習設定（学習画像/学習時間関連）
        public const string Learning_LearnSet = "10000165";

        // [学習時間と学習画像収集時間合計]
        public const string Learning_LearnSet_Info = "10000166";

        //４：学習実行
        public const string Learning_LearnExe = "10000167";

        // 結果を参照し、追加学習の画像を投入します。
        public const string Learning_LearnExe_Info = "10000168";

        //追加学習の結果：（最大検知数：{0}個　）
        public const string Learning_Accuracy = "10000169";

        //■--
        public const string Learning_Accuracy_Info = "10000170";

        //５：学習データの保存（承認/保存済み表示）
        public const string Learning_SaveLearnData = "10000171";

        // 学習した結果は『学習済みデータ』として保存されます。
        public const string Learning_SaveLearnData_Info = "10000172";

        // [学習画像の最終的な状態により追加投入した学習画像を実際の学習データに入れるかを選択します。
        public const string Learning_ImageListInfo = "10000175";

        // ６: 学習画像リスト
        public const string Learning_ImageList = "10000176";

        // 学習処理が終了します。よろしいですか？”
        public const string Learning_Exit = "10000190";

        /// <summary>
        /// IDs within a region are not in numeric order: this region runs from 10000000 to 10000194
        /// with gaps, and regions interleave, so a new ID cannot be picked by its position. Search
        /// the whole class before choosing a value, because two constants sharing a value would
        /// show the same text. Each new constant also needs a matching line in the .LANG file that
        /// GetLangStr reads.
        /// </summary>
        public const string Learning_DetObjSetMsg = "10000193";

        /// <summary>
        /// GetLangStr resets AppLang to LANG_ENG on every call, so the text for this ID comes from
        /// the file loaded as English, even when a Japanese file is present. The Japanese file
        /// still has to be well formed: a repeated ID in any one file makes contents.Add throw
        /// ArgumentException, and InitLangData stops with the later files unread.
        /// </summary>
        public const string Learning_NoLearnDataMsg = "10000194";
        #endregion

        #region 多言語ID_画像収集ページ
        // 一般者：画像の最大保存可能数に対処
        public const string Learning_TooManry = "10000142";

        // 画像の最大保存可能数を超えました。
        public const string Learning_ImageMaxCount = "10000143";
        #endregion

        #region 多言語ID_学習設定ページ
        // “学習設定(Step.2)”表示
        public const string Learning_SetPage_Title = "10000037";

        // [学習したい画像を選択し、学習内容を絞りこみます。
        public const string Learning_SetPage_Memo = "10000038";

        // ①、検知物設定
        public const string Learning_SetPage_DetObjectSet = "10000039";

        // a、No
        public const string Learning_SetPage_No = "10000040";

        // b、機能
        public const string Learning_SetPage_Function = "10000041";

        // 現在の設定で検知する場合はチェックマークが付きます。
        public const string Learning_SetPage_Function_Tip = "10000042";

        // c、名称
        public const string Learning_SetPage_Name = "10000043";

        // 人、車、自転車、バイトは名称も変更されます。
        public const string Learning_SetPage_Name_Tip = "10000044";

        // d、検知物
        public const string Learning_SetPage_Object = "10000045";

        // ボタンを押すと赤枠も表示されます。
        public const string Learning_SetPage_Object_Tip = "10000046";

        // システム設定から名称を設定もしくは変更することが可能です。
        public const string Learning_SetPage_CharCheck = "10000048";

        // 新規検知
        public const string Learning_SetPage_NewObject = "10000049";

        // 誤検知
        public const string Learning_SetPage_FalseDetection = "10000050";

        // 見逃し
        public const string Learning_SetPage_MissedDetection = "10000051";

        // 人
        public const string Learning_SetPage_Human = "10000052";

        // 車
        public const string Learning_SetPage_Vehicle = "10000053";

        // バイク
        public const string Learning_SetPage_Bicycle = "10000054";

        // 学習画像として選択された画像が新規検知画像として表示します。（最大1枚）
        public const string Learning_SetPage_NewDetObject = "10000195";

        // 新規検知画像が現在の検知範囲外となります。
        public const string Learning_SetPage_NewDetObjectInfo = "10000196";

        // 学習画像として選択された画像が誤検知画像として表示します。（最大1枚）
        public const string Learning_SetPage_FalseDetObject = "10000197";

        // 誤検知画像が現在の検知範囲外となります。
        public const string Learning_SetPage_FalseDetObjectInfo = "10000198";

        // 学習画像でターゲットにしたターゲットが見逃し画像として表示します。（最大5枚）
        public const string Learning_SetPage_MissDetObject = "10000199";

        // 見逃し画像が現在の検知範囲外となります。
        public const string Learning_SetPage_MissDetObjectInfo = "10000200";

        // ※学習前の状態（検知結果）が表示されており、未学習状態になります。
        public const string Learning_SetPage_hint = "10000201";
        #endregion

        #region 多言語ID_学習設定－検知枠設定ページ
        // “検知枠設定(Step.2-1)”表示
        public const string LearnSet_Title = "10000056";

        // 画像を拡大しながら、最小物体を囲う“検知枠”を画順に追加できます。
        public const string LearnSet_PageMemo = "10000057";

        // ①、検知枠操作エリア
        public const string LearnSet_Operation = "10000058";

        // 検知枠 追加/編集/選択を行うことができます。
        public const string LearnSet_Operation_Tip = "10000059";

        // 追加
        public const string LearnSet_AddBounding = "10000060";

        // 編集
        public const string LearnSet_EditBounding = "10000061";

        // 検知物選択
        public const string LearnSet_EditDetectionObject = "10000062";

        // 人
        public const string LearnSet_EditDetectionObject_Tip = "10000063";

        // ヒント
        public const string LearnSet_Hint = "10000064";

        // この学習内容を適用する場合は
        public const string LearnSet_Hint_ApplyingLearningFrame = "10000065";

        // 学習するための適用範囲となります。
        public const string LearnSet_Hint_LearningFrameHint = "10000066";

        // a、物体全体を学習枠内に入れてください。
        public const string LearnSet_Hint_FrameAllObjects = "10000067";

        // b、なるべく背景が少なくなるようにしてください。
        public const string LearnSet_Hint_FrameLittleBackground = "10000068";

        // それに応じた学習画像を選択します。
        public const string LearnSet_Hint_SelectingLearningImages = "10000069";

        // （確認及び調整した上で学習の実行を開始してください。）
        public const string LearnSet_Hint_SelectImageReflects = "10000070";

        // 全ての枠と学習データを削除しますか
        public const string LearnSet_DeleteAll = "10000071";

        // 戻る
        public const string LearnSet_Back = "10000072";

        // 次へ
        public const string LearnSet_Next = "10000073";

        // 閉じる
        public const string LearnSet_Close = "10000074";

        // 学習枠操作エリアの【編集】モードで編集した学習枠情報を上記に反映します。
        public const string LearnSet_SaveMsg = "10000075";

        // 全ての学習枠情報を初期化しますか？
        public const string LearnSet_FrameDelAllInfo = "10000076";
        #endregion

        #region 多言語ID_画像収集ページ
        // “画像収集（Step.3-1）”表示
        public const string LearnImageCollection_Title = "10000077";

        // [収集画像一枚ごと保存/任意時間で連続保存の操作ができます。/保存先フォルダの一覧から開くことができます。
        public const string LearnImageCollection_PageMemo = "10000078";

        // 保存先フォルダパスを参照・開く
        public const string LearnImageCollection_ToSaveFolder = "10000079";

        // 保存先フォルダパス
        public const string LearnImageCollection_SaveFolder = "10000080";

        // 手動による学習画像収集ができます
        public const string LearnImageCollection_ManualSavePhoto = "10000082";

        // シャッター操作
        public const string LearnImageCollection_Shoot = "10000083";

        // 自動的に学習画像収集ができます
        public const string LearnImageCollection_AutoSavePhoto = "10000084";

        // 保存間隔
        public const string LearnImageCollection_SaveInterval = "10000085";

        // 10秒間隔
        public const string LearnImageCollection_SaveInterval_10s = "10000086";

        // 20秒間隔
        public const string LearnImageCollection_SaveInterval_20s = "10000087";

        // 30秒間隔
        public const string LearnImageCollection_SaveInterval_30s = "10000088";

        // 40秒間隔
        public const string LearnImageCollection_SaveInterval_40s = "10000089";

        // 50秒間隔
        public const string LearnImageCollection_SaveInterval_50s = "10000090";

        // 1分間隔
        public const string LearnImageCollection_SaveInterval_1m = "10000091";

        // 5分間隔
        public const string LearnImageCollection_SaveInterval_5m = "10000092";

        // 10分間隔
        public const string LearnImageCollection_SaveInterval_10m = "10000093";

        // 15分間隔
        public const string LearnImageCollection_SaveInterval_15m = "10000094";

        // 30分間隔
        public const string LearnImageCollection_SaveInterval_30m = "10000095";

        // 60分間隔
        public const string LearnImageCollection_SaveInterval_60m = "10000096";

        // 保存枚数
        public const string LearnImageCollection_SaveNumber = "10000097";

        // 10枚
        public const string LearnImageCollection_SaveNumber_10 = "10000098";

        // 20枚
        public const string LearnImageCollection_SaveNumber_20 = "10000099";

        // 30枚
        public const string LearnImageCollection_SaveNumber_30 = "10000100";

        // 40枚
        public const string LearnImageCollection_SaveNumber_40 = "10000101";

        // 50枚
        public const string LearnImageCollection_SaveNumber_50 = "10000102";

        // 60枚
        public const string LearnImageCollection_SaveNumber_60 = "10000103";

        // 70枚
        public const string LearnImageCollection_SaveNumber_70 = "10000104";

        // 80枚
        public const string LearnImageCollection_SaveNumber_80 = "10000105";

        // 90枚
        public const string LearnImageCollection_SaveNumber_90 = "10000106";

        // 100枚
        public const string LearnImageCollection_SaveNumber_100 = "10000107";

        // 150枚
        public const string LearnImageCollection_SaveNumber_150 = "10000108";

        // 200枚
        public const string LearnImageCollection_SaveNumber_200 = "10000109";

        // 保存枚数
        public const string LearnImageCollection_SavingInfo = "10000141";



        // 画像一枚ごと保存を行います。
        public const string LearnImageCollection_ShootInfo = "10000178";

        // [設定した間隔で自動で学習画像の収集を行います。]
        public const string LearnImageCollection_AutoSaveInfo = "10000179";

        // ②、画像収集方法
        public const string LearnImageCollection_CollectionMethod = "10000180";

        // 方法1
        public const string LearnImageCollection_CollectionMethod_Title1 = "10000181";

        // ・設定した間隔で自動で学習画像を収集します
        public const string LearnImageCollection_CollectionMethod_Info1 = "10000182";

        // 方法2
        public const string LearnImageCollection_CollectionMethod_Title2 = "10000183";


        // ・任意に学習画像を取得します。
        public const string LearnImageCollection_CollectionMethod_Info2 = "10000184";

        // ヒント
        public const string LearnImageCollection_CollectionHint = "10000185";

        // 正側、負側に極端に偏らないように画像収集しましょう。
        public const string LearnImageCollection_CollectionSaveNumber = "10000186";

        // ・最大の画像保存数は200枚です。
        public const string LearnImageCollection_CollectionSaveNumberInfo = "10000187";

        // 保存しました。
        public const string LearnImageCollection_CollectionSaveCompleted = "10000188";

        // この操作により、学習画像の収集が始まります。よろしいですか？
        public const string LearnImageCollcetion_ShootCheckMsg = "10000009";

        // 保存先が存在しません。
        public const string LearnImageCollection_SavePathMsg = "10000013";

        // 『接続されていません。
        public const string LearnImageCollection_LiveImageError = "10000113";
        #endregion

        #region 多言語ID_学習状態ページ
        // 状態確認
        public const string Learning_Status_Title = "10000119";

        // 学習中
        public const string Learning_LearningInfo = "10000117";

        // 学習中止
        public const string Learning_LearningError = "10000118";

        // 学習を中止してよろしいですか？
        public const string Learning_StopError = "10000120";

        // 学習済みデータを作成してもよろしいですか？
        public const string Learning_LearnFinished = "10000121";
        #endregion

        #region 多言語ID_学習結果保存確認ページ
        // 検知結果確認(Step.6)
        public const string Learn_DetResConfirm_Title = "10000122";

        // 追加学習の結果が表示されるました。
        public const string Learn_DetResConfirm_Info = "10000123";

        // 検知感度設定
        public const string Learn_DetResConfirm_SetThreshold = "10000124";

        // a、検知感度設定
        public const string Learn_DetResConfirm_SetThreshold_Tip = "10000125";

        // 人
        public const string Learn_DetResConfirm_HumanThresholdValue = "10000126";

        // 车
        public const string Learn_DetResConfirm_CarThresholdValue = "10000127";

        // 2輪
        public const string Learn_DetResConfirm_TwoWheelerThresholdValue = "10000128";

        // b、ユーザー定義物設定
        public const string Learn_DetResConfirm_SetThreshold_OnsiteObject = "10000129";

        // 現在の設定で追加学習時に学習する場合はチェックマークが付きます。
        public const string Learn_DetResConfirm_SetThreshold_OnsiteObject_Tip = "10000130";

        // アイコン
        public const string Learn_DetResConfirm_ShowIcon = "10000131";

        // 学習内容の一覧が表示されます。
        public const string Learn_DetResConfirm_Information = "10000132";

        // １つ以上の学習画像を除去することで追加学習対象外となります。
        public const string Learn_DetResConfirm_ImageInfo = "10000133";

        // 収集された画像（
        public const string Learn_DetResConfirm_Percent = "10000154";

        // 検知されているかどうか、各対象画像の情報を表示。
        public const string Learn_DetResConfirm_ImageMsgInfo = "10000155";

        // ※保存が終わりました。
        public const string Learn_DetResConfirm_SaveFinished = "10000156";

        // ※学習終了しました。
        public const string Learn_DetResConfirm_LearnFinished = "10000157";

        // ※学習は中断されました。
        public const string Learn_DetResConfirm_LearnBreak = "10000158";
        #endregion

        #region 多言語ID_学習結果保存状態ページ
        // 検知実行中です。
        public const string Learn_DetectingError = "10000135";

        // 学習してもよろしいですか？
        public const string Learn_DetectingNotFoundError = "10000008";

        // ※保存を中断する場合は「閉じる」ボタンを押してください。
        public const string Learn_SavingInfo = "10000138";

        // 保存が終了しました。
        public const string Learn_SavedMsg = "10000139";
        #endregion

        #region 多言語ID_各ポップアップ名称
        /// <summary>
        /// Main_Setting heads the popup-caption region, ahead of the Common_ IDs. InitLangData
        /// stops reading a .LANG file at its first empty line, so an entry placed after a blank
        /// line is never loaded and GetLangStr returns null for it. The text may contain the two
        /// characters \n, which become Environment.NewLine when loaded.
        /// </summary>
        public const string Main_Setting = "10000047";

        // 確認（はい）
        public const string Common_Yes = "10000025";

        // 確認（いいえ）
        public const string Common_No = "10000026";

        // 確認（キャンセル）
        public const string Common_Cancel = "10000027";

        // 確認
        public const string Common_Confirm = "10000028";

        // エラー
        public const string Common_Error = "10000029";

        // 警告
        public const string Common_Warning = "10000030";

        // OK
        public const string Common_OK = "10000031";

        // 処理中
        public const string Common_Processing = "10000032";

        // COD実行パスのエラー
        public const string Common_COD_Path_Error = "10000112";

        // 開始
        public const string Common_Start = "10000110";

        // 停止
        public const string Common_Stop = "10000111";

        // 戻る
        public const string Common_Back = "10000163";

        // 完了
        public const string Common_Completed = "10000173";

        // 展開
        public const string Common_Show = "10000162";

        // 保存
        public const string Common_Save = "10000174";

        // システムエラー
        public const string Common_System_Error = "10000191";

        // 保存先が存在しません。
        public const string Common_SavePathError = "10000140";
        #endregion
    }
}

/*
 * Manages a settings page where one rectangular scene-change detection area is edited on a live
 * video control. InitInfoByCameraData loads the stored area coordinates under the "SCD_AREA" key
 * and resets the drawing. It then shows either an empty canvas ready for a rectangle or the stored
 * rectangle. The all-area button, drawing events and the clear step each update ScdStateIsChecked
 * and DeleteIsEnabled, and each re-reads from the control whether area 1 holds a figure. The
 * ScdStateIsChecked setter pushes a matching line style to the control. Loading starts the
 * "SCD_AREA" thread and UnLoadedProcessCloseThread stops it, while UnLoadedProcessByPage acts on
 * the HttpRes that UnLoadedProcessByPageBefore stores.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using System;
using System.Collections.Generic;
using System.Windows;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    /// <summary>
    /// 画面区域辨視域限定領域設定ページ　ビューモデル
    /// </summary>
    public class SceneChangeDetectionAreaPageViewModel : BaseViewModel
    {
        #region 变量

        /// <summary>
        /// Class-name prefix for log lines: with the frame-0 method name it gives, for example,
        /// "SceneChangeDetectionAreaPageViewModel.GetPageCameraSetDataForNotView() Exception".
        /// </summary>
        private static string m_FuncName = "SceneChangeDetectionAreaPageViewModel";

        /// <summary>
        /// 画面変化検知
        /// </summary>
        private String vmdSceneChangeTitleLabel;

        /// <summary>
        /// 全画面
        /// </summary>
        private String allArea;

        /// <summary>
        /// 画面変化検知チェック
        /// </summary>
        private bool? scdStateIsChecked;

        /// <summary>
        /// 削除
        /// </summary>
        private String deleteLabel;

        /// <summary>
        /// 描く
        /// </summary>
        private String drawLabel;

        /// <summary>
        /// アドレス-画面変化検知:カバーエリア
        /// </summary>
        private String informationAddrTitleLabel;

        /// <summary>
        /// 画面変化検知無効の添付ファイルをクリアします
        /// </summary>
        private Boolean deleteIsEnabled;

        /// <summary>
        /// 撮影画像データ取得成功か
        /// </summary>
        private bool isToggleBtnScdAreaStatusEnabled;

        /// <summary>
        /// 画面変化検知ラベル
        /// </summary>
        private string garsavikSetSquareDct2TipMsgText;
        #endregion

        #region オーバーライドメソッド

        /// <summary>
        /// 描写処理の初期化処理
        /// </summary>
        public override void InitPsApiControlSource()
        {
            //描画タイプは"Rectangle"を設定する
            GetEnlargeThumbnailViewMode().BtnDrawType = DrawLineTypeT.FigureDrawType_Rectangle;
            // The index is set to -1 and then to 0, so the final assignment is always a change
            // from -1 to area index 0.
            GetEnlargeThumbnailViewMode().PsApiVmdControlIndex = -1;
            GetEnlargeThumbnailViewMode().PsApiVmdControlIndex = 0;
            //Areaを切り替えること（ここでは、Area１）
            GetEnlargeThumbnailViewMode().RefreshLineTypeByBtn(null);
            // The base initialisation runs only after the rectangle type and area index above are
            // in place.
            base.InitPsApiControlSource();
        }

        /// <summary>
        /// 「変更があったか」のチェックに使用する、ページ設定のcameradataを取得
        /// </summary>
        /// <returns></returns>
        public override List<CgiParamModel> GetPageCameraSetDataForNotView()
        {
            // The list is created before the try block, so it can still be returned after an
            // exception.
            List<CgiParamModel> list = new List<CgiParamModel>();
            try
            {
                // Adds the four rectangle corner parameters of area index 0 (AreaId1) to the list.
                // These are the values later compared to decide whether the page has changed.
                SetCgiListFigureDraw(0, new CgiReqT[]
                {
                    CgiReqT.ScdUpLeftX,
                    CgiReqT.ScdUpLeftY,
                    CgiReqT.ScdBottomRightX,
                    CgiReqT.ScdBottomRightY
                }, DrawAreaT.AreaId1, false, ref list);
            }
            catch (Exception ex)
            {
                // On failure the exception is logged and not rethrown. Any entries already added
                // are returned, or an empty list if none were added.
                LogHelper.WriteLog(ex, string.Format("{1}.{0}() Exception", new System.Diagnostics.StackTrace(true).GetFrame(0).GetMethod().Name, m_FuncName));
            }
            return list;
        }
        #endregion


        #region プロパティ

        /// <summary>
        /// 画面変化検知
        /// </summary>
        public String VmdSceneChangeTitleLabel
        {
            get { return vmdSceneChangeTitleLabel; }
            set { vmdSceneChangeTitleLabel = value; OnPropertyChanged("VmdSceneChangeTitleLabel"); }
        }
        /// <summary>
        /// 全画面
        /// </summary>
        public String AllArea
        {
            get { return allArea; }
            set { allArea = value; OnPropertyChanged("AllArea"); }
        }
        /// <summary>
        /// 画面変化検知チェック
        /// </summary>
        public bool? ScdStateIsChecked
        {
            get { return scdStateIsChecked; }
            set
            {
                // The field is stored before RefreshScdLiveControl runs, because that method reads
                // ScdStateIsChecked to choose the line style. The refresh also runs when the same
                // value or null is assigned again.
                scdStateIsChecked = value;
                RefreshScdLiveControl();
                OnPropertyChanged("ScdStateIsChecked");
            }
        }
        /// <summary>
        /// 削除
        /// </summary>
        public String DeleteLabel
        {
            get { return deleteLabel; }
            set { deleteLabel = value; OnPropertyChanged("DeleteLabel"); }
        }
        /// <summary>
        /// 描く
        /// </summary>
        public String DrawLabel
        {
            get { return drawLabel; }
            set { drawLabel = value; OnPropertyChanged("DrawLabel"); }
        }
        /// <summary>
        /// アドレス-画面変化検知:カバーエリア
        /// </summary>
        public String InformationAddrTitleLabel
        {
            get { return informationAddrTitleLabel; }
            set { informationAddrTitleLabel = value; OnPropertyChanged("InformationAddrTitleLabel"); }
        }
        /// <summary>
        /// 画面変化検知無効の添付ファイルをクリアします
        /// </summary>
        public Boolean DeleteIsEnabled
        {
            get { return deleteIsEnabled; }
            // Set to true when an area is drawn, loaded or chosen as the full screen, and set to
            // false when no area is stored or after a successful clear.
            set { deleteIsEnabled = value; OnPropertyChanged("DeleteIsEnabled"); }
        }

        /// <summary>
        /// 撮影画像データ取得成功か
        /// </summary>
        public bool IsToggleBtnScdAreaStatusEnabled
        {
            get { return isToggleBtnScdAreaStatusEnabled; }
            // Recomputed after every draw, load, all-area or clear step from
            // DrawGraphicsHelper.IsPictures for the AreaId16..AreaId1 arguments.
            set { isToggleBtnScdAreaStatusEnabled = value; OnPropertyChanged("IsToggleBtnScdAreaStatusEnabled"); }
        }

        /// <summary>
        /// 画面変化検知ラベル
        /// </summary>
        public string GarsavikSetSquareDct2TipMsgText
        {
            get { return garsavikSetSquareDct2TipMsgText; }
            set { garsavikSetSquareDct2TipMsgText = value; OnPropertyChanged("GarsavikSetSquareDct2TipMsgText"); }
        }
        #endregion


        #region override方法

        /// <summary>
        /// ページ新規ジェネレータ
        /// </summary>
        public SceneChangeDetectionAreaPageViewModel(EnlargeThumbnailViewModel enlargeThumbnailViewModel, Action<String, bool> setUpdateInfo) : base(enlargeThumbnailViewModel, setUpdateInfo)
        {

        }

        /// <summary>
        /// IsGraphicsPageは真
        /// </summary>
        /// <returns></returns>
        public override bool IsGraphicsPage()
        {
            return true;
        }

        /// <summary>
        /// IsDetectionPage True
        /// </summary>
        /// <returns></returns>
        public override bool IsDetectionPage()
        {
            return true;
        }
        /// <summary>
        /// カメラのアラームページのアクセス情報
        /// </summary>
        /// <returns></returns>
        public override bool IsCamearAlarmPage()
        {
            return true;
        }

        /// <summary>
        /// カメラのアラームランプをタイマーで点灯
        /// </summary>
        public override void ShowCameraAlarmLamp(CameraAlarmData alarmData)
        {
            // Only the scene-change part of the alarm data is passed on to the base lamp logic.
            ShowCameraAlarmLamp(alarmData.ScenechangeDic);
        }

        /// <summary>
        /// 言語リソース初期化プロセス
        /// </summary>
        public override void InitLanguageByPage()
        {
            base.InitLanguageByPage();
            // Each label is filled from the language resource by numeric ID. Bound views see the
            // text through the OnPropertyChanged call in each setter.
            VmdSceneChangeTitleLabel = CommonFunc.GetLanguageStr(63000);
            AllArea = CommonFunc.GetLanguageStr(60509);
            DrawLabel = CommonFunc.GetLanguageStr(63026);
            DeleteLabel = CommonFunc.GetLanguageStr(63015);
            InformationAddrTitleLabel = CommonFunc.GetLanguageStr(63017);
            GarsavikSetSquareDct2TipMsgText = CommonFunc.GetLanguageStr(60573);
        }

        /// <summary>
        /// ボタンイベント委任
        /// </summary>
        public DelegateCommand AllAreaButtonClickCommand { get; set; }

        /// <summary>
        /// 明確なエリアボタンイベント委任
        /// </summary>
        public DelegateCommand DetectionAreaClearCommand { get; set; }

        /// <summary>
        /// ページ初期化プロセス
        /// </summary>
        public override void InitCommandByPage()
        {
            // The commands are created here, not in the constructor, so they stay null until
            // InitCommandByPage has run.
            AllAreaButtonClickCommand = new DelegateCommand(AllAreaButtonClick);
            DetectionAreaClearCommand = new DelegateCommand(DetectionAreaClear);
        }

        /// <summary>
        /// 範囲処理を設定
        /// </summary>
        public override void SetWindowRange(object obj)
        {
            // The window range for this page is a fixed 304 wide by 830 high, whatever obj is.
            SetViewWidth(304);
            SetViewHeight(830);
        }
        /// <summary>
        /// ページロードイベント
        /// </summary>
        public override void LoadedProcessByPage(object obj)
        {
            base.LoadedProcessByPage(obj);

            // The "SCD_AREA" key matches the key used when the thread is closed and when area data
            // is loaded or set to full screen.
            ThreadHelper.SetLongLink("SCD_AREA");
            ThreadHelper.RunThread("SCD_AREA");
            //Auto Track、VMD Live、スマートビデオ検知表示
            EnlargeThumbnailViewModel.AiAlarmVisibility = Visibility.Visible;
        }

        /// <summary>
        /// Releases the long link first, then closes the "SCD_AREA" thread that is registered under
        /// this camera's MAC address.
        /// </summary>
        public override void UnLoadedProcessCloseThread(object obj)
        {
            ThreadHelper.ClearLongLink();
            ThreadHelper.CloseThread(GetMacAddress(), "SCD_AREA");
        }

        /// <summary>
        /// SCD API属性は、このウィンドウを閉じて、クリアSCDエリアエリアの属性を設定するフォーカスは、現在のウィンドウです
        /// </summary>
        /// <param name="obj"></param>
        public override void UnLoadedProcessByPageBefore(object obj)
        {//Attributeを設定
            // The close request's response is kept in HttpRes. UnLoadedProcessByPage reads it to
            // decide between the error path and the normal exit path.
            HttpRes = HttpHelper.CloseSCDArea(EnlargeThumbnailViewModel, true);
        }

        /// <summary>
        /// ページ閉鎖プロセス
        /// </summary>
        public override void UnLoadedProcessByPage(object obj)
        {
            // The base close logic runs before the HttpRes check. Only FileNotFoundException is
            // caught here, so other exceptions pass to the caller.
            base.UnLoadedProcessByPage(obj);
            try
            {
                //エラーが発生すると
                if (!HttpHelper.IsResponseCode(HttpRes))
                {
                    // The page-type switch happens only when the unload was raised as a routed
                    // event. Its original source type selects the page.
                    if (obj is RoutedEventArgs)
                    {
                        RoutedEventArgs e = (RoutedEventArgs)obj;

                        //行性能情報設定
                        EnlargeThumbnailViewModel.ChangePageByType(e.OriginalSource.GetType(), EnlargeThumbnailViewModel);
                    }
                    // The exit flag is set on the error path whether or not the page was switched.
                    EnlargeThumbnailViewModel.m_IsExitThread = true;

                    //調整エラー進入者設定カメラ情報保存行存在IPRO印刷設定
                    if (EnlargeThumbnailViewModel.IsCallExitProcess)
                    {
                        // When the window close began as an application exit, an error response
                        // still shuts the application down and no message is shown.
                        System.Windows.Application.Current.Shutdown();
                    }
                    else
                    {
                        // Otherwise the error text derived from HttpRes is shown in an OK-only
                        // dialog.
                        CommonFunc.ShowMessageOnlyOKWindow(EnlargeThumbnailViewModel.EnlargeWindow, new List<object>()
                        {
                            CommonFunc.GetErrorMsg<HttpStatusCodeT>(HttpRes)
                        }, MessageIconT.Info);
                    }
                }
                else
                {
                    //API終行退出                    
                    EnlargeThumbnailViewModel.SCDGiUID = "";
                    // On success SCDGiUID has just been emptied, and the application exits only if
                    // the close was part of an exit.
                    if (EnlargeThumbnailViewModel.IsCallExitProcess)
                    {
                        //フラグは、ウィンドウの終了呼び出しプロセスです
                        System.Windows.Application.Current.Shutdown();
                    }
                }
            }
            catch (System.IO.FileNotFoundException ex)
            {
                // A missing file during close is logged and then ends the application.
                LogHelper.WriteLog(ex, string.Format("{1}.{0}() FileNotFoundException", new System.Diagnostics.StackTrace(true).GetFrame(0).GetMethod().Name, m_FuncName));
                System.Windows.Application.Current.Shutdown();
            }
        }

        /// <summary>
        /// SCDライブコントロールを更新
        /// </summary>
        private void RefreshScdLiveControl()
        {
            // The style change is skipped when LineStyleList is null or empty, so setting the
            // checkbox before the live control is ready does nothing.
            try
            {
                //生中継描くスタイル
                if (EnlargeThumbnailViewModel.LineStyleList != null && EnlargeThumbnailViewModel.LineStyleList.Length > 0)
                {
                    // Slot 0 of LineStyleList holds AreaId1's style. It is updated first, and the
                    // same value is then sent to the live control for that one area.
                    EnlargeThumbnailViewModel.LineStyleList[0] = (DrawLineStyleT)GetLineStyle(this.ScdStateIsChecked);
                    //生中継描くエリア属性
                    DrawGraphicsHelper.SetLineStyle(this.GetMacAddress(), new List<DrawAreaT>()
                    {
                        DrawAreaT.AreaId1
                    }, new List<DrawLineStyleT>()
                    {
                        EnlargeThumbnailViewModel.LineStyleList[0]
                    });
                }
            }
            catch (Exception ex)
            {
                // Failures are logged only, so the checkbox value stays set even if the control
                // could not be updated.
                LogHelper.WriteLog(ex, string.Format("{1}.{0}() Exception", new System.Diagnostics.StackTrace(true).GetFrame(0).GetMethod().Name, m_FuncName));
            }
        }

        /// <summary>
        /// CGIプロパティおよびターゲット値
        /// </summary>
        /// <returns></returns>
        public override List<CgiReqT> GetCgiReqAllList()
        {
            // All nine scene-change CGI parameters the page reads: status, area, sensitivity,
            // time, info and the four rectangle corners.
            return new List<CgiReqT>()
            {
                CgiReqT.ScdAreaStatus,CgiReqT.ScdArea,
                CgiReqT.ScdSense,CgiReqT.ScdTime,CgiReqT.ScdInfo,
                CgiReqT.ScdUpLeftX,CgiReqT.ScdUpLeftY,
                CgiReqT.ScdBottomRightX,CgiReqT.ScdBottomRightY
            };
        }

        /// <summary>
        /// 設定が変更された場合、サーバーCGIによってラップされたターゲット値を更新し、再描画することを意味するページは、ウィンドウ属性設定が変更されています（動的など、ジオメトリフィギュアの範囲設定が変更されています）
        /// </summary>
        /// <returns></returns>
        public override List<CgiReqT> GetShowPageCgiList()
        {
            // A new list is built, so m_CgiReqCheckList itself is not changed by adding OSDSIZE.
            List<CgiReqT> cgiReqs = new List<CgiReqT>();
            cgiReqs.AddRange(m_CgiReqCheckList);
            cgiReqs.Add(CgiReqT.OSDSIZE);
            return cgiReqs;
        }

        /// <summary>
        /// 無料ペイントイベント
        /// </summary>
        /// <param name="areaEvent"></param>
        public override void DrawGraphicsEvent(AxIPROPSAPIONVIFLib._IipropsapionvifCtrlEvents_OnFigureAreaIDEvent areaEvent)
        {
            // The base handler runs first. Only events with type 2 then mark the area as set and
            // enable deletion.
            base.DrawGraphicsEvent(areaEvent);
            if (areaEvent.type == 2)
            {
                ScdStateIsChecked = true;
                DeleteIsEnabled = true;

                //表示地域の削除、私は更新ボタンをクリックしないでください（エリアを描いた後、削除処理を行うことにより）
                IsToggleBtnScdAreaStatusEnabled = DrawGraphicsHelper.IsPictures(GetMacAddress(), DrawAreaT.AreaId16, DrawAreaT.AreaId1);
            }
        }

        /// <summary>
        /// 現在のページのRAWインターフェイスからのデータは、画面変化検知エリアの描図エリアの標的エリアを初期化
        /// </summary>
        private void InitLiveControlBySceneChangeDetectionArea()
        {
            try
            {
                // The style is computed from the current checkbox value before either branch below
                // uses it.
                EnlargeThumbnailViewModel.LineStyleList[0] = (DrawLineStyleT)GetLineStyle(this.ScdStateIsChecked);
                // All four stored values equal to zero mean no area is stored. For example
                // {{0,0},{0,0}} enables free rectangle drawing, while {{10,20},{100,200}} draws
                // the stored rectangle in AreaId1.
                if (EnlargeThumbnailViewModel.CoordinateListInit[0][0] == 0 && EnlargeThumbnailViewModel.CoordinateListInit[0][1] == 0 &&
                EnlargeThumbnailViewModel.CoordinateListInit[1][0] == 0 && EnlargeThumbnailViewModel.CoordinateListInit[1][1] == 0)
                {
                    // With no stored area there is nothing to delete, so the delete control is
                    // disabled and the control is made ready for the user to draw.
                    DeleteIsEnabled = false;

                    //生中継描くオンを有効
                    DrawGraphicsHelper.SetFigureDrawEnable(GetMacAddress(), DrawFigureEnableT.FigureDrawEnableOn);

                    //生中継描くスタイル
                    DrawGraphicsHelper.SetLineStyle(GetMacAddress(), new List<DrawAreaT>() { DrawAreaT.AreaId1 }, new List<DrawLineStyleT>() 
                    { (DrawLineStyleT)GetLineStyle(this.ScdStateIsChecked) });
                    //生中継描くスタイルFigureDrawType_Rectangle
                    DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(), DrawLineTypeT.FigureDrawType_Rectangle);
                }
                else
                {
                    // A stored area exists, so deletion is enabled and the rectangle is drawn from
                    // CoordinateListInit with the current line style.
                    DeleteIsEnabled = true;
                    //生中継描く
                    DrawGraphicsHelper.DrawGrapics(GetMacAddress(), EditBoxModelFigureDraw(EnlargeThumbnailViewModel.CoordinateListInit,
                        16711680, GetLineStyle(this.ScdStateIsChecked), DrawAreaT.AreaId1, EnlargeThumbnailViewModel, DrawLineTypeT.FigureDrawType_Rectangle));
                }

                //表示地域の削除、私は更新ボタンをクリックしないでください（エリアを描いた後、削除処理を行うことにより）
                IsToggleBtnScdAreaStatusEnabled = DrawGraphicsHelper.IsPictures(GetMacAddress(), DrawAreaT.AreaId16, DrawAreaT.AreaId1);
            }
            catch (Exception ex)
            {
                // Any exception in loading the area is logged and not rethrown, so
                // InitInfoByCameraData continues with its remaining steps.
                LogHelper.WriteLog(ex, string.Format("{1}.{0}() Exception", new System.Diagnostics.StackTrace(true).GetFrame(0).GetMethod().Name, m_FuncName));
            }
        }

        /// <summary>
        /// エリア属性や、すべてのエリアのデータをアライメントす必要に応じて
        /// </summary>
        /// <returns></returns>
        public override bool NeedShowProgressWindow()
        {
            // Behaves exactly like the base class.
            return base.NeedShowProgressWindow();
        }

        /// <summary>
        /// エリア属性や、すべてのエリアのデータをアライメントする処理を必要に応じて
        /// </summary>
        /// <returns></returns>
        public override void ProgressDoWorkerInputParams(object param)
        {
            //インプットパラメータ
            InputParams = new object[]
            {
                /*0*/GetMacAddress(),/*1*/null,
                /*2*/1,/*3*/DrawAreaT.AreaId1,/*4*/null,
                /*5*/"PRIVACY_AREA",/*6*/null,
                /*7*/true,/*8*/62906,
                /*9*/true,/*10*/null
            };
        }

        /// <summary>
        /// しきい値設定ボタンのクリック後、イベント処理を削除
        /// </summary>
        public override void DetectionAreaClearAfter()
        {
            // OutputParams must hold, in this order, a ComboBoxElement, a message string, a string
            // list and a bool. A different shape fails at the casts.
            ComboBoxElement comboBoxElement = (ComboBoxElement)OutputParams[0];
            string msg = (string)OutputParams[1];
            List<string> paramList = (List<string>)OutputParams[2];
            bool clear = (bool)OutputParams[3];

            // The checkbox and delete control are reset only when SendDeleteCommandResErrorProcess
            // returns true. The figure check below runs either way.
            if (SendDeleteCommandResErrorProcess(comboBoxElement, msg,
                paramList, clear))
            {
                // DeleteIsEnabled is cleared before ScdStateIsChecked, whose setter then restyles
                // the live control for the unchecked state.
                DeleteIsEnabled = false;
                ScdStateIsChecked = false;
            }
            //表示地域の削除、私は更新ボタンをクリックしないでください（エリアを描いた後、削除処理を行うことにより）
            IsToggleBtnScdAreaStatusEnabled = DrawGraphicsHelper.IsPictures(GetMacAddress(), 
                DrawAreaT.AreaId16, DrawAreaT.AreaId1);
        }

        /// <summary>
        /// EDIT api
        /// </summary>
        public override void EditParameter(DrawAreaT area, ref Dictionary<CgiReqT, string> par)
        {
            //画面変更効果を設定し
            PsAPIClear(0, new CgiReqT[] {
                CgiReqT.ScdUpLeftX, CgiReqT.ScdUpLeftY, CgiReqT.ScdBottomRightX, CgiReqT.ScdBottomRightY, CgiReqT.ScdAreaStatus }, 
               ref par);
        }
        #endregion

        #region 方法

        /// <summary>
        /// すべてのボタン
        /// </summary>
        private void AllAreaButtonClick(object obj)
        {
            try
            {
                // The checkbox is set first so that its setter restyles the control and
                // GetLineStyle below returns the checked style.
                ScdStateIsChecked = true;
                DeleteIsEnabled = true;
                // Applies the full-screen area under the "SCD_AREA" key with the checked line
                // style. Any exception is logged and the flags already set stay as they are.
                AllAreaExecute("SCD_AREA", EnlargeThumbnailViewModel, (DrawLineStyleT)GetLineStyle(this.ScdStateIsChecked), true);
                IsToggleBtnScdAreaStatusEnabled = DrawGraphicsHelper.IsPictures(GetMacAddress(), 
                    DrawAreaT.AreaId16, DrawAreaT.AreaId1);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Format("{1}.{0}() Exception", new System.Diagnostics.StackTrace(true).GetFrame(0).GetMethod().Name, m_FuncName));
            }
        }

        /// <summary>
        /// エリアの座標データの初期化
        /// </summary>
        /// <param name="mac"></param>
        public override void InitInfoByCameraData(string mac)
        {
            // The area coordinates are loaded with the same "SCD_AREA" key, then any existing
            // drawing is closed before the stored area is drawn again.
            InitAreaXY(EnlargeThumbnailViewModel,
                "SCD_AREA", DrawAreaT.DeleteFigureDrawTypeAll);
            DrawGraphicsHelper.CloseDrawGraphics(EnlargeThumbnailViewModel);
            //ライブコントロールの初期化に基づいて、画面変化検知エリアのデータ
            InitLiveControlBySceneChangeDetectionArea();
            //フィギュア画像の開始エリアの初期化
            DrawGraphicsHelper.SetFigureMaxAreaID(GetMacAddress(), DrawAreaT.AreaId1);
            // IsAllModify is assigned false and then true, so the final assignment is always a
            // change from false, and only after the live control and the maximum area ID have been
            // set.
            IsAllModify = false;
            IsAllModify = true;
        }

        #endregion
    }
}

/*
 * Prepares the AI-VMD detection page when it is shown and clears its depth drawing when it is
 * closed. LoadedProcessByPageGetCameraData runs the activation request and records any failure in
 * ResArray and HttpRes. LoadedProcessByPage reads that HTTP result and stops at an error dialog on
 * failure; otherwise it resets page state, builds the combo box sources, checks the two depth
 * areas, and draws the lines taken from camera data. Values are read through the camera key
 * returned by GetMacAddress, from ExpandRAMData for the 3D area and unit settings and from
 * CameraInfo for the detection figure settings. UnLoadedProcessByPage runs the base teardown and
 * then hides the depth canvas.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandCommon;
using Lorvolin.Bus.AdminConsole.RenneVel.ExpandEnums;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using System;
using System.Collections.Generic;
using System.Windows;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel
{
    /// <summary>
    /// AI-VMD画面
    /// </summary>
    public sealed partial class AI_VMDAreaPageViewModel : BaseViewModel
    {
        #region プロパティ

        /// <summary>
        /// The setter raises the change notification on every assignment, even when the value is
        /// unchanged, so writing the same value again still notifies the view.
        /// </summary>
        public bool Ivmd3dObject1SizeModify
        {
            get
            {
                return this.ivmd3dObject1SizeModify;
            }
            set
            {
                this.ivmd3dObject1SizeModify = value;
                OnPropertyChanged("Ivmd3dObject1SizeModify");
            }
        }

        public bool Ivmd3dObject2SizeModify
        {
            get
            {
                return this.ivmd3dObject2SizeModify;
            }
            set
            {
                this.ivmd3dObject2SizeModify = value;
                OnPropertyChanged("Ivmd3dObject2SizeModify");
            }
        }

        #endregion Property

        #region コマンド

        /// <summary>
        /// 検知範囲を削除アイコンクリックコマンド
        /// </summary>
        public ExpandDelegateCommand DeleteInfoSetClickCommand
        {
            get;
            set;
        }
        /// <summary>
        /// 検知範囲を削除アイコンクリックコマンド
        /// </summary>
        public ExpandDelegateCommand DeleteInfoSetClickCommand3
        {
            get;
            set;
        }
        /// <summary>
        /// 検知範囲を削除アイコンクリックコマンド
        /// </summary>
        public ExpandDelegateCommand DeleteInfoSetClickCommand4
        {
            get;
            set;
        }
        /// <summary>
        /// 画質設定アイコンクリックコマンド
        /// </summary>
        public ExpandDelegateCommand QualitySettingBntClickCommand
        {
            get;
            set;
        }

        /// <summary>
        /// 設定アイコンクリックコマンド
        /// </summary>
        public ExpandDelegateCommand SettingBntClickCommand
        {
            get;
            set;
        }

        #region 垂直と水平線クリックコマンド

        /// <summary>
        /// 垂直と水平線クリックコマンド
        /// </summary>
        public ExpandDelegateCommand LineClickCommand
        {
            get;
            set;
        }

        #endregion

        #region ポリゴン描画

        /// <summary>
        /// ポリゴン描画
        /// </summary>
        public ExpandDelegateCommand Polygon1ClickCommand
        {
            get;
            set;
        }

        /// <summary>
        /// ポリゴン描画
        /// </summary>
        public ExpandDelegateCommand Polygon2ClickCommand
        {
            get;
            set;
        }

        /// <summary>
        /// ポリゴン描画
        /// </summary>
        public ExpandDelegateCommand Polygon3ClickCommand
        {
            get;
            set;
        }

        #endregion

        #region 奥行き描画

        /// <summary>
        /// 奥行き描画開始（0->1）
        /// </summary>
        public ExpandDelegateCommand DrawFristLineComplatedCommand
        {
            get;
            set;
        }

        /// <summary>
        /// 奥行き描画開始（2->3）
        /// </summary>
        public ExpandDelegateCommand DrawSecondLineComplatedCommand
        {
            get;
            set;
        }

        #endregion

        #region TabItemmouseButtinDown

        /// <summary>
        /// Tab1mouseButtinDown
        /// </summary>
        public ExpandDelegateCommand Area1_TabItemMousseDownCmd
        {
            get;
            set;
        }

        /// <summary>
        /// Tab2mouseButtinDown
        /// </summary>
        public ExpandDelegateCommand Area2_TabItemMousseDownCmd
        {
            get;
            set;
        }
        #endregion
        #endregion

        /// <summary>
        /// リクエスト一覧取得
        /// </summary>
        /// <returns>リクエスト一覧</returns>
        public override List<CgiReqT> GetCgiReqAllList()
        {
            // The fixed requests are the sensitivity levels, detection times, ivmd info and type,
            // 3D object sizes and limits, the inch unit flag, and the corner values of both 3D
            // areas.
            List<CgiReqT> allCgiReq = new List<CgiReqT>()
            {
                // 感度・検知
                CgiReqT.sens_level, CgiReqT.human_level, CgiReqT.car_level, CgiReqT.bike_level,
                CgiReqT.intruder_time, CgiReqT.loitering_time, CgiReqT.direction_time, CgiReqT.ivmd_info, 
				CgiReqT.ivmd_info_type, CgiReqT.ivmd3d_type, CgiReqT.use_inch_as_unit,
                CgiReqT.ivmd3d_object1_size, CgiReqT.ivmd3d_object2_size, CgiReqT.ivmd3d_size_max, CgiReqT.ivmd3d_size_min,
                CgiReqT.ivmd3d_area1_ulx_v, CgiReqT.ivmd3d_area1_uly_v, CgiReqT.ivmd3d_area1_brx_v, CgiReqT.ivmd3d_area1_bry_v, 
				CgiReqT.ivmd3d_area2_ulx_v, CgiReqT.ivmd3d_area2_uly_v, CgiReqT.ivmd3d_area2_brx_v, CgiReqT.ivmd3d_area2_bry_v,
            };

            // 条件チェック用リストに登録しているモードのリクエストを追加
            foreach (var item in this.cgiReqCheckDic)
            {
                // cgiReqCheckDic is nested three levels deep, and every request at the innermost
                // level is appended, so a request registered under several modes appears once for
                // each of them.
                foreach (var scehmode in item.Value)
                {
                    foreach (var req in scehmode.Value)
                    {
                        // リクエストリストに追加（重複リクエストを許容）
                        allCgiReq.Add(req);
                    }
                }
            }

            // The list may contain duplicates, both within cgiReqCheckDic and against the fixed
            // entries above; no de-duplication happens here.
            return allCgiReq;
        }

        /// <summary>
        /// PsApiControl状態初期化
        /// </summary>
        public override void InitPsApiControlSource()
        {
            // ボタン描画種類
            GetEnlargeThumbnailViewMode().BtnDrawType = DrawLineTypeT.FigureDrawType_Detection;

            // PsApiControlイベント - 再び個々の改行のボタンを押下する
            GetEnlargeThumbnailViewMode().PsApiControlIndex = -1;
            // Because -1 is written first, assigning 1 is always a change from a different value,
            // even if the index already held 1, so anything that reacts only to changes still sees
            // one.
            GetEnlargeThumbnailViewMode().PsApiControlIndex = 1;

            // 描画種類チェック
            GetEnlargeThumbnailViewMode().RefreshLineTypeByBtn(null);

            // The base initialisation runs after the draw type and control index are set on the
            // enlarged view model.
            base.InitPsApiControlSource();
        }

        /// <summary>
        /// 図形モードページ
        /// </summary>
        /// <returns>図形モードページ</returns>
        public override bool IsGraphicsPage()
        {
            // This page always reports itself as a graphics page.
            return true;
        }

        /// <summary>
        /// ページ判定フラグ
        /// </summary>
        /// <returns>ページ判定フラグ</returns>
        public override bool IsCamearAlarmPage()
        {
            // This page always takes part in camera alarm display, and ShowCameraAlarmLamp hands
            // the alarm data to the AI-VMD alarm routine.
            return true;
        }

        /// <summary>
        /// ページIndexアラーム表示
        /// </summary>
        /// <param name="alarmData">アラームデータ</param>
        public override void ShowCameraAlarmLamp(Data.CameraAlarmData alarmData)
        {
            // 共通アラーム表示
            ShowCameraAlarmLampForAiVmd(alarmData);
        }

        /// <summary>
        /// Windowサイズ設定
        /// </summary>
        /// <param name="obj">画面リソース</param>
        public override void SetWindowRange(object obj)
        {
            // The size is fixed at 304 by 830, and obj is not read.
            SetViewWidth(304);
            SetViewHeight(830);
        }

        /// <summary>
        /// Page項目サイズ設定
        /// </summary>
        /// <param name="pageWidth">Page幅</param>
        public override void SetPageItemRange(double pageWidth)
        {
            // 幅指定無効
            if (pageWidth == 0)
            {
                // A width of 0 leaves the current tab header widths unchanged.
                return;
            }

            // タブヘッダー幅設定
            this.TabItemHeaderWarpWidth = pageWidth - 24;
            // The header width is the wrap width split into four and truncated to an int before
            // conversion, e.g. pageWidth 330 gives wrap width 306, 306 / 4 = 76.5, and the header
            // width is 76.
            this.TabItemHeaderWidth = ((int)(this.TabItemHeaderWarpWidth / 4)).ToDoubleValue(true);
        }

        /// <summary>
        /// 初回データ取得ファンクション
        /// </summary>
        public override void LoadedProcessByPageGetCameraData()
        {
            // ResArray holds three entries: index 0 is an error flag, index 1 an error message,
            // and index 2 a status string. A missing array starts as no error, an empty message
            // and "200".
            if (this.ResArray == null)
            {
                this.ResArray = new object[] { false, string.Empty, "200" };
            }

            // 機能有効状態判断
            var res = Convert.ToBoolean(this.ResArray[0]);
            // Activation runs only while the flag is false. A failure sets it to true, so later
            // calls skip activation; after a success the flag stays false and activation runs
            // again next time.
            if (res == false)
            {
                // 機能有効
                this.HttpRes = ActivationAiVMD();

                // 応答に異常がある場合
                if (!HttpHelper.IsResponseCode(this.HttpRes))
                {
                    // エラー表示
                    this.ResArray[0] = true;
                    // On failure the message and the raw response are stored beside the flag, so
                    // the page can report the error.
                    this.ResArray[1] = CommonFunc.GetErrorMsg<HttpStatusCodeT>(this.HttpRes);
                    this.ResArray[2] = this.HttpRes;
                }
            }
        }

        /// <summary>
        /// 画面処理
        /// </summary>
        public override void LoadedProcessByPage(object obj)
        {
            try
            {
                // HttpRes comes from LoadedProcessByPageGetCameraData. If it does not pass
                // HttpHelper.IsResponseCode, only the dialog is shown, and the base load and every
                // step below are skipped.
                if (HttpHelper.IsResponseCode(this.HttpRes) == false)
                {
                    // HTTP通信エラーメッセージ
                    string errMsg = CommonFunc.GetErrorMsg<HttpStatusCodeT>(this.HttpRes);

                    // メッセージダイアログ表示
                    CommonFunc.ShowMessageOnlyOKWindow(this.EnlargeThumbnailViewModel.EnlargeWindow, new List<object> { errMsg }, MessageIconT.Info, null);

                    return;
                }

                // The base load runs first. InitData then resets the page state before the delete
                // choices, the combo boxes and the depth buttons are built from it.
                base.LoadedProcessByPage(obj);

                // 初期化
                this.InitData();

                // 削除文字設定
                this.CrearDeleteInfo();

                // This fills ModeItemSource1/2 and sets the mode and direction visibilities from
                // the current detection figure settings.
                this.CreatModeItem();

                //描いて選択ボタン表示制御
                this.IsDrawDepth();

                //非表示ボタン表示
                this.EnlargeThumbnailViewModel.InfoSetViewVisibleButton = Visibility.Visible;

                // 2D/3D物体検知はinch表示をチェックされます
                if (ExpandRAMData.Instance.GetCameraDataByIndex(this.GetMacAddress(), CgiReqT.use_inch_as_unit) == "0")
                {
                    // Only the exact string "0" clears the check; any other value, including an
                    // empty one, sets it.
                    DepthMarkerOffButtonChecked = false;
                }
                else
                {
                    DepthMarkerOffButtonChecked = true;
                }

                //Cameraから取得して画面に線表示
                this.SetKentiByAiVMD();

                //線描画
                this.DrawLines(false);

                //図形Btnを押下したかどうか
                this.GetEnlargeThumbnailViewMode().RefreshLineTypeByBtn(null);

                // 画面初期設定完成フラグ
                this.m_IsLineOverFlg = 2;
                // Toggling true then false makes the property change twice, which produces a
                // notification even when it already held false.
                this.C1_DetFig_DirectionModify = true;
                this.C1_DetFig_DirectionModify = false;
                // ToggleButtonChecked was set to false by InitData earlier in this method, unless
                // one of the calls in between changed it.
                this.DisplayFlag = this.ToggleButtonChecked;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so a failure partway through leaves the
                // page with only the steps done before it.
                LogHelper.WriteLog(ex, string.Empty);
            }
        }

        /// <summary>
        /// 描画が有効かどうかをチェックする
        /// </summary>
        private void IsDrawDepth()
        {
            // These hold the two corner points of one depth area as strings, so the coordinates
            // from the view and from camera data can be compared with "0" in the same way.
            string ulx = string.Empty;
            string uly = string.Empty;
            string brx = string.Empty;
            string bry = string.Empty;

            // エリア情報1
            if (this.GetEnlargeThumbnailViewMode().CoordinateDepthList == null || this.GetEnlargeThumbnailViewMode().CoordinateDepthList.Count == 0)
            {
                // If the view holds no depth coordinates yet, area 1 corners are read from the
                // camera data stored under the ivmd3d_area1 keys.
                ulx = ExpandRAMData.Instance.GetCameraDataByIndex(this.GetMacAddress(), CgiReqT.ivmd3d_area1_ulx_v);
                uly = ExpandRAMData.Instance.GetCameraDataByIndex(this.GetMacAddress(), CgiReqT.ivmd3d_area1_uly_v);
                brx = ExpandRAMData.Instance.GetCameraDataByIndex(this.GetMacAddress(), CgiReqT.ivmd3d_area1_brx_v);
                bry = ExpandRAMData.Instance.GetCameraDataByIndex(this.GetMacAddress(), CgiReqT.ivmd3d_area1_bry_v);
            }
            else
            {
                // Otherwise points 0 and 1 of CoordinateDepthList give area 1 corners; the list
                // needs at least two points, each with at least two values.
                ulx = Convert.ToString(this.GetEnlargeThumbnailViewMode().CoordinateDepthList[0][0]);
                uly = Convert.ToString(this.GetEnlargeThumbnailViewMode().CoordinateDepthList[0][1]);
                brx = Convert.ToString(this.GetEnlargeThumbnailViewMode().CoordinateDepthList[1][0]);
                bry = Convert.ToString(this.GetEnlargeThumbnailViewMode().CoordinateDepthList[1][1]);
            }

            // An area whose four values are all "0" is treated as undrawn and goes through the
            // delete path for area 1; any other value, such as 0,0,0,5, enables the area 1 delete
            // button.
            if (ulx == "0" && uly == "0" && brx == "0" && bry == "0")
            {
                this.DeleteInfoSetClick3(null);
            }
            else
            {
                this.Delete3Enabled = true;
            }

            // エリア情報2
            if (this.GetEnlargeThumbnailViewMode().CoordinateDepthList == null || this.GetEnlargeThumbnailViewMode().CoordinateDepthList.Count == 0)
            {
                // Area 2 follows the same rule using the ivmd3d_area2 keys.
                ulx = ExpandRAMData.Instance.GetCameraDataByIndex(this.GetMacAddress(), CgiReqT.ivmd3d_area2_ulx_v);
                uly = ExpandRAMData.Instance.GetCameraDataByIndex(this.GetMacAddress(), CgiReqT.ivmd3d_area2_uly_v);
                brx = ExpandRAMData.Instance.GetCameraDataByIndex(this.GetMacAddress(), CgiReqT.ivmd3d_area2_brx_v);
                bry = ExpandRAMData.Instance.GetCameraDataByIndex(this.GetMacAddress(), CgiReqT.ivmd3d_area2_bry_v);
            }
            else
            {
                // Points 2 and 3 hold area 2, so this branch needs at least four points in
                // CoordinateDepthList.
                ulx = Convert.ToString(this.GetEnlargeThumbnailViewMode().CoordinateDepthList[2][0]);
                uly = Convert.ToString(this.GetEnlargeThumbnailViewMode().CoordinateDepthList[2][1]);
                brx = Convert.ToString(this.GetEnlargeThumbnailViewMode().CoordinateDepthList[3][0]);
                bry = Convert.ToString(this.GetEnlargeThumbnailViewMode().CoordinateDepthList[3][1]);
            }

            // All four values "0" sends area 2 through its own delete path; otherwise its delete
            // button is enabled.
            if (ulx == "0" && uly == "0" && brx == "0" && bry == "0")
            {
                this.DeleteInfoSetClick4(null);
            }
            else
            {
                this.Delete4Enabled = true;
            }
        }

        /// <summary>
        /// コンボボックスを作る
        /// </summary>
        private void CreatModeItem()
        {
            // tmpリスト初期化
            tmpModeList1 = new Dictionary<int, string>();
            // Both lists are rebuilt on every load, so entries from an earlier load are not kept.
            tmpModeList2 = new Dictionary<int, string>();

            // エリア１とエリア２のコンボボックス初期化
            foreach (var item in CommonResource.GetEnumAttributeByType(typeof(DetectionModeT)))
            {
                // Detection mode keys below 3 form the first list and all other keys the second;
                // each entry's text is looked up by its language id.
                if (item.Key < 3)
                {
                    // エリア１のコンボボックス
                    tmpModeList1.Add(item.Key, CommonFunc.GetLanguageStr(item.Value.LanId));
                }
                else
                {
                    // エリア２のコンボボックス
                    tmpModeList2.Add(item.Key, CommonFunc.GetLanguageStr(item.Value.LanId));
                }
            }

            // エリア１モード取得　0-（人体OR車OR自転車)　1-人体　2-車
            string detFig1 = CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), CgiReqT.Det_fig1);
            // The setting counts as off if the figure value is null or empty, or if the human, car
            // and bike flags all test false. Then the first list is bound and both mode and
            // direction are collapsed. The short-circuit also ensures Substring below only runs on
            // a non-empty string.
            if (string.IsNullOrEmpty(detFig1) ||
                (CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), CgiReqT.Det_fig1_human).IsStrDetFigFalse() &&
                CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), CgiReqT.Det_fig1_car).IsStrDetFigFalse() &&
                CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), CgiReqT.Det_fig1_bike).IsStrDetFigFalse()))
            {
                this.ModeItemSource1 = tmpModeList1;
                this.ModeVisibility1 = Visibility.Collapsed;
                this.DirectionVisibility1 = Visibility.Collapsed;
            }
            else if (detFig1.Substring(0, 1) == "0")
            {
                // A figure value starting with "0" binds the first list and shows the mode
                // selector.
                this.ModeItemSource1 = tmpModeList1;
                this.ModeVisibility1 = Visibility.Visible;
                // The direction selector shows only when the stored mode string equals the int
                // value of the DetectionMode_4 or DetectionMode_16 attribute; any other mode
                // collapses it.
                if (CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), CgiReqT.Det_fig1_mode) == Convert.ToString(CommonResource.GetEnumAttributeByField(DetectionModeT.DetectionMode_4).Value.ToTypeDef<int>(0)) ||
                    CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), CgiReqT.Det_fig1_mode) == Convert.ToString(CommonResource.GetEnumAttributeByField(DetectionModeT.DetectionMode_16).Value.ToTypeDef<int>(0)))
                {
                    // 4/16 検知方向選択画面有効
                    this.DirectionVisibility1 = Visibility.Visible;
                }
                else
                {
                    this.DirectionVisibility1 = Visibility.Collapsed;
                }
            }
            else
            {
                // Any other leading character binds the second list and shows both mode and
                // direction.
                this.ModeItemSource1 = tmpModeList2;
                this.ModeVisibility1 = Visibility.Visible;
                this.DirectionVisibility1 = Visibility.Visible;
            }

            // エリア２モード取得　0-（人体OR車OR自転車)　1-人体　2-車
            string detFig2 = CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), CgiReqT.adam_cgi_Det_fig1);
            // Area 2 applies the same three cases to the adam_cgi_Det_fig1 keys and drives
            // ModeItemSource2, ModeVisibility2 and DirectionVisibility3.
            if (string.IsNullOrEmpty(detFig2) ||
                (CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), CgiReqT.adam_cgi_Det_fig1_human).IsStrDetFigFalse() &&
                CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), CgiReqT.adam_cgi_Det_fig1_car).IsStrDetFigFalse() &&
                CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), CgiReqT.adam_cgi_Det_fig1_bike).IsStrDetFigFalse()))
            {
                this.ModeItemSource2 = tmpModeList1;
                this.ModeVisibility2 = Visibility.Collapsed;
                this.DirectionVisibility3 = Visibility.Collapsed;
            }
            else
            {
                if (detFig2.Substring(0, 1) == "0")
                {
                    this.ModeItemSource2 = tmpModeList1;
                    this.ModeVisibility2 = Visibility.Visible;
                    if (CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), CgiReqT.adam_cgi_Det_fig1_mode) == Convert.ToString(CommonResource.GetEnumAttributeByField(DetectionModeT.DetectionMode_4).Value.ToTypeDef<int>(0)) ||
                        CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), CgiReqT.adam_cgi_Det_fig1_mode) == Convert.ToString(CommonResource.GetEnumAttributeByField(DetectionModeT.DetectionMode_16).Value.ToTypeDef<int>(0)))
                    {
                        this.DirectionVisibility3 = Visibility.Visible;
                    }
                    else
                    {
                        this.DirectionVisibility3 = Visibility.Collapsed;
                    }
                }
                else
                {
                    this.ModeItemSource2 = tmpModeList2;
                    this.ModeVisibility2 = Visibility.Visible;
                    this.DirectionVisibility3 = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// 削除設定を作る
        /// </summary>
        private void CrearDeleteInfo()
        {
            // Two choices are created with keys 0 and 1, and their texts come from the language
            // table.
            Dictionary<int, string> infoSet = new Dictionary<int, string>();
            infoSet.Add(0, CommonFunc.GetLanguageStr(80237));
            infoSet.Add(1, CommonFunc.GetLanguageStr(80238));
            this.DeleteInfoSet = infoSet;

            // 初期値設定
            foreach (KeyValuePair<int, string> item in this.DeleteInfoSet)
            {
                // The entry with key 0 was just added, so this loop always selects it and stops.
                if (item.Key == 0)
                {
                    this.DeleteInfoSelectedItem = item;
                    break;
                }
            }
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void InitData()
        {
            // 設定アイコンをクリックして完了
            IsSetButtonClick = false;

            // 切換パネル
            this.TabSelectedIndexAIVisib = Visibility.Visible;

            // 切換1/2/3
            this.TabSelectedIndexAISetVisib = Visibility.Collapsed;

            // 切換1/2
            this.TabSelectedIndexAISet1Visib = Visibility.Collapsed;
            this.TabSelectedIndexAISet2Visib = Visibility.Collapsed;

            // 検知アイコン1
            this.C1_DetFig_Human = CgiReqT.Det_fig1_human;
            // The C1 properties point area 1 controls at the Det_fig1 request keys, and the C2
            // properties below point area 2 at the adam_cgi_Det_fig1 keys.
            this.C1_DetFig_Car = CgiReqT.Det_fig1_car;
            this.C1_DetFig_Bike = CgiReqT.Det_fig1_bike;

            // 検知モード
            this.C1_DetFig_Mode = CgiReqT.Det_fig1_mode;

            // 検知方向
            this.C1_DetFig_Direction1 = CgiReqT.Det_fig1_direction;

            // 検知アイコン2
            this.C2_DetFig_Human = CgiReqT.adam_cgi_Det_fig1_human;
            this.C2_DetFig_Car = CgiReqT.adam_cgi_Det_fig1_car;
            this.C2_DetFig_Bike = CgiReqT.adam_cgi_Det_fig1_bike;

            // 検知モード
            this.C2_DetFig_Mode = CgiReqT.adam_cgi_Det_fig1_mode;

            // 検知方向
            this.C2_DetFig_Direction3 = CgiReqT.adam_cgi_Det_fig1_direction;

            // Each load resets the tab selections to the first tab and the area colours to white,
            // whatever was selected before.
            this.TabSelectedIndexSet = 0;

            this.IsAllModifyColor1 = false;
            this.IsAllModifyColor2 = false;
            // Writing false before true makes each colour flag change, so true is announced even
            // if it was already set.
            this.IsAllModifyColor1 = true;
            this.IsAllModifyColor2 = true;

            // 切换公共，1，2画面
            this.TabSelectedIndexAI = 0;

            // sizeAreaDrawColor
            this.AreaDrawColor1 = ExpandDrawColorT.C_ffffff;
            this.AreaDrawColor2 = ExpandDrawColorT.C_ffffff;

            this.TabSelectedIndex1 = 0;
            this.TabSelectedIndex2 = 0;

            // Unchecked here; LoadedProcessByPage later copies this into DisplayFlag.
            this.ToggleButtonChecked = false;
        }

        /// <summary>
        /// 終了画面
        /// </summary>
        public override void UnLoadedProcessByPage(object obj)
        {
            // The base teardown runs before the depth drawing is closed.
            base.UnLoadedProcessByPage(obj);
            // 奥行き描画を閉じる
            this.CloseDepthDraw();
        }

        /// <summary>
        /// 奥行き描画ページを閉じる（奥行き描画設定・状態）
        /// </summary>
        private void CloseDepthDraw()
        {
            // 奥行きラインを削除する
            this.GetEnlargeThumbnailViewMode().RemoveFirstLine = false;
            // Each remove flag is set false then true, so the value changes to true even if it was
            // already true, for each of the two depth lines.
            this.GetEnlargeThumbnailViewMode().RemoveFirstLine = true;
            this.GetEnlargeThumbnailViewMode().RemoveSecondLine = false;
            this.GetEnlargeThumbnailViewMode().RemoveSecondLine = true;
            // Clearing LinesDic and collapsing the canvas leaves no depth drawing state behind for
            // the next page.
            this.GetEnlargeThumbnailViewMode().LinesDic = null;

            // 奥行き描画ページを閉じる
            this.GetEnlargeThumbnailViewMode().DepthSettingDrawCanvasVisibility = Visibility.Collapsed;
        }
    }
}

/*
 * A combo-box element built on ComboBoxBase that hands its inner combo, tooltip text and tip label
 * to the base class through overrides. It adds a setting button and a margin switch. When
 * IsWhiteBlanceAwc holds, a click runs a progress-window background task that posts awc_set=on to
 * the Scene_File_Read set parameter and, on success, refreshes camera data for RealTimeGetCgiList.
 * The completion handler turns the HttpRes property shared with that task into a message and
 * success flag for RealTimeCommand. The error text is chosen from the current camera model.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.ComponentModel;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using System.Windows.Controls;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandCommon;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{
    public partial class ComboBoxElement : ComboBoxBase
    {
        #region Constant
        /// <summary>
        /// Form field name and value posted by SettingProgressDoWork.
        /// </summary>
        private const string STR_AWC_SET = "awc_set";
        private const string STR_AWC_SET_ON = "on";
        #endregion Constant

        /// <summary>
        /// Defining a Dependency Property
        /// </summary>
        public static readonly DependencyProperty IsComboBoxElementBaseProperty =
            DependencyProperty.Register("IsComboBoxElementBase", typeof(bool), typeof(ComboBoxElement), new PropertyMetadata(false));

        public ComboBoxElement()
        {
            InitializeComponent();
            // Same error-grid and tip-label handoff to the base class as the other element
            // controls.
            ErrGrid = errMsgGrid;
            ErrText = txtError;
            TipMsg = tipMsg;

            // Set Error Message Default Values
            errMsgGrid.SetValue(VisibilityProperty, Visibility.Collapsed);
            txtError.SetValue(System.Windows.Controls.TextBlock.TextProperty, CommonFunc.GetLanguageStr((int)LangAdvExpansionCameraSetting.Error_Message));

            // Set Setting Button Default Values
            // Update - Button Multi-language Support
            btnSetting.SetValue(System.Windows.Controls.ContentControl.ContentProperty, CommonFunc.GetLanguageStr((int)LangCameraSetting.SendSettingButton));
            // The 32-pixel base height is scaled by the height ratio, so a ratio of 1.5 gives 48.
            btnSetting.Height = 32d * CommonFunc.CalculationHeightScalingRatio();
        }

        private void ComboBoxBase_Loaded(object sender, RoutedEventArgs e)
        {
            txtToolTip.FontFamily = this.FontFamily;
            // IsComboBoxElementBase is True (top margin -8), False (top margin 10)
            if (IsComboBoxElementBase)
            {
                comboBox.Margin = new Thickness(0, -8, 0, 0);
                return;
            }

            comboBox.Margin = new Thickness(0, 10, 0, 0);
        }

        public bool IsComboBoxElementBase
        {
            get { return (bool)GetValue(IsComboBoxElementBaseProperty); }
            set { SetValue(IsComboBoxElementBaseProperty, value); }
        }

        public override ComboBox GetComboBoxControl()
        {
            return comboBox;
        }

        public override TextBlock GetToolTipTextControl()
        {
            return txtToolTip;
        }

        public override System.Windows.Controls.Label GetToolTipImageControl()
        {
            return tipMsg;
        }

        public override bool IsTitleExistsComboBox()
        {
            return true;
        }

        public override FrameworkElement GetFocusElement()
        {
            return comboBox;
        }

        private void btnSetting_Click(object sender, RoutedEventArgs e)
        {
            // When IsWhiteBlanceAwc is false the click does nothing.
            if (IsWhiteBlanceAwc())
            {
                // The order matters: DoWork reads index 0 as the MAC string and index 1 as the
                // List<CgiReqT>.
                object[] outParams = { MacAddress, RealTimeGetCgiList };
                ProgressWindowHelper.ShowProgressWindowOpened(SettingProgressDoWork,
                    SettingProgressCompleted,
                    GetEnlargeThumbnailViewModel(),
                    CommonFunc.GetLanguageStr((int)LangCommon.StatusSending),
                    true,
                    outParams);
            }
        }

        /// <summary>
        /// Written by the background task and read by the completion handler after it; this is the
        /// only state passed between them.
        /// </summary>
        private string HttpRes { get; set; }

        private void SettingProgressCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Close Wait Window 
                ProgressWindowHelper.Close();

                // Check HTTP Response OR Display Error Message OR Change Immediately Camera Settings Value       
                bool isSuccess;
                string msg;
                // IsResponseCode decides success from the response text alone.
                if (HttpHelper.IsResponseCode(HttpRes))
                {
                    isSuccess = true;
                    msg = CommonFunc.GetLanguageStr((int)LangCameraSetting.SendSettingSucceed);
                }
                else
                {
                    isSuccess = false;
                    // Failures are turned into a message by looking HttpRes up against
                    // HttpStatusCodeT.
                    msg = CommonFunc.GetErrorMsg<HttpStatusCodeT>(HttpRes);
                }

                // With no RealTimeCommand bound, the result message is dropped.
                if (null != RealTimeCommand)
                {
                    RealTimeCommand.Execute(new Tuple<string, bool>(msg, isSuccess));
                }
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog(exp, string.Empty);
            }
            finally
            {
                // The busy status is cleared even if building or sending the message throws.
                ProgressWindowHelper.ClearBusyStatus();
            }
        }

        private void SettingProgressDoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Get Parameters
                object[] inParams = ProgressWindowHelper.GetInParams();
                // The casts throw if the parameters were passed in a different order; the catch
                // below logs that.
                var macAddress = (string)inParams[0];

                // Only the first element of the array returned by HttpPost is kept as the
                // response.
                HttpRes = HttpHelper.HttpPost(
                    macAddress,
                    CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.Scene_File_Read).SetParamStr,
                    new Dictionary<string, string>() { { STR_AWC_SET, STR_AWC_SET_ON } },
                    string.Empty,
                    string.Empty,
                    string.Empty)[0];

                // If HTTP Response Code is OK then set UI HTTP Response info to Camera information
                if (HttpHelper.IsResponseCode(HttpRes))
                {
                    // On success HttpRes is replaced by the refresh result, so the completion
                    // handler judges the camera data update, not just the post.
                    HttpRes = CameraInfo.Instance.SetCameraData(macAddress, (List<CgiReqT>)inParams[1]);
                }
            }
            catch (Exception exp)
            {
                // Errors are logged and swallowed; HttpRes keeps whatever it last held.
                LogHelper.WriteLog(exp, string.Empty);
            }
        }

        public override void SetErrGridVisibility(Visibility visibility)
        {
            // Update - According to CameraModel Setting Error Message Content
            var model = CameraInfoModelMgr.Instance.GetCameraModelInfo();
            var isEquals7M = false;
            if (null != model)
            {
                // The second message is used only for an AI camera in the Resolution4K_9M_12M
                // group editing a frame-rate request; a null model always gets the generic
                // message.
                isEquals7M = model.IsAICamera() && CameraModel7_ResolutionT.Resolution4K_9M_12M.IsEquals(model) && CgiReq.IsFrameRateByCgiReq();
            }

            int msgId = isEquals7M ? (int)LangAdvExpansionCameraSetting.Error_Message2 : (int)LangAdvExpansionCameraSetting.Error_Message;
            // ErrText and ErrGrid are checked because they are set only by the constructor wiring
            // and may be null.
            if(null != ErrText)
            {
                ErrText.SetValue(System.Windows.Controls.TextBlock.TextProperty, CommonFunc.GetLanguageStr(msgId));
            }

            if(null != ErrGrid)
            {
                ErrGrid.Visibility = visibility;
            }
        }
    }
}

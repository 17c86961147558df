/*
 * Builds and filters the item lists of camera-setting combo boxes so that each one offers only the
 * choices that fit the camera's current state. ComBoxBehavior attaches to a ComboBoxElement, and
 * every refresh goes through SetComBoxItemAndIndex. That method picks a filter routine by the
 * element's CgiReq, passing the MAC address, the ComboBox, and the SelectItemData and Param values
 * bound on the behavior. A refresh runs when SelectItemData changes, and again after the element
 * reports its item source as loaded, queued on the dispatcher. The static tables feed the rule
 * that decides whether 90/270 degree image rotation may be offered.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Behavior
{
    /// <summary>
    /// Attached behavior; the instance holds only the three bound properties, while all filtering
    /// lives in static methods that receive their inputs as arguments.
    /// </summary>
    public class ComBoxBehavior : Behavior<ComboBoxElement>
    {
        #region Dependency Property

        /// <summary>
        /// Used only by the change callback to force index 0 for Region and CAMIDPOSI; which list
        /// is built is decided by the element's CgiReq, not by this property.
        /// </summary>
        public static readonly DependencyProperty TypeProperty =
            DependencyProperty.Register("Type", typeof(CgiReqT), typeof(ComBoxBehavior), new PropertyMetadata(null));

        /// <summary>
        /// Carries the selection of a related setting, normally a KeyValuePair&lt;int, string&gt;
        /// whose Key is an enum value. Each change rebuilds the list through
        /// SelectItemDataPropertyCallback.
        /// </summary>
        public static readonly DependencyProperty SelectItemDataProperty =
            DependencyProperty.Register("SelectItemData", typeof(object), typeof(ComBoxBehavior), new PropertyMetadata(null, SelectItemDataPropertyCallback));

        /// <summary>
        /// Extra argument for the filters; for IMAGE_ROTATION it must be a boxed bool, and any
        /// other value makes the cast throw, so the refresh is logged and skipped.
        /// </summary>
        public static readonly DependencyProperty ParamProperty =
            DependencyProperty.Register("Param", typeof(object), typeof(ComBoxBehavior), new PropertyMetadata(null));

        public CgiReqT Type
        {
            get { return (CgiReqT)this.GetValue(TypeProperty); }
            set { this.SetValue(TypeProperty, value); }
        }

        public object SelectItemData
        {
            get { return this.GetValue(SelectItemDataProperty); }
            set { this.SetValue(SelectItemDataProperty, value); }
        }

        public object Param
        {
            get { return this.GetValue(ParamProperty); }
            set { this.SetValue(ParamProperty, value); }
        }

        #endregion Dependency Property

        #region Static Dictionary

        /// <summary>
        /// Settings that block 90/270 rotation when the camera's current value matches the listed
        /// value. For a List entry, a match with any member counts. Size keys are checked only for
        /// streams that are switched on and only for 16:9 sizes.
        /// </summary>
        private static Dictionary<CgiReqT, object> m_ImageRotation90CollapsedDic = new Dictionary<CgiReqT, object>()
        {
            { CgiReqT.LIVESIZE,H264SizeT.H264Size_320x180},
            { CgiReqT.LIVESIZE2,H264SizeT.H264Size_320x180},
            { CgiReqT.H264SIZE,H264SizeT.H264Size_320x180},
            { CgiReqT.H264SIZE_2,H264SizeT.H264Size_320x180},
            { CgiReqT.H264SIZE_3,H264SizeT.H264Size_320x180},
            { CgiReqT.H264SIZE_4,H264SizeT.H264Size_320x180},
            { CgiReqT.IMG_MODE,new List<ImageModeT>{
                        ImageModeT.ImageMode_2,//1600x900
                        ImageModeT.ImageMode_8,
                        ImageModeT.ImageMode_20,
                        ImageModeT.ImageMode_24,
                        ImageModeT.ImageMode_1,//1280x960
                        ImageModeT.ImageMode_5,
                        ImageModeT.ImageMode_19,
                        ImageModeT.ImageMode_22,
                        ImageModeT.ImageMode_38,//1536x1536
                        ImageModeT.ImageMode_39,
                        ImageModeT.ImageMode_40,
                        ImageModeT.ImageMode_41,
                        ImageModeT.ImageMode_44,//960x960
                        ImageModeT.ImageMode_45,
                        ImageModeT.ImageMode_46,
                        ImageModeT.ImageMode_47,
                        ImageModeT.ImageMode_48,//3840
                        ImageModeT.ImageMode_49,
                        ImageModeT.ImageMode_50,
                        ImageModeT.ImageMode_51,
                    }},
            { CgiReqT.DDNS,DdnsServiceT.DdnsService_6},
            { CgiReqT.CAMIDPOSI,new List<CameraTitlePosT>{CameraTitlePosT.ur,CameraTitlePosT.br,CameraTitlePosT.uc,CameraTitlePosT.bc } },
            { CgiReqT.OSDPOSI,new List<CameraTitlePosT>{ CameraTitlePosT.ur,CameraTitlePosT.br,CameraTitlePosT.uc,CameraTitlePosT.bc } },
        };

        /// <summary>
        /// Added to the rotation check only for next multi-camera models. IsEqualsByValue inverts
        /// the comparison for these keys, so here rotation is blocked when the current value
        /// differs from the listed one.
        /// </summary>
        private static Dictionary<CgiReqT, object> m_NextMultiCameraImageRotation90VisibleDic = new Dictionary<CgiReqT, object>()
        {
            { CgiReqT.SMART_VIQS,SmartViqsFaceT.SmartViqsFace_0},
            { CgiReqT.SMART_PSKIP,EnableT.Off},
            { CgiReqT.SMARTCODING,SmartCodingT.SmartCoding_0},
            { CgiReqT.SMARTCODING_2,SmartCodingT.SmartCoding_0},
            { CgiReqT.Auto_adjust,EnableT.Off}
        };

        /// <summary>
        /// Links each stream size request to the on/off request of the same stream, so the rotation
        /// check can skip the sizes of streams that are off. LIVESIZE and LIVESIZE2 are not keys
        /// here and are always checked.
        /// </summary>
        private static Dictionary<CgiReqT, CgiReqT> m_H264LinkedDic = new Dictionary<CgiReqT, CgiReqT>() 
        { 
            { CgiReqT.H264SIZE,CgiReqT.H264 },
            { CgiReqT.H264SIZE_2,CgiReqT.H264_2 },
            { CgiReqT.H264SIZE_3,CgiReqT.H264_3 },
            { CgiReqT.H264SIZE_4,CgiReqT.H264_4 } 
        };

        /// <summary>
        /// Translates each AudioT value into the token expected in the camera's audio transmission
        /// capability list. Every key in the Audio enum source must appear here, or the lookup in
        /// SetComBoxItemForAudio throws.
        /// </summary>
        private static Dictionary<AudioT, string> m_AudioT = new Dictionary<AudioT, string>() 
        { 
            { AudioT.off,"off" } ,
            { AudioT.Audio_in,"input" } ,
            { AudioT.Audio_out,"output" },
            { AudioT.inout,"half_duplex" } ,
            { AudioT.inout_full,"full_duplex" } 
        };

        /// <summary>
        /// Pairs each stream bitrate with the longest pre-alarm recording time allowed at that
        /// bitrate. Higher bitrates map to shorter times.
        /// </summary>
        private static Dictionary<SelH264BwcT, PreAlmTimeT> m_SdCardBWCStreamTimePreDic = new Dictionary<SelH264BwcT, PreAlmTimeT>()
        {
            { SelH264BwcT.SelH264Bwc_128,PreAlmTimeT.PreAlmTime_120},
            { SelH264BwcT.SelH264Bwc_384,PreAlmTimeT.PreAlmTime_60},
            { SelH264BwcT.SelH264Bwc_512,PreAlmTimeT.PreAlmTime_40},
            { SelH264BwcT.SelH264Bwc_768,PreAlmTimeT.PreAlmTime_30},
            { SelH264BwcT.SelH264Bwc_1024,PreAlmTimeT.PreAlmTime_25},
            { SelH264BwcT.SelH264Bwc_1536,PreAlmTimeT.PreAlmTime_15},
            { SelH264BwcT.SelH264Bwc_3072,PreAlmTimeT.PreAlmTime_10},
            { SelH264BwcT.SelH264Bwc_6144,PreAlmTimeT.PreAlmTime_5},
            { SelH264BwcT.SelH264Bwc_12288,PreAlmTimeT.PreAlmTime_3},
            { SelH264BwcT.SelH264Bwc_24576,PreAlmTimeT.PreAlmTime_2},
        };

        /// <summary>
        /// Integer form of m_SdCardBWCStreamTimePreDic, keyed by bitrate attribute value with the
        /// pre-alarm attribute value as the value. It stays null unless the static constructor's
        /// model check passes.
        /// </summary>
        private static Dictionary<int, int> m_SdCardBWCStreamTimePreCtrlDic = null;

        /// <summary>
        /// Returns a new dictionary on each call, so adding the model-specific entries never
        /// changes the static table. The two source tables share no key, so Add cannot hit a
        /// duplicate.
        /// </summary>
        public static Dictionary<CgiReqT, object> GetImageRotation90CollapsedDic()
        {
            //Clone
            Dictionary<CgiReqT, object> imageRotation90Collapsed = new Dictionary<CgiReqT, object>();
            foreach (KeyValuePair<CgiReqT, object> item in m_ImageRotation90CollapsedDic)
            {
                imageRotation90Collapsed.Add(item.Key, item.Value);
            }

            // For next multi-camera models, the inverted-comparison settings join the check, so
            // smart-coding and auto-adjust states can also block 90/270 rotation.
            if (CameraInfoModelMgr.Instance.GetCameraModelInfo().IsNextMultiCamera())
            {
                foreach (KeyValuePair<CgiReqT, object> item in m_NextMultiCameraImageRotation90VisibleDic)
                {
                    imageRotation90Collapsed.Add(item.Key, item.Value);
                }
            }

            return imageRotation90Collapsed;
        }
        #endregion  Static Dictionary

        /// <summary>
        /// Runs once per process, before first use of the type, and reads the camera model at that
        /// moment. A model change afterwards does not rebuild m_SdCardBWCStreamTimePreCtrlDic.
        /// </summary>
        static ComBoxBehavior()
        {
            if (CameraInfoModelMgr.Instance.GetCameraModelInfo().IsStandardExistsCamera())
            {
                m_SdCardBWCStreamTimePreCtrlDic = new Dictionary<int, int>();
                //Get default H264BWC value and PreAlmTime value
                Dictionary<int, EnumAttribute> selH264Bwc = CommonResource.GetEnumAttributeByType(typeof(SelH264BwcT));
                Dictionary<int, EnumAttribute> preAlmTime = CommonResource.GetEnumAttributeByType(typeof(PreAlmTimeT));
                //Generate dictionary.
                foreach (KeyValuePair<SelH264BwcT, PreAlmTimeT> item in m_SdCardBWCStreamTimePreDic)
                {
                    // Each enum is indexed by its int value to reach its attribute, and the
                    // attribute's Value string is converted to int. For example, an entry pairing
                    // bitrate value 512 with time value 40 becomes key 512 mapped to 40.
                    m_SdCardBWCStreamTimePreCtrlDic.Add(selH264Bwc[(int)item.Key].Value.ToTypeDef<int>(), preAlmTime[(int)item.Value].Value.ToTypeDef<int>());
                }
            }
        }

        #region Dependent Property Callback

        /// <summary>
        /// Static because WPF requires a static change callback; the behavior instance arrives as
        /// d. Any exception, including one from an unattached or unexpected element, is logged and
        /// the change is otherwise ignored.
        /// </summary>
        private static void SelectItemDataPropertyCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                ComBoxBehavior m = (ComBoxBehavior)d;
                ComboBox cBox = m.AssociatedObject.GetComboBoxControl();
                if (cBox != null)
                {
                    // The list is rebuilt only if the element has produced its inner ComboBox;
                    // otherwise the later item-source-loaded event performs the refresh.
                    SetComBoxItemAndIndex(m.AssociatedObject.MacAddress, m.AssociatedObject.CgiReq, cBox, m.SelectItemData, m.Param);
                }

                //Initialize Region Default value is idk
                if (m.Type == CgiReqT.Region)
                {
                    // After the rebuild, Region and CAMIDPOSI are forced to their first entry
                    // instead of keeping the key the filter restored.
                    cBox.SelectedIndex = 0;
                }
                else if (m.Type == CgiReqT.CAMIDPOSI)
                {
                    cBox.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }
        #endregion Dependent Property Callback

        #region Override

        /// <summary>
        /// Hooks the element's item-source-loaded notification so the list is filtered again each
        /// time its items are reloaded, not only when SelectItemData changes.
        /// </summary>
        protected override void OnAttached()
        {
            try
            {
                base.OnAttached();
                this.AssociatedObject.ItemSourceLoadComplatedCommand += new Action(ItemSourceLoadComplate);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            this.AssociatedObject.GetComboBoxControl().ItemContainerGenerator.StatusChanged -= ItemContainerGenerator_StatusChanged;
            // A new Action built on the same instance and method compares equal to the one added
            // in OnAttached, so this removes that subscription.
            this.AssociatedObject.ItemSourceLoadComplatedCommand -= new Action(ItemSourceLoadComplate);
        }

        #endregion Override

        #region Event

        /// <summary>
        /// Called by the element after it loads its items. The filter is not run here directly but
        /// queued.
        /// </summary>
        private void ItemSourceLoadComplate()
        {
            try
            {
                if (AssociatedObject.GetComboBoxControl() != null)
                {
                    // Input priority runs after pending data-binding, render and loaded work, so
                    // the ComboBox already holds its bound items and selection when the filters
                    // read Items and SelectedItem.
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        DelayedAction();
                    }), System.Windows.Threading.DispatcherPriority.Input);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// Waits until the item containers exist, then removes itself so it fires only once, and
        /// queues the refresh.
        /// </summary>
        private void ItemContainerGenerator_StatusChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBox combobox = this.AssociatedObject.GetComboBoxControl();
                if (combobox.ItemContainerGenerator.Status == System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
                {
                    combobox.ItemContainerGenerator.StatusChanged -= ItemContainerGenerator_StatusChanged;
                    // SystemIdle is the lowest dispatcher priority, so the refresh runs only after
                    // all other queued work has finished.
                    Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.SystemIdle, new Action(DelayedAction));
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// Reads SelectItemData and Param at run time rather than when queued, so the latest bound
        /// values are used.
        /// </summary>
        private void DelayedAction()
        {
            try
            {
                ComboBox cBox = this.AssociatedObject.GetComboBoxControl();
                SetComBoxItemAndIndex(this.AssociatedObject.MacAddress, this.AssociatedObject.CgiReq, cBox, this.SelectItemData, this.Param);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }
        #endregion Event

        #region Private Method

        /// <summary>
        /// Set ComBox ItemsSource
        /// </summary>
        /// <param name="cgiReq"></param>
        /// <param name="cBox"></param>
        private static void SetComBoxItemAndIndex(string mac, CgiReqT cgiReq, ComboBox cBox, object selectItemData, object param)
        {
            // Each branch replaces ItemsSource with a filtered Dictionary<int, string> of enum key
            // and localized text. Most branches then restore the previous key, or fall back to the
            // first entry. Requests not listed here leave the ComboBox untouched.
            try
            {
                //IMG_SIZE;osd overlay off不显示
                switch (cgiReq)
                {
                    case CgiReqT.OSDSIZE:
                        SetComBoxItemForOsdSize(mac, cBox, cgiReq);
                        break;
                    case CgiReqT.IMAGE_ROTATION:
                        SetComBoxItemForImgRotate(mac, cBox, selectItemData, param);
                        break;
                    case CgiReqT.OSDPOSI:
                        // OSDPOSI passes the MAC address, so the current rotation is read from the
                        // camera. CAMIDPOSI passes the bound rotation selection instead.
                        SetComBoxItemForCamidPosiAndOsdPosi(cBox, mac);
                        break;
                    case CgiReqT.CAMIDPOSI:
                        SetComBoxItemForCamidPosiAndOsdPosi(cBox, selectItemData);
                        break;
                    case CgiReqT.Sd_interval_Manual:
                    case CgiReqT.Sd_pre_interval:
                    case CgiReqT.Sd_interval:
                        SetComBoxItemForSdCardJpegInterval(mac, cBox);
                        break;
                    case CgiReqT.Alm_rec_time_pre:
                        SetComBoxItemForSdCardStreamInterval(mac, cBox, selectItemData);
                        break;
                    case CgiReqT.Sdrec_target:
                        SetComBoxItemForSdrecTarget(mac, cBox, selectItemData);
                        break;
                    case CgiReqT.Sdrec_mode:
                        SetComBoxItemForSdrecMode(cBox, selectItemData);
                        break;
                    case CgiReqT.Mode:
                        SetComBoxItemForMode(cBox, selectItemData);
                        break;
                    case CgiReqT.IMG_MODE:
                        SetComBoxItemForImageMode(mac, cBox);
                        break;
                    case CgiReqT.Audio:
                        SetComBoxItemForAudio(mac, cBox);
                        break;
                    case CgiReqT.Audio_bitrate_g726:
                        SetComBoxItemForAudio_bitrate_g726(mac, cBox);
                        break;
                    case CgiReqT.Audio_bitrate_aac:
                        SetComBoxItemForAudio_bitrate_aac(mac, cBox);
                        break;

                    case CgiReqT.Sd:
                    case CgiReqT.Blc:
                    case CgiReqT.Alc_elc:
                    case CgiReqT.Slowshutter:
                    case CgiReqT.Black_white:
                    case CgiReqT.AI_Black_white_level:
                    case CgiReqT.Black_white_time:
                    case CgiReqT.Ir_led_sync:
                    case CgiReqT.Ir_led_intensity:
                    case CgiReqT.Whitebalance:
                    case CgiReqT.Fog_revise:
                        // These picture-adjust settings are filtered against the value range the
                        // camera reports for their CGI parameter.
                        SetPictureAdjustComboxItem(mac, cgiReq, cBox);
                        break;
                    case CgiReqT.DDNS:
                        // The DDNS list depends on the selected region-type key, so it uses the
                        // region filter.
                        SetComBoxItemForRegion(cBox, selectItemData);
                        break;
                    case CgiReqT.Resolution:
                        SetComBoxItemForSMTPResolution(mac, cBox, selectItemData);
                        break;
                    case CgiReqT.prvgrd_targetStream:
                        SetTargetStreamComboxItem(mac, cgiReq, cBox);
                        break;
                    case CgiReqT.Det_fig1_direction:
                    case CgiReqT.Det_fig2_direction:
                    case CgiReqT.Det_fig3_direction:
                    case CgiReqT.Det_fig4_direction:
                    case CgiReqT.Det_fig5_direction:
                    case CgiReqT.Det_fig6_direction:
                    case CgiReqT.Det_fig7_direction:
                    case CgiReqT.Det_fig8_direction:
                    case CgiReqT.adam_cgi_Det_fig1_direction:
                    case CgiReqT.adam_cgi_Det_fig2_direction:
                    case CgiReqT.adam_cgi_Det_fig3_direction:
                    case CgiReqT.adam_cgi_Det_fig4_direction:
                    case CgiReqT.adam_cgi_Det_fig5_direction:
                    case CgiReqT.adam_cgi_Det_fig6_direction:
                    case CgiReqT.adam_cgi_Det_fig7_direction:
                    case CgiReqT.adam_cgi_Det_fig8_direction:
                        // Both the plain and the adam_cgi direction requests share one filter; the
                        // selected detection mode decides which direction range is shown.
                        SetDetFigDirection(cBox, selectItemData, cgiReq, mac);
                        break;
                    case CgiReqT.Det_fig1_line_360Degree:
                    case CgiReqT.Det_fig2_line_360Degree:
                    case CgiReqT.Det_fig3_line_360Degree:
                    case CgiReqT.Det_fig4_line_360Degree:
                    case CgiReqT.Det_fig5_line_360Degree:
                    case CgiReqT.Det_fig6_line_360Degree:
                    case CgiReqT.Det_fig7_line_360Degree:
                    case CgiReqT.Det_fig8_line_360Degree:
                    case CgiReqT.adam_cgi_Det_fig1_line_360Degree:
                    case CgiReqT.adam_cgi_Det_fig2_line_360Degree:
                    case CgiReqT.adam_cgi_Det_fig3_line_360Degree:
                    case CgiReqT.adam_cgi_Det_fig4_line_360Degree:
                    case CgiReqT.adam_cgi_Det_fig5_line_360Degree:
                    case CgiReqT.adam_cgi_Det_fig6_line_360Degree:
                    case CgiReqT.adam_cgi_Det_fig7_line_360Degree:
                    case CgiReqT.adam_cgi_Det_fig8_line_360Degree:
                        // The 360-degree line requests use the same direction filter as the
                        // direction requests above.
                        SetDetFigDirection(cBox, selectItemData, cgiReq, mac);
                        break;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// SetDetFigDirection
        /// </summary>
        /// <param name="cBox"></param>
        /// <param name="selectItemData"></param>
        /// <param name="cgiReq"></param>
        /// <param name="macAddress"></param>
        private static void SetDetFigDirection(ComboBox cBox, object selectItemData, CgiReqT cgiReq, string macAddress)
        {
            try
            {
                // Works only on an already populated list with a current selection, and only when
                // a detection mode is bound.
                if (cBox.ItemsSource == null
                    || cBox.Items.Count == 0
                    || selectItemData == null
                    || cBox.SelectedItem == null)
                {
                    return;
                }

                // The camera value comes from the expansion RAM data store, unlike most other
                // filters, which read CameraInfo.
                var value = Expansion.ExpandCommon.ExpandRAMData.Instance.GetCameraDataByIndex(macAddress, cgiReq);

                KeyValuePair<int, string> pair = new KeyValuePair<int, string>();
                // SelectItemData must be a boxed KeyValuePair<int, string>; any other type throws
                // here and the catch leaves the list unchanged.
                pair = (KeyValuePair<int, string>)selectItemData;

                DirectionSetupT min;
                DirectionSetupT max;
                // DetectionMode_16 narrows the directions to DirectionSetup_9 through
                // DirectionSetup_11. Every other mode gets DirectionSetup_1 through
                // DirectionSetup_8, both ends inclusive.
                switch ((DetectionModeT)pair.Key)
                {
                    case DetectionModeT.DetectionMode_16:
                        min = DirectionSetupT.DirectionSetup_9;
                        max = DirectionSetupT.DirectionSetup_11;
                        break;

                    default:
                        min = DirectionSetupT.DirectionSetup_1;
                        max = DirectionSetupT.DirectionSetup_8;
                        break;
                }

                Dictionary<int, string> dic = new Dictionary<int, string>();
                int tmpKey = 0;

                //11:DirectionSetup_up, 
                //12:DirectionSetup_left, 
                //13:DirectionSetup_down, 
                //14:DirectionSetup_right
                foreach (KeyValuePair<int, EnumAttribute> item
                    in CommonResource.GetEnumAttributeByType(typeof(DirectionSetupT)).Where(v => (int)min <= v.Key && v.Key <= (int)max))
                {
                    dic.Add(item.Key, CommonFunc.GetLanguageStr(item.Value.LanId));

                    // Remembers the key whose attribute Value equals the camera's stored value; if
                    // nothing matches, tmpKey stays 0.
                    if (item.Value.Value == value)
                    {
                        tmpKey = item.Key;
                    }
                }

                cBox.ItemsSource = dic;

                // The first key is selected only when tmpKey is not in the new list. For example,
                // a stored value from the 1 to 8 range after switching to mode 16 leaves tmpKey at
                // 0, which is outside 9 to 11, so DirectionSetup_9 is chosen. When the value
                // matched, selection is left to the binding.
                if (dic != null && !dic.ContainsKey(tmpKey))
                {
                    cBox.SelectedValue = dic.FirstOrDefault().Key;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// SetComBoxItemForImageMode
        /// </summary>
        /// <param name="macAddress"></param>
        /// <param name="cBox"></param>
        private static void SetComBoxItemForImageMode(string macAddress, ComboBox cBox)
        {
            try
            {
                // Swaps in the image-mode list from ImageModeInfoMgrBase, but only once the bound
                // list is loaded. The current selection is not restored here.
                if (cBox.ItemsSource == null || cBox.Items.Count == 0)
                {
                    return;
                }

                //Image Mode
                cBox.ItemsSource = ImageModeInfoMgrBase.Instance.GetImageModeLanguage();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// SetComBoxItemForRegion
        /// </summary>
        /// <param name="cBox"></param>
        /// <param name="selectItemData"></param>
        private static void SetComBoxItemForRegion(ComboBox cBox, object selectItemData)
        {
            try
            {
                // The `is KeyValuePair<int, string>?` test matches a boxed KeyValuePair, and the
                // null check covers a missing value, so the later direct casts do not throw.
                if (selectItemData is KeyValuePair<int, string>?
                    && selectItemData != null
                    && cBox.ItemsSource != null
                    && cBox.Items.Count > 0)
                {
                    Dictionary<int, string> dic = new Dictionary<int, string>();
                    int currentSelectItemKey = 0;
                    //Get current select CgiReqT key.
                    if (cBox.SelectedItem is KeyValuePair<int, string>?)
                    {
                        // The existing key is read before ItemsSource is replaced, because the
                        // replacement clears SelectedItem.
                        if (((KeyValuePair<int, string>?)cBox.SelectedItem).HasValue)
                        {
                            currentSelectItemKey = ((KeyValuePair<int, string>?)cBox.SelectedItem).Value.Key;
                        }
                    }

                    if (CommonResource.CgiReqEnumSource.ContainsKey(CgiReqT.DDNS))
                    {
                        foreach (KeyValuePair<int, EnumAttribute> item in CommonResource.CgiReqEnumSource[CgiReqT.DDNS])
                        {
                            // A selected key of 1 hides DDNS option 2, a key of 2 hides option 1,
                            // and any other key shows every option. For example, selecting key 1
                            // keeps options 0, 1, 3, 4, 6 and 99 if the source holds them.
                            if (((KeyValuePair<int, string>)selectItemData).Key == 1)//用户
                            {
                                //     0  Lorvolin
                                //     2  使用者設定
                                //     3  SDNS
                                //     4  DynDNS
                                //     6  iddns
                                //     99  other
                                if (item.Key != 2)
                                {
                                    dic.Add(item.Key, CommonFunc.GetLanguageStr(item.Value.LanId));
                                }
                            }
                            else if (((KeyValuePair<int, string>)selectItemData).Key == 2)//厂家
                            {
                                if (item.Key != 1)
                                {
                                    dic.Add(item.Key, CommonFunc.GetLanguageStr(item.Value.LanId));
                                }
                            }
                            else
                            {
                                dic.Add(item.Key, CommonFunc.GetLanguageStr(item.Value.LanId));
                            }
                        }
                        cBox.ItemsSource = dic;
                    }

                    if (dic.Any())
                    {
                        // Keeps the previous DDNS choice when it survived the filter, otherwise
                        // picks the first remaining entry.
                        cBox.SelectedValue = dic.ContainsKey(currentSelectItemKey) ? currentSelectItemKey : dic.First().Key;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// SetComBoxItemForSMTPResolution
        /// 设置隐私保护vga 下拉框值设置
        /// </summary>
        /// <param name="cBox"></param>
        /// <param name="selectItemData"></param>
        private static void SetComBoxItemForSMTPResolution(string mac, ComboBox cBox, object selectItemData)
        {
            try
            {
                //ハードウア画質調整ONの場合
                if (CameraInfo.Instance.IsPrivacyCardEnable(mac))
                {
                    // Runs only while the camera's privacy card is enabled; otherwise the bound
                    // list is left as it is.
                    if (cBox.ItemsSource != null && cBox.Items.Count > 0)
                    {
                        int oldResolutionType = 0;
                        //Get current select CgiReqT key.
                        if (cBox.SelectedItem is KeyValuePair<int, string>?)
                        {
                            if (((KeyValuePair<int, string>?)cBox.SelectedItem).HasValue)
                            {
                                oldResolutionType = ((KeyValuePair<int, string>?)cBox.SelectedItem).Value.Key;
                            }
                        }

                        //Generate new dic.
                        Dictionary<int, string> dic = new Dictionary<int, string>();
                        if (CommonResource.CgiReqEnumSource.ContainsKey(CgiReqT.Resolution))
                        {
                            foreach (KeyValuePair<int, EnumAttribute> item in CommonResource.CgiReqEnumSource[CgiReqT.Resolution])
                            {
                                //VGA の場合
                                if (item.Key != (int)ResolutionT.Resolution_320)
                                {
                                    dic.Add(item.Key, CommonFunc.GetLanguageStr(item.Value.LanId));
                                }
                            }
                            // Resolution_320 is the only entry dropped. A previous selection of it
                            // falls back to the first remaining resolution below.
                            cBox.ItemsSource = dic;
                        }

                        if (dic.Any())
                        {
                            cBox.SelectedValue =
                            dic.ContainsKey(oldResolutionType) ? oldResolutionType : dic.First().Key;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// SetComBoxItemForOsdSize
        /// </summary>
        /// <param name="cBox"></param>
        private static void SetComBoxItemForOsdSize(string macAddress, ComboBox cBox, CgiReqT cgiReq)
        {
            try
            {
                // Needs a loaded list with a current selection; without one, nothing is filtered.
                if (cBox.ItemsSource == null || cBox.Items.Count == 0 || cBox.SelectedItem == null)
                {
                    return;
                }

                if (cBox.ItemsSource != null && cBox.Items.Count > 0)
                {
                    int oldImageSize = 0;
                    //Get current select CgiReqT key.
                    if (cBox.SelectedItem is KeyValuePair<int, string>?)
                    {
                        if (((KeyValuePair<int, string>?)cBox.SelectedItem).HasValue)
                        {
                            oldImageSize = ((KeyValuePair<int, string>?)cBox.SelectedItem).Value.Key;
                        }
                    }

                    // Both the OSD size and the overlay enum sources must exist; otherwise the
                    // list is left as is.
                    if (CommonResource.CgiReqEnumSource.ContainsKey(CgiReqT.OSDSIZE)
                        && CommonResource.CgiReqEnumSource.ContainsKey(CgiReqT.Overlay))
                    {
                        Dictionary<int, EnumAttribute> cgiImageSizeDic = CommonResource.CgiReqEnumSource[CgiReqT.OSDSIZE];
                        EnumAttribute attrOff = CommonResource.GetEnumAttributeByField(EnableT.Off);
                        var osdOverlay = CameraInfo.Instance.GetCameraDataByCgiReq<EnableT>(macAddress, CgiReqT.Overlay);
                        // With the overlay switched off, the method returns before filtering, so
                        // the bound list stays as it was. The size keys 3 and 4 are removed only
                        // while the overlay is not off.
                        if (EnableT.Off == osdOverlay)
                        {
                            return;
                        }

                        //Generate new dic.
                        Dictionary<int, string> dic = cgiImageSizeDic.Where(item => 3 != item.Key && 4 != item.Key).ToDictionary(item => item.Key, item => CommonFunc.GetLanguageStr(item.Value.LanId));

                        // Localized text for every OSD size except keys 3 and 4, with the earlier
                        // key restored when it is still present.
                        cBox.ItemsSource = dic;

                        //If do not has items.
                        if (dic.Any())
                        {
                            cBox.SelectedValue =
                                dic.ContainsKey(oldImageSize) ? oldImageSize : dic.First().Key;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// SetComBoxItemForImgRotate
        /// </summary>
        /// <param name="macAddress"></param>
        /// <param name="cBox"></param>
        /// <param name="selectItemData"></param>
        /// <param name="param"></param>
        private static void SetComBoxItemForImgRotate(string macAddress, ComboBox cBox, object selectItemData, object param)
        {
            try
            {
                // Param must be a boxed bool; true asks for the camera-state check, while false
                // skips it and hides 90/270 at once.
                var isNormalRotation = (bool)param;
                object checkedValue = null;

                var imageModeInfoMgr = ImageModeInfoMgrBase.Instance;
                if (isNormalRotation)
                {
                    var imageRotation90Collapsed = GetImageRotation90CollapsedDic();
                    // Stops at the first setting that blocks rotation, because one block is enough
                    // to hide 90 and 270.
                    foreach (var pair in imageRotation90Collapsed)
                    {
                        // Streams that are off are not checked
                        if (!m_H264LinkedDic.ContainsKey(pair.Key)
                            || imageModeInfoMgr.IsAtLeastOneH264EqualsOn(macAddress, m_H264LinkedDic[pair.Key]))
                        {
                            //j03 default Auto_adjust data value is "on"
                            if (pair.Key == CgiReqT.Auto_adjust)
                            {
                                // For Auto_adjust the stored value is not compared; rotation stays
                                // allowed only while no multi-camera Auto_adjust entry is on.
                                isNormalRotation = !CameraInfo.Instance.IsAtLeastOneMultiEqualsOn(macAddress, pair.Key);
                            }
                            else
                            {
                                checkedValue = GetCheckedValueByCgi(macAddress, pair);

                                if (pair.Key == CgiReqT.CAMIDPOSI)
                                {
                                    //元気超30使用。camid、osdposi无回转功能。但imagemode 512、1536时，选择也不选转
                                    if (selectItemData is KeyValuePair<int, string>?
                                        && selectItemData != null)
                                    {
                                        // For CAMIDPOSI the bound selection overrides the camera
                                        // value, so the check uses the position being picked now.
                                        // For example, choosing ur blocks rotation because ur is
                                        // in the listed positions.
                                        checkedValue = (CameraTitlePosT)((KeyValuePair<int, string>)selectItemData).Key;
                                    }
                                }

                                //All is not visible,but there is one item in multi ratio is checked.
                                isNormalRotation = !IsEqualsByValue(checkedValue, pair.Value, pair.Key);
                            }

                            // The result of IsEqualsByValue is negated, so a match with the
                            // blocking value makes isNormalRotation false and ends the loop.
                            if (!isNormalRotation)
                            {
                                break;
                            }
                        }
                    }
                }

                // 180 degrees is hidden only for next multi-camera models that are currently in
                // panorama or quad image mode.
                var isNextMultiCamera = CameraInfoModelMgr.Instance.GetCameraModelInfo().IsNextMultiCamera()
                                     && ImageModeInfoMgrBase.Instance.IsPanoramaOrQuadMode();
                // Set
                if (selectItemData is KeyValuePair<int, string>?
                    && selectItemData != null
                    && cBox.ItemsSource != null
                    && cBox.Items.Count > 0)
                {
                    Dictionary<int, string> dic = new Dictionary<int, string>();
                    int oldImageTypeValue = 0;
                    if (cBox.SelectedItem is KeyValuePair<int, string>?)
                    {
                        if (((KeyValuePair<int, string>?)cBox.SelectedItem).HasValue)
                        {
                            oldImageTypeValue = ((KeyValuePair<int, string>?)cBox.SelectedItem).Value.Key;
                        }
                    }

                    if (CommonResource.CgiReqEnumSource.ContainsKey(CgiReqT.IMAGE_ROTATION))
                    {
                        foreach (var item in CommonResource.CgiReqEnumSource[CgiReqT.IMAGE_ROTATION])
                        {
                            switch ((ImageRotationT)item.Key)
                            {
                                // ImageRotation_90 and ImageRotation_270 are dropped when rotation
                                // is blocked, and 180 is dropped under the multi-camera condition;
                                // every other rotation value is always added.
                                case ImageRotationT.ImageRotation_90:
                                case ImageRotationT.ImageRotation_270:
                                    if (!isNormalRotation)
                                    {
                                        continue;
                                    }
                                    break;
                                case ImageRotationT.ImageRotation_180:
                                    if (isNextMultiCamera)
                                    {
                                        continue;
                                    }
                                    break;
                            }

                            dic.Add(item.Key, CommonFunc.GetLanguageStr(item.Value.LanId));
                        }

                        cBox.ItemsSource = dic;
                    }

                    if (dic.Any())
                    {
                        // Selecting by key keeps the user's rotation when it survived the filter.
                        // If 90 was selected and has just been hidden, the first entry is selected
                        // instead.
                        cBox.SelectedValue = dic.ContainsKey(oldImageTypeValue) ? oldImageTypeValue : dic.First().Key;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// Turns the camera's stored string for a setting back into its enum value. It returns null
        /// when no attribute matches or when the size has the wrong aspect ratio.
        /// </summary>
        private static object GetCheckedValueByCgi(string macAddress, KeyValuePair<CgiReqT, object> pair)
        {
            object checkedValue = null;
            Type enumType = null;
            // LIVESIZE is tied to H264SizeT here, so its result has the same type as the
            // H264Size_320x180 value it is compared with.
            if (pair.Key == CgiReqT.LIVESIZE)
            {
                enumType = typeof(H264SizeT);
            }
            else
            {
                enumType = CommonResource.GetEnumTypeByCgiReq(pair.Key);
            }

            if (enumType != null)
            {
                Dictionary<int, EnumAttribute> dic = CommonResource.GetEnumAttributeByType(enumType);
                var currentValue = CameraInfo.Instance.GetCameraDataByIndex(macAddress, pair.Key);
                // Both conditions must hold for the same attribute. For example, a stored size
                // whose attribute is not 16:9 yields null, and null never blocks rotation.
                if (dic.Any(e => e.Value.Value == currentValue && IsImageSizeByRatio(pair.Key, e.Key)))
                {
                    var currentIndex = dic.FirstOrDefault(e => e.Value.Value == currentValue && IsImageSizeByRatio(pair.Key, e.Key)).Key;
                    // Boxes the index as the enum type, so Equals and List.Contains in
                    // IsEqualsByValue compare enum against enum, not an int against an enum.
                    checkedValue = Enum.ToObject(enumType, currentIndex);
                }
            }

            return checkedValue;
        }

        /// <summary>
        /// Only the stream and live size requests are ratio-checked; every other request counts as
        /// a correct ratio.
        /// </summary>
        private static bool IsImageSizeByRatio(CgiReqT cgiReq, int size)
        {
            bool isCorrectRatio = true;
            switch (cgiReq)
            {
                //y.Line600 回转后，比例保持16:9
                case CgiReqT.LIVESIZE:
                case CgiReqT.LIVESIZE2:
                case CgiReqT.H264SIZE:
                case CgiReqT.H264SIZE_2:
                case CgiReqT.H264SIZE_3:
                case CgiReqT.H264SIZE_4:
                    isCorrectRatio = ImageModeInfoMgrBase.Instance.IsSameRatio((H264SizeT)size, ImageRatioT.Ratio16_9);
                    break;
            }

            return isCorrectRatio;
        }

        /// <summary>
        /// Returns false whenever either side is null, so an unreadable camera value never blocks
        /// rotation. Lists use membership; other values use Equals.
        /// </summary>
        private static bool IsEqualsByValue(object checkedValue, object checkedValues, CgiReqT cgiReq)
        {
            bool isEquals = false;
            if (checkedValue != null && checkedValues != null)
            {
                //判断CAMIDPOSI，OSDPOSI，有无Cgi值存在。
                if (checkedValues is List<CameraTitlePosT>
                    && checkedValue is CameraTitlePosT)
                {
                    isEquals = ((List<CameraTitlePosT>)checkedValues).Contains((CameraTitlePosT)checkedValue);
                }
                //判断ImageMode，有无Cgi值存在。
                else if (checkedValues is List<ImageModeT>
                    && checkedValue is ImageModeT)
                {
                    isEquals = ((List<ImageModeT>)checkedValues).Contains((ImageModeT)checkedValue);
                }
                else if (m_NextMultiCameraImageRotation90VisibleDic.Keys.Contains(cgiReq))
                {
                    // Inverted for the next multi-camera keys. For example, SMART_PSKIP currently
                    // On against the listed Off returns true, which blocks rotation.
                    isEquals = !checkedValue.Equals(checkedValues);
                }
                else
                {
                    isEquals = checkedValue.Equals(checkedValues);
                }
            }

            return isEquals;
        }

        /// <summary>
        /// SetComBoxItemForSdRecMode  SD Rec Mode设置
        /// 如果Luminance settings中选择canbus de，下拉中去掉Streaming，SD card selected streamingSD card selected streaming
        /// </summary>
        /// <param name="cBox"></param>
        /// <param name="selectItemData"></param>
        private static void SetComBoxItemForSdrecMode(ComboBox cBox, object selectItemData)
        {
            try
            {
                // SelectItemData here is the luminance-ensure selection from another control, and
                // it decides which recording modes are offered.
                if (selectItemData is KeyValuePair<int, string>?
                    && selectItemData != null
                    && cBox.ItemsSource != null
                    && cBox.Items.Count > 0)
                {
                    bool isLumiDe = false;
                    int currentSelectItemKey = 0;
                    //Get current select CgiReqT key.
                    if (cBox.SelectedItem is KeyValuePair<int, string>?)
                    {
                        if (((KeyValuePair<int, string>?)cBox.SelectedItem).HasValue)
                        {
                            currentSelectItemKey = ((KeyValuePair<int, string>?)cBox.SelectedItem).Value.Key;
                        }
                    }

                    // Enum values not named in the switch leave isLumiDe false, so they are
                    // treated like NoSelect.
                    switch ((CanbusLumiEnsureT)((KeyValuePair<int, string>)selectItemData).Key)
                    {
                        case CanbusLumiEnsureT.NoSelect:
                        case CanbusLumiEnsureT.StreamLumi:
                            isLumiDe = false;
                            break;
                        case CanbusLumiEnsureT.ImageLumi:
                        case CanbusLumiEnsureT.OldImageLumi:
                        case CanbusLumiEnsureT.NewImageLumi:
                        case CanbusLumiEnsureT.StreamLumi2:
                            isLumiDe = true;
                            break;
                    }

                    //Generate new dic.
                    Dictionary<int, string> dic = new Dictionary<int, string>();
                    if (CommonResource.CgiReqEnumSource.ContainsKey(CgiReqT.Sdrec_mode))
                    {
                        foreach (KeyValuePair<int, EnumAttribute> item in CommonResource.CgiReqEnumSource[CgiReqT.Sdrec_mode])
                        {
                            // In the luminance case Streaming is removed; in every other case Jpeg
                            // is removed. So exactly one of the two is left out.
                            if (isLumiDe) //otherwise Streaming does never come here.
                            {
                                if (item.Key != (int)SdrecModeT.Streaming)
                                {
                                    dic.Add(item.Key, CommonFunc.GetLanguageStr(item.Value.LanId));
                                }
                            }
                            else
                            {
                                if (item.Key != (int)SdrecModeT.Jpeg)
                                {
                                    dic.Add(item.Key, CommonFunc.GetLanguageStr(item.Value.LanId));
                                }
                            }
                        }
                        cBox.ItemsSource = dic;
                    }

                    if (dic != null)
                    {
                        // Restores the previous mode if still offered. With an empty result, First
                        // throws and the catch logs it, leaving the new empty list in place.
                        cBox.SelectedValue = dic.ContainsKey(currentSelectItemKey) ? currentSelectItemKey : dic.First().Key;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// SetComBoxItemForMode 
        /// Streamingはimage luminance DENが選択されている場合は選択不可
        /// </summary>
        /// <param name="cBox"></param>
        /// <param name="selectItemData"></param>
        private static void SetComBoxItemForMode(ComboBox cBox, object selectItemData)
        {
            try
            {
                // Same luminance rule as the SD recording mode, applied to the Mode request.
                if (selectItemData is KeyValuePair<int, string>?
                    && selectItemData != null
                    && cBox.ItemsSource != null
                    && cBox.Items.Count > 0)
                {
                    bool isLumiDe = false;
                    int currentSelectItemKey = 0;
                    //Get current select CgiReqT key.
                    if (cBox.SelectedItem is KeyValuePair<int, string>?)
                    {
                        if (((KeyValuePair<int, string>?)cBox.SelectedItem).HasValue)
                        {
                            currentSelectItemKey = ((KeyValuePair<int, string>?)cBox.SelectedItem).Value.Key;
                        }
                    }

                    switch ((CanbusLumiEnsureT)((KeyValuePair<int, string>)selectItemData).Key)
                    {
                        case CanbusLumiEnsureT.NoSelect:
                        case CanbusLumiEnsureT.StreamLumi:
                            isLumiDe = false;
                            break;
                        case CanbusLumiEnsureT.ImageLumi:
                        case CanbusLumiEnsureT.OldImageLumi:
                        case CanbusLumiEnsureT.NewImageLumi:
                        case CanbusLumiEnsureT.StreamLumi2:
                            isLumiDe = true;
                            break;
                    }

                    //Generate new dic.
                    Dictionary<int, string> dic = new Dictionary<int, string>();
                    if (CommonResource.CgiReqEnumSource.ContainsKey(CgiReqT.Mode))
                    {
                        foreach (KeyValuePair<int, EnumAttribute> item in CommonResource.CgiReqEnumSource[CgiReqT.Mode])
                        {
                            // Without image luminance every mode except ModeT.Image is listed;
                            // with it, all modes are listed.
                            if (!isLumiDe && item.Key != (int)ModeT.Image) //otherwise image does never come here.
                            {
                                dic.Add(item.Key, CommonFunc.GetLanguageStr(item.Value.LanId));
                            }
                            else if (isLumiDe)
                            {
                                dic.Add(item.Key, CommonFunc.GetLanguageStr(item.Value.LanId));
                            }
                        }
                        cBox.ItemsSource = dic;
                    }

                    if (dic != null)
                    {
                        cBox.SelectedValue = dic.ContainsKey(currentSelectItemKey) ? currentSelectItemKey : dic.First().Key;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// SetComBoxItemFoRCamidPosiAndOsdPosi
        /// </summary>
        /// <param name="cBox"></param>
        /// <param name="obj"></param>
        private static void SetComBoxItemForCamidPosiAndOsdPosi(ComboBox cBox, object obj)
        {
            try
            {
                // obj is either a rotation selection (CAMIDPOSI) or a MAC address string
                // (OSDPOSI); the type test below tells them apart.
                if (obj == null || cBox.ItemsSource == null || cBox.Items.Count == 0)
                {
                    return;
                }
                bool isNormalRotation = false;
                ImageRotationT target = ImageRotationT.ImageRotation_0;
                if (obj is KeyValuePair<int, string>? && obj != null)
                {
                    target = (ImageRotationT)((KeyValuePair<int, string>)obj).Key;
                }
                else if (obj is string)
                {
                    // A missing stored rotation is read as 0, which keeps all positions available.
                    var imageRotation = CameraInfo.Instance.GetCameraDataByCgiReq<ImageRotationT>((string)obj, CgiReqT.IMAGE_ROTATION);
                    target = imageRotation == null ? 0 : imageRotation.Value;
                }
                // A rotation value outside the four listed cases leaves isNormalRotation false, so
                // only the two upper positions remain.
                switch (target)
                {
                    case ImageRotationT.ImageRotation_0:
                    case ImageRotationT.ImageRotation_180:
                        isNormalRotation = true;
                        break;
                    case ImageRotationT.ImageRotation_90:
                    case ImageRotationT.ImageRotation_270:
                        isNormalRotation = false;
                        break;
                }

                Dictionary<int, string> dic = null;
                //Generate new dic.
                dic = new Dictionary<int, string>();
                foreach (KeyValuePair<int, EnumAttribute> item in CommonResource.GetEnumAttributeByType(typeof(CameraTitlePosT)))
                {
                    // For 90/270 rotation, only the ul and ur positions are offered. The previous
                    // selection is not restored here, which is why the callback resets CAMIDPOSI
                    // to index 0.
                    if (isNormalRotation || (item.Key == (int)CameraTitlePosT.ul) || (item.Key == (int)CameraTitlePosT.ur))
                    {
                        dic.Add(item.Key, CommonFunc.GetLanguageStr(item.Value.LanId));
                    }
                }
                cBox.ItemsSource = dic;

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }

        }

        /// <summary>
        /// SetComBoxItemForAudio
        /// </summary>
        /// <param name="cBox"></param>
        private static void SetComBoxItemForAudio(string macAddress, ComboBox cBox)
        {
            try
            {
                // Audio modes are narrowed only after the bound list has loaded.
                if (cBox.ItemsSource == null || cBox.Items.Count == 0)
                {
                    return;
                }

                //Get all capability.
                List<string> transmissionCapability = CameraCapabilityInfo.Instance.GetCameraCapability(macAddress, "video_server.audio.transmission", CapabilityT.CAPABILITY);

                var audioMonitorValue =
                     CameraInfo.Instance.GetCameraDataByCgiReq<AudioMonitorT>(macAddress, CgiReqT.AUDIO_MONITOR);
                // AudioMonitor_1 hides output and full duplex, and together with the codec check
                // it also decides whether half duplex is shown.
                var audioMonitorNotEnableCommand = audioMonitorValue == AudioMonitorT.AudioMonitor_1;
                var audioCodecValue = CameraInfo.Instance.GetCameraDataByCgiReq<EnableT>(macAddress, CgiReqT.Audio_codec);
                var isAudioCodecJpeg = audioCodecValue == EnableT.On;

                if (transmissionCapability != null && CommonResource.CgiReqEnumSource.ContainsKey(CgiReqT.Audio))
                {
                    Dictionary<int, EnumAttribute> dicAudio = CommonResource.CgiReqEnumSource[CgiReqT.Audio];
                    Dictionary<int, string> displayAudio = new Dictionary<int, string>();
                    foreach (var dic in dicAudio)
                    {
                        // An audio mode is shown only when its token from m_AudioT is in the
                        // camera's transmission capability list. The checks below can then hide it
                        // further.
                        if (transmissionCapability.Contains(m_AudioT[(AudioT)dic.Key]))
                        {
                            if (dic.Key == (int)AudioT.Audio_out
                                || dic.Key == (int)AudioT.inout_full)
                            {
                                if (!audioMonitorNotEnableCommand)
                                {
                                    displayAudio.Add(dic.Key, CommonFunc.GetLanguageStr(dic.Value.LanId));
                                }
                            }
                            else if (dic.Key == (int)AudioT.inout)
                            {
                                // Half duplex additionally requires the audio codec setting to be
                                // off.
                                if (!audioMonitorNotEnableCommand && !isAudioCodecJpeg)
                                {
                                    displayAudio.Add(dic.Key, CommonFunc.GetLanguageStr(dic.Value.LanId));
                                }
                            }
                            else
                            {
                                displayAudio.Add(dic.Key, CommonFunc.GetLanguageStr(dic.Value.LanId));
                            }
                        }
                    }
                    cBox.ItemsSource = displayAudio;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// SetComBoxItemForAudio_bitrate_g726
        /// </summary>
        /// <param name="cBox"></param>
        private static void SetComBoxItemForAudio_bitrate_g726(string macAddress, ComboBox cBox)
        {
            try
            {
                if (cBox.ItemsSource == null || cBox.Items.Count == 0)
                {
                    return;
                }

                //Get all capability.
                List<string> encodeTypeCapability = CameraCapabilityInfo.Instance.GetCameraCapability(macAddress, "video_server.audio.audio_input.encode_type", CapabilityT.CAPABILITY);

                // Bitrate attributes are indexed by the same int keys as the G.726 enum source, so
                // both enums must share their numbering.
                Dictionary<int, EnumAttribute> bitrateEnum = CommonResource.GetEnumAttributeByType(typeof(AudioBitrateT));
                if (encodeTypeCapability != null && CommonResource.CgiReqEnumSource.ContainsKey(CgiReqT.Audio_bitrate_g726))
                {
                    Dictionary<int, EnumAttribute> dicAudio = CommonResource.CgiReqEnumSource[CgiReqT.Audio_bitrate_g726];
                    Dictionary<int, string> displayAudio = new Dictionary<int, string>();

                    foreach (var dic in dicAudio)
                    {
                        // Builds the capability token from the bitrate attribute Value; for
                        // example, a Value of "32" gives "g726_32k", and the entry is kept only if
                        // the camera lists that token.
                        var key = string.Format("g726_{0}k", bitrateEnum[dic.Key].Value);
                        if (encodeTypeCapability.Contains(key))
                        {
                            displayAudio.Add(dic.Key, CommonFunc.GetLanguageStr(dic.Value.LanId));
                        }
                    }
                    cBox.ItemsSource = displayAudio;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// SetComBoxItemForAudio_bitrate_aac
        /// </summary>
        /// <param name="cBox"></param>
        private static void SetComBoxItemForAudio_bitrate_aac(string macAddress, ComboBox cBox)
        {
            try
            {
                if (cBox.ItemsSource == null || cBox.Items.Count == 0)
                {
                    return;
                }

                //Get all capability.
                List<string> encodeTypeCapability = CameraCapabilityInfo.Instance.GetCameraCapability(macAddress, "video_server.audio.audio_input.encode_type", CapabilityT.CAPABILITY);

                Dictionary<int, EnumAttribute> bitrateEnum = CommonResource.GetEnumAttributeByType(typeof(AudioBitrateT));
                if (encodeTypeCapability != null && CommonResource.CgiReqEnumSource.ContainsKey(CgiReqT.Audio_bitrate_aac))
                {
                    Dictionary<int, EnumAttribute> dicAudio = CommonResource.CgiReqEnumSource[CgiReqT.Audio_bitrate_aac];
                    Dictionary<int, string> displayAudio = new Dictionary<int, string>();
                    foreach (var dic in dicAudio)
                    {
                        // Same matching as the G.726 list but with the AAC-LC high token; for
                        // example, a Value of "64" gives "aac-lc_64k_high".
                        var key = string.Format("aac-lc_{0}k_high", bitrateEnum[dic.Key].Value);
                        if (encodeTypeCapability.Contains(key))
                        {
                            displayAudio.Add(dic.Key, CommonFunc.GetLanguageStr(dic.Value.LanId));
                        }
                    }
                    cBox.ItemsSource = displayAudio;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// SetComBoxItemForSdCardJpegInterval
        /// </summary>
        /// <param name="macAddress"></param>
        /// <param name="cBox"></param>
        private static void SetComBoxItemForSdCardJpegInterval(string macAddress, ComboBox cBox)
        {
            try
            {
                if (cBox.ItemsSource == null || cBox.Items.Count == 0)
                {
                    return;
                }
                // The frame rate of the current image mode picks which SD card JPEG intervals are
                // offered.
                ImageFpsT fpsValue = ImageModeInfoMgrBase.Instance.GetCurrentImageModeFps();
                int oldFpsValue = 0;
                //Get current select CgiReqT key.
                if (cBox.SelectedItem is KeyValuePair<int, string>?)
                {
                    if (((KeyValuePair<int, string>?)cBox.SelectedItem).HasValue)
                    {
                        oldFpsValue = ((KeyValuePair<int, string>?)cBox.SelectedItem).Value.Key;
                    }
                }

                Dictionary<int, string> dic = new Dictionary<int, string>();
                // The interval table for that frame rate replaces the list in full; nothing from
                // the old items is kept apart from the selected key.
                foreach (KeyValuePair<int, EnumAttribute> item in ImageModeInfoMgrBase.Instance.GetSdCardIntervalDicByFps(fpsValue))
                {
                    dic.Add(item.Key, CommonFunc.GetLanguageStr(item.Value.LanId));
                }

                cBox.ItemsSource = dic;

                if (dic != null)
                {
                    // Keeps the old interval when the new frame rate still offers it; for an empty
                    // table, First throws and the catch logs it.
                    cBox.SelectedValue = dic.ContainsKey(oldFpsValue) ? oldFpsValue : dic.First().Key;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// SetComBoxItemForSdCardStreamInterval
        /// </summary>
        /// <param name="cBox"></param>
        private static void SetComBoxItemForSdCardStreamInterval(string mac, ComboBox cBox, object selectItemData)
        {
            // This method has no catch of its own, so any exception goes to the one in
            // SetComBoxItemAndIndex.
            if (cBox.ItemsSource == null
                || cBox.Items.Count == 0
                || selectItemData == null
                || !(selectItemData is KeyValuePair<int, string>?))
            {
                return;
            }

            // The selected SD recording codec decides which stream's bitrate limits the pre-alarm
            // time.
            var streamTypeValue = (SdReccodecT)((KeyValuePair<int, string>?)selectItemData).Value.Key;

            CgiReqT h264BWC;
            switch (streamTypeValue)
            {
                case SdReccodecT.h264_1:
                    h264BWC = CgiReqT.H264BWC;
                    break;
                case SdReccodecT.h264_2:
                    h264BWC = CgiReqT.H264BWC_2;
                    break;
                case SdReccodecT.h264_3:
                    h264BWC = CgiReqT.H264BWC_3;
                    break;
                case SdReccodecT.h264_4:
                    h264BWC = CgiReqT.H264BWC_4;
                    break;
                default:
                    h264BWC = 0;
                    break;
            }

            // A codec other than the four H.264 streams leaves the list as it was.
            if (h264BWC == 0)
            {
                return;
            }

            int oldStreamTimeValue = 0;
            //Get current select CgiReqT key.
            if (cBox.SelectedItem is KeyValuePair<int, string>?)
            {
                if (((KeyValuePair<int, string>?)cBox.SelectedItem).HasValue)
                {
                    oldStreamTimeValue = ((KeyValuePair<int, string>?)cBox.SelectedItem).Value.Key;
                }
            }

            // The stream's current bitrate, converted to int, is compared with the keys of
            // m_SdCardBWCStreamTimePreCtrlDic.
            var h264BWCValue = CameraInfo.Instance.GetCameraDataByIndex(mac, h264BWC).ToTypeDef<int>();
            // Takes the smallest tabled bitrate at or above the current one and uses its time as
            // the limit. For example, if the table held 512→40 and 768→30, a bitrate of 600 gives
            // 30. With no such key, the default pair gives a limit of 0.
            var lastSelH264BWCValue = m_SdCardBWCStreamTimePreCtrlDic.OrderBy(m => m.Key).Where(h=>h.Key>= h264BWCValue).FirstOrDefault().Value;

            Dictionary<int, string> dic = new Dictionary<int, string>();
            if (CommonResource.CgiReqEnumSource.ContainsKey(CgiReqT.Alm_rec_time_pre))
            {
                foreach (KeyValuePair<int, EnumAttribute> item in CommonResource.CgiReqEnumSource[CgiReqT.Alm_rec_time_pre])
                {
                    // Keeps only the pre-alarm times whose attribute value is at most the limit,
                    // so higher bitrates get shorter choices.
                    if (item.Value.Value.ToTypeDef<int>() <= lastSelH264BWCValue)
                    {
                        dic.Add(item.Key, CommonFunc.GetLanguageStr(item.Value.LanId));
                    }
                }

                cBox.ItemsSource = dic;
            }

            if (dic != null)
            {
                // Restores the previous time if it still fits the limit, otherwise selects the
                // first allowed time.
                cBox.SelectedValue = dic.ContainsKey(oldStreamTimeValue) ? oldStreamTimeValue : dic.First().Key;
            }
        }

        /// <summary>
        /// SetComBoxItemForSdrecTarget
        /// GW10 host command only supports primary stream recording and is not AV
        /// </summary>
        /// <param name="cBox"></param>
        private static void SetComBoxItemForSdrecTarget(string macAddress, ComboBox cBox, object selectItemData)
        {
            try
            {
                if (selectItemData == null || cBox.ItemsSource == null || cBox.Items.Count == 0)
                {
                    return;
                }

                bool recordProductLive = true;
                bool AV = true;
                // The host target hides both cam_isomu1 and av. Otherwise an enabled privacy card
                // hides only av.
                if (selectItemData is KeyValuePair<int, string>? && selectItemData != null
                    && ((KeyValuePair<int, string>)selectItemData).Key == (int)SdrecTargetT.host)
                {
                    recordProductLive = false;
                    AV = false;
                }
                else if (CameraInfo.Instance.IsPrivacyCardEnable(macAddress))
                {
                    AV = false;
                }
                
                int currentSelectItemKey = 0;
                //Get current select CgiReqT key.
                if (cBox.SelectedItem is KeyValuePair<int, string>?)
                {
                    if (((KeyValuePair<int, string>?)cBox.SelectedItem).HasValue)
                    {
                        currentSelectItemKey = ((KeyValuePair<int, string>?)cBox.SelectedItem).Value.Key;
                    }
                }

                //Generate new dic.
                Dictionary<int, string> dic = new Dictionary<int, string>();
                if (CommonResource.CgiReqEnumSource.ContainsKey(CgiReqT.Sdrec_target))
                {
                    foreach (KeyValuePair<int, EnumAttribute> item in CommonResource.CgiReqEnumSource[CgiReqT.Sdrec_target])
                    {
                        // Each of the two flags controls one target, and every other target is
                        // always listed.
                        if (item.Key == (int)SdrecTargetT.cam_isomu1)
                        {
                            if (recordProductLive)
                            {
                                dic.Add(item.Key, CommonFunc.GetLanguageStr(item.Value.LanId));
                            }
                        }
                        else if (item.Key == (int)SdrecTargetT.av)
                        {
                            if (AV)
                            {
                                dic.Add(item.Key, CommonFunc.GetLanguageStr(item.Value.LanId));
                            }
                        }
                        else
                        {
                            dic.Add(item.Key, CommonFunc.GetLanguageStr(item.Value.LanId));
                        }
                    }
                    cBox.ItemsSource = dic;
                }

                if (dic != null)
                {
                    // The target chosen before keeps its place if still allowed, otherwise the
                    // first remaining target is selected.
                    cBox.SelectedValue = dic.ContainsKey(currentSelectItemKey) ? currentSelectItemKey : dic.First().Key;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// Filters picture-adjust lists by the comma-separated value range the camera reports for
        /// this CGI parameter. If the camera has no range for it, nothing changes.
        /// </summary>
        private static void SetPictureAdjustComboxItem(string macAddress, CgiReqT cgiReq, ComboBox cBox)
        {
            if (cBox.ItemsSource == null || cBox.Items.Count == 0)
            {
                return;
            }
            // The CGI parameter name for this request is the key used by the value-range lookups
            // that follow.
            var cgiParam = CgiParam.CgiParamMgr.GetCgiParamModelByIndex(cgiReq).GetParam;
            if (CameraPictureAdjustValueRange.Instance.CheckIsPictureAdjustValue(macAddress, cgiParam))
            {
                string pictureAdjustValue = CameraPictureAdjustValueRange.Instance.GetPictureAdjustValueRangeOfCGI(macAddress, cgiParam);
                if (!String.IsNullOrEmpty(pictureAdjustValue))
                {
                    // Items are matched by exact string. For example, a range of "0,2" keeps only
                    // the enum entries whose attribute Value is "0" or "2".
                    List<string> pictureAdjustValueList = pictureAdjustValue.Split(',').ToList();
                    if (cBox.Items.Count > 0)
                    {
                        if (cgiReq == CgiReqT.Black_white)
                        {
                            // Filtering runs only when the current items are KeyValuePair<int,
                            // string> entries, so lists of other item types are left alone.
                            if (cBox.Items[0] is KeyValuePair<int, string>)
                            {
                                Dictionary<int, string> dicBlackWhiteForDisPlay = new Dictionary<int, string>();
                                Dictionary<int, EnumAttribute> dicBlackWhiteAll = CommonResource.GetEnumAttributesByCgiReq(cgiReq);
                                // Black_white must pass two checks: its value must be in the
                                // reported range, and its mode must be in the model's
                                // black-and-white list.
                                List<BlackWhiteT> blackWhiteList = CommonResource.GetBlackWhiteListByType(macAddress);
                                foreach (KeyValuePair<int, EnumAttribute> dic in dicBlackWhiteAll)
                                {
                                    if (!String.IsNullOrEmpty(dic.Value.Value))
                                    {
                                        //各niとの適用値でチェック
                                        //s15从lumi.cn中获取对应支持的黑白转换档位。（特殊黑白，支持部分！）
                                        if (pictureAdjustValueList.Contains(dic.Value.Value)
                                            && blackWhiteList.Contains((BlackWhiteT)dic.Key))
                                        {
                                            dicBlackWhiteForDisPlay.Add(dic.Key, CommonFunc.GetLanguageStr(dic.Value.LanId));
                                        }
                                    }
                                }
                                // No selection is restored in this method; the ComboBox's own
                                // binding decides what is selected after the swap.
                                cBox.ItemsSource = dicBlackWhiteForDisPlay;
                                return;
                            }
                        }
                        else
                        {
                            if (cBox.Items[0] is KeyValuePair<int, string>)
                            {
                                Dictionary<int, string> dicForDisPlay = new Dictionary<int, string>();
                                Dictionary<int, EnumAttribute> dicAll = CommonResource.GetEnumAttributesByCgiReq(cgiReq);
                                foreach (KeyValuePair<int, EnumAttribute> dic in dicAll)
                                {
                                    if (!String.IsNullOrEmpty(dic.Value.Value))
                                    {
                                        //各niとの適用値でチェック
                                        if (pictureAdjustValueList.Contains(dic.Value.Value))
                                        {
                                            dicForDisPlay.Add(dic.Key, CommonFunc.GetLanguageStr(dic.Value.LanId));
                                        }
                                    }
                                }
                                cBox.ItemsSource = dicForDisPlay;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// SetTargetStreamComboxItem
        /// </summary>
        /// <param name="mac"></param>
        /// <param name="cgiReq"></param>
        /// <param name="cBox"></param>
        private static void SetTargetStreamComboxItem(string mac, CgiReqT cgiReq, ComboBox cBox)
        {
            try
            {
                // Target streams are filtered only after the bound list has loaded.
                if (cBox.ItemsSource == null || cBox.Items.Count == 0)
                {
                    return;
                }

                int oldValue = 0;
                if (cBox.SelectedItem is KeyValuePair<int, string>?)
                {
                    if (((KeyValuePair<int, string>?)cBox.SelectedItem).HasValue)
                    {
                        oldValue = ((KeyValuePair<int, string>?)cBox.SelectedItem).Value.Key;
                    }
                }

                // The on/off state of all four H.264 streams is read once, before the loop.
                var enableH264 = CameraInfo.Instance.GetCameraDataByCgiReq<EnableT>(mac, CgiReqT.H264);
                var enableH264_2 = CameraInfo.Instance.GetCameraDataByCgiReq<EnableT>(mac, CgiReqT.H264_2);
                var enableH264_3 = CameraInfo.Instance.GetCameraDataByCgiReq<EnableT>(mac, CgiReqT.H264_3);
                var enableH264_4 = CameraInfo.Instance.GetCameraDataByCgiReq<EnableT>(mac, CgiReqT.H264_4);

                if (CommonResource.CgiReqEnumSource.ContainsKey(cgiReq))
                {
                    Dictionary<int, string> dic = new Dictionary<int, string>();
                    Dictionary<int, EnumAttribute> cgiPrvgrdTargetStreamDic = CommonResource.CgiReqEnumSource[cgiReq];
                    foreach (KeyValuePair<int, EnumAttribute> cgiPrvgrdTargetStreamItem in cgiPrvgrdTargetStreamDic)
                    {
                        bool isAdd = false;
                        var targetStream = (PrvTargetStreamT)cgiPrvgrdTargetStreamItem.Key;
                        switch (targetStream)
                        {
                            case PrvTargetStreamT.PrvTargetStream_1:
                                isAdd = enableH264 == EnableT.On;
                                break;
                            case PrvTargetStreamT.PrvTargetStream_2:
                                isAdd = enableH264_2 == EnableT.On;
                                break;
                            case PrvTargetStreamT.PrvTargetStream_3:
                                isAdd = enableH264_3 == EnableT.On;
                                break;
                            case PrvTargetStreamT.PrvTargetStream_4:
                                isAdd = enableH264_4 == EnableT.On;
                                break;
                            // The combined 2_4 target needs streams 2 and 4 both on.
                            case PrvTargetStreamT.PrvTargetStream_2_4:
                                isAdd = enableH264_2 == EnableT.On && enableH264_4 == EnableT.On;
                                break;
                            // Any other target value is always listed.
                            default:
                                isAdd = true;
                                break;
                        }
                        if (isAdd)
                        {
                            dic.Add(cgiPrvgrdTargetStreamItem.Key, CommonFunc.GetLanguageStr(cgiPrvgrdTargetStreamItem.Value.LanId));
                        }
                    }
                    cBox.ItemsSource = dic;

                    // When the previous target is gone, index 0 selects the first remaining target
                    // and -1 clears the selection for an empty list. A surviving target keeps its
                    // place.
                    if (!dic.ContainsKey(oldValue))
                    {
                        cBox.SelectedIndex = dic.Any() ? 0 : -1;
                    }

                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }
        #endregion Private Method
    }
}

/*
 * A WPF element that edits one start or end time setting through five shared combo boxes: month,
 * week, day of week, hour and am/pm. CgiReq chooses which parameter set the boxes stand for.
 * Display fills each box from the camera's cached data and records the value it read. The month
 * value acts as the element's own value: GetDispValue and GetStringToCameraValue report it.
 * GetOtherCgiParam sends the other four boxes as separate parameters, and EqualsCheckMulti
 * compares those four against the values recorded during the last Display, so Display has to run
 * first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using MahApps.Metro.Controls;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{
    /// <summary>
    /// TimeComBoxElement.xaml 的交互逻辑
    /// </summary>
    public partial class TimeComBoxElement : ElementBase
    {
        /// <summary>
        /// Keyed by Start_month or End_month; each inner map ties that set's five requests to the
        /// same five ComboBox instances, so one control can show either set. If CgiReq matches
        /// neither key, Display fills nothing and the other methods return their empty defaults.
        /// </summary>
        private Dictionary<CgiReqT, Dictionary<CgiReqT, ComboBox>> ComboBoxDicByCgiReq { get; set; }
        
        /// <summary>
        /// 当前数据Dic
        /// </summary>
        private Dictionary<CgiReqT, int> m_CurrentValueByCameraDic { get; set; } = new Dictionary<CgiReqT, int>();

        public TimeComBoxElement()
        {
            InitializeComponent();
            // The base class reports errors and tips through these elements, so they are handed
            // over before any validation runs.
            ErrGrid = errMsgGrid;
            ErrText = txtError;
            TipMsg = tipMsg;
            
            this.errMsgGrid.SetValue(UIElement.VisibilityProperty, Visibility.Collapsed);
            this.txtError.SetValue(TextBlock.TextProperty, CommonFunc.GetLanguageStr(60534));
            this.ComboBoxDicByCgiReq = new Dictionary<CgiReqT, Dictionary<CgiReqT, ComboBox>>()
            {
                {
                    CgiReqT.Start_month, new Dictionary<CgiReqT, ComboBox>()
                    {
                        { CgiReqT.Start_month, comboBoxMonth },
                        { CgiReqT.Start_week, comboBoxWeek },
                        { CgiReqT.Start_dotw, comboBoxDotw },
                        { CgiReqT.Start_hour, comboBoxHour },
                        { CgiReqT.Start_ampm, comboBoxAmpm }
                    }
                },
                {
                    CgiReqT.End_month, new Dictionary<CgiReqT, ComboBox>()
                    {
                        { CgiReqT.End_month, comboBoxMonth },
                        { CgiReqT.End_week, comboBoxWeek },
                        { CgiReqT.End_dotw, comboBoxDotw },
                        { CgiReqT.End_hour, comboBoxHour },
                        { CgiReqT.End_ampm, comboBoxAmpm }
                    }
                }
            };
        }

        public override void Display(bool isLanguage, bool isItemSource, bool isContent)
        {
            // Start_month gets the first title string; every other CgiReq, End_month included,
            // gets the second.
            this.txtTitle.SetValue(TextBlock.TextProperty, CommonFunc.GetLanguageStr(CgiReq == CgiReqT.Start_month ? 61203 : 61231));

            if (ComboBoxDicByCgiReq != null && ComboBoxDicByCgiReq.ContainsKey(CgiReq))
            {
                var dic = ComboBoxDicByCgiReq[CgiReq];
                if (dic != null)
                {
                    // Cleared first because the loop below uses Add, which would throw on keys
                    // left over from an earlier Display.
                    m_CurrentValueByCameraDic.Clear();
                    foreach (var item in dic)
                    {
                        var _item = GetComboBoxItemsAndValueByCgiReq(item.Key);

                        // Item1 is the matching option key, or 0 when no option matched the camera
                        // value or the lookup failed.
                        m_CurrentValueByCameraDic.Add(item.Key, _item.Item1);
                        // 绑定Month跟当前cameraDataModel，显示时用
                        if (IsBindingCgiReq(item.Key))
                        {
                            // Only the month request sets ValueByCamera, which the month-based
                            // methods fall back on when the month box has no selection.
                            this.ValueByCamera = _item.Item1;
                        }

                        item.Value.SetValue(ItemsControl.ItemsSourceProperty, _item.Item2);
                        item.Value.SetValue(Selector.SelectedValueProperty, _item.Item1);
                    }
                }
            }

            this.txtToolTip.Text = this.GetHintLanguageStr(this.CgiParamModel);
            // Only the start element shows the tip; Hidden keeps its layout space, unlike
            // Collapsed.
            this.TipVisibility = this.CgiReq == CgiReqT.Start_month ? Visibility.Visible :  Visibility.Hidden;
        }

        /// <summary>
        /// 获取当前显示值作为返回值
        /// </summary>
        /// <returns></returns>
        public override object GetDispValue()
        {
            // Uses the month box selection. With no selection the camera's month value is returned.
            return this.comboBoxMonth.SelectedValue ?? this.ValueByCamera;
        }

        /// <summary>
        /// Returns true when every non-month box still holds its recorded value, and false at the
        /// first difference. A null selection counts as a difference. Month is skipped, and so is
        /// any request Display did not record. If the map has no entry for CgiReq, the result is
        /// true.
        /// </summary>
        public override bool EqualsCheckMulti()
        {
            var isCheck = true;
            if (ComboBoxDicByCgiReq != null && ComboBoxDicByCgiReq.ContainsKey(CgiReq))
            {
                var dic = ComboBoxDicByCgiReq[CgiReq];
                if (dic != null)
                {
                    foreach (var item in dic)
                    {
                        // 如果是绑定Month时候 或者dictionary里面没有数据，说明在第一步已经获取则跳过
                        if (!IsBindingCgiReq(item.Key) && m_CurrentValueByCameraDic.ContainsKey(item.Key))
                        {
                            isCheck = item.Value.SelectedValue != null && item.Value.SelectedValue.Equals(m_CurrentValueByCameraDic[item.Key]);
                            if (!isCheck)
                            {
                                break;
                            }
                        }
                    }
                }
            }

            return isCheck;
        }

        public override string GetStringToCameraValue(bool isReset)
        {
            // Only the month box is converted here; the other four boxes go out through
            // GetOtherCgiParam.
            return GetStringToCameraValueByComboBox(this.CgiReq, comboBoxMonth);
        }

        private string GetStringToCameraValueByComboBox(CgiReqT cgiReq, ComboBox cbx)
        {
            // With nothing selected, the month value recorded from the camera is sent instead.
            object selectedValue = cbx.SelectedValue ?? this.ValueByCamera;

            var dic = CommonResource.GetEnumAttributesByCgiReq(cgiReq);

            // An int key found in the enum attributes is replaced by that attribute's Value
            // string; otherwise the raw value's ToString is sent. For example, a numeric-range key
            // of 5 is sent as "5".
            if (selectedValue is int && dic.ContainsKey((int)selectedValue))
            {
                selectedValue = dic[(int)selectedValue].Value;
            }

            return selectedValue.ToString();
        }

        /// <summary>
        /// 获取其他CgiParam参数
        /// </summary>
        /// <returns></returns>
        public override List<CgiParamModel> GetOtherCgiParam()
        {
            List<CgiParamModel> list = null;
            try
            {
                // Returns an empty list when CgiReq has no entry in the map. If an exception
                // occurs, the models already added are still returned.
                list = new List<CgiParamModel>();
                if (ComboBoxDicByCgiReq != null && ComboBoxDicByCgiReq.ContainsKey(CgiReq))
                {
                    var dic = ComboBoxDicByCgiReq[CgiReq];
                    if (dic != null)
                    {
                        foreach (var item in dic)
                        {
                            CgiReqT cgiReq = item.Key;
                            ComboBox comboBox = item.Value;

                            // 绑定Month时候不需要获取
                            if (!IsBindingCgiReq(cgiReq))
                            {
                                // The model is added to the list even when nothing is selected;
                                // only its SetValue is conditional.
                                CgiParamModel model = CgiParamMgr.GetCgiParamModelByIndex(item.Key);
                                if (comboBox.SelectedValue is int)
                                {
                                    var selectedValue = (int)comboBox.SelectedValue;
                                    // 先使用选中值本身
                                    var value = selectedValue.ToString();
                                    // 如果不能找到，那么尝试从各个枚举获取flag
                                    if (CommonResource.CgiReqEnumSource.ContainsKey(cgiReq) && CommonResource.CgiReqEnumSource[cgiReq].ContainsKey(selectedValue))
                                    {
                                        // Maps the combo key back to the value string the camera
                                        // uses, the reverse of the lookup in
                                        // GetComboBoxItemsAndValueByCgiReq.
                                        value = CommonResource.CgiReqEnumSource[cgiReq][(int)comboBox.SelectedValue].Value;
                                    }

                                    // 未跳转页面或值发生变化时设置SetValue
                                    if (!this.IsGotoPage || !selectedValue.Equals(m_CurrentValueByCameraDic[item.Key]))
                                    {
                                        // When IsGotoPage is false, SetValue is always written.
                                        // When it is true, SetValue is written only if the
                                        // selection differs from the value recorded at Display.
                                        model.SetValue = value;
                                    }
                                }
                                list.Add(model);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }

            return list;
        }

        private bool IsBindingCgiReq(CgiReqT cgiReq)
        {
            // The month requests carry the element's main value, so several methods treat them
            // separately from the other four boxes.
            return cgiReq == CgiReqT.Start_month || cgiReq == CgiReqT.End_month;
        }

        /// <summary>
        /// Builds one box's options, keyed by int with display text, plus the key matching the
        /// camera's current value. Enum-backed requests come from CgiReqEnumSource; other requests
        /// use the model's Min..Max range.
        /// </summary>
        private Tuple<int, Dictionary<int, string>> GetComboBoxItemsAndValueByCgiReq(CgiReqT cgiReq)
        {
            Dictionary<int, string> itemsSource = null;
            int selectedValue = 0;

            try
            {
                // The raw value string is read from the camera cache for this MAC address.
                var sValue = CameraInfo.Instance.GetCameraDataByIndex(MacAddress, cgiReq);
                
                // 获取CgiModel
                var cgiParamModel = CgiParamMgr.GetCgiParamModelByIndex(cgiReq);

                itemsSource = new Dictionary<int, string>();
                if (CommonResource.CgiReqEnumSource.ContainsKey(cgiReq))
                {
                    // 通过枚举实现
                    foreach (var item in CommonResource.CgiReqEnumSource[cgiReq])
                    {
                        var key = item.Key;
                        var val = item.Value;

                        // A null CapabilityParam allows every enum option; otherwise only values
                        // it lists are offered. The selection check below ignores this filter, so
                        // the selected key can name an option that is not listed.
                        if (cgiParamModel.CapabilityParam == null || cgiParamModel.CapabilityParam.Contains(val.Value))
                        {
                            itemsSource.Add(key, CommonFunc.GetLanguageStr(val.LanId));
                        }

                        // The selection is matched on the raw value string; if several options
                        // match, the last one wins.
                        if (item.Value.Value == sValue)
                        {
                            selectedValue = item.Key;
                        }
                    }
                }
                else
                {
                    // 通过最小值到最大值的范围生成
                    selectedValue = sValue.ToTypeDef(0);
                    // The range includes both ends, and each number is its own display text. For
                    // example, Min 1 and Max 3 give keys 1, 2 and 3. If either bound is null, the
                    // list stays empty.
                    if (cgiParamModel.Min != null)
                    {
                        if (cgiParamModel.Max != null) 
                        {
                            for (int i = cgiParamModel.Min.Value; i <= cgiParamModel.Max.Value; i++)
                            {
                                itemsSource.Add(i, i.ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // After a failure, whatever options and selected key were gathered before it are
                // still returned.
                LogHelper.WriteLog(ex, "");
            }

            return new Tuple<int, Dictionary<int, string>>(selectedValue, itemsSource);
        }

        public override FrameworkElement GetFocusElement()
        {
            // Focus goes to the month box, the same box the element's value is read from.
            return comboBoxMonth;
        }

        private void ElementBase_Loaded(object sender, RoutedEventArgs e)
        {
            // The tooltip text follows the element's font.
            this.txtToolTip.FontFamily = this.FontFamily;
        }
    }
}

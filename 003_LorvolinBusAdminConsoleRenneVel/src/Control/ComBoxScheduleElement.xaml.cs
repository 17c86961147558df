/*
 * Binds a three-choice schedule combo box to a camera setting. The value read from the camera
 * becomes SelectedIndex, which is pushed into the combo box. A user's choice flows back into
 * SelectedIndex, recolours the card and runs SelectionChangedCommand. When the choice is written
 * back, the index is sent either as a plain number or as the attribute value of the matching
 * ExtDayT member, and GetAdamUseFlag decides which; IsActionSchedule360Degree asks the same flag
 * before range-checking the value.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{
    /// <summary>
    /// ComBoxScheduleElement.xaml の相互作用ロジック
    /// </summary>
    public partial class ComBoxScheduleElement : ElementBase
    {
        #region --- CTOR ---

        public ComBoxScheduleElement()
        {
            InitializeComponent();
            this.TipMsg = null;
            cmb_Item1.Content = CommonFunc.GetLanguageStr(81238);
            cmb_Item2.Content = CommonFunc.GetLanguageStr(81239);
        }

        private void ElementBase_Loaded(object sender, RoutedEventArgs e)
        {
            // Applies a SelectedIndex set before the control loaded and colours the card to match,
            // because the property callback only moves the combo box and never touches the
            // background.
            this.cmb.SelectedIndex = this.SelectedIndex;
            SetBackground(this.SelectedIndex);
        }
        #endregion

        #region --- Dependency properties ---

        public static readonly DependencyProperty SelectedIndexProperty = DependencyProperty.Register(
            "SelectedIndex",
            typeof (int),
            typeof (ComBoxScheduleElement),
            new PropertyMetadata(0, SetSelectedIndex));

        public int SelectedIndex
        {
            get { return (int)GetValue(SelectedIndexProperty); }
            set { SetValue(SelectedIndexProperty, value); }
        }

        private static void SetSelectedIndex(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ComBoxScheduleElement target = (ComBoxScheduleElement)d;

            // The comparison skips the write when the change came from cmb_SelectionChanged, where
            // the combo box already holds this index.
            if (target.SelectedIndex != target.cmb.SelectedIndex)
            {
                target.cmb.SelectedIndex = target.SelectedIndex;
            }
        }

        public static readonly DependencyProperty SelectionChangedCommandProperty = DependencyProperty.Register(
            "SelectionChangedCommand",
            typeof (ICommand),
            typeof (ComBoxScheduleElement),
            new PropertyMetadata(null));

        public ICommand SelectionChangedCommand
        {
            get { return (ICommand)this.GetValue(SelectionChangedCommandProperty); }
            set { this.SetValue(SelectionChangedCommandProperty, value); }
        }

        #endregion

        #region --- Method ---

        public override void Display(bool isLanguage, bool isItemSource, bool isContent)
        {
            // Nothing is read when no CGI request is assigned to this element; the three flags are
            // not used here.
            if (this.CgiReq != CgiReqT.None)
            {
                ComBoxScheduleElementDisplayProcess();
            }
        }

        private void ComBoxScheduleElementDisplayProcess()
        {
            ValueByCamera = this.GetCameraSettingValue(CgiReq).ToString();
            int outValue;

            // Text that is not an integer falls back to 0, the first item, so a value of "abc"
            // selects index 0.
            if (!int.TryParse((string)ValueByCamera, out outValue))
            {
                outValue = 0;
            }

            // Only 0, 1 and 2 are item indexes; a value such as 5 or -1 is ignored and the
            // previous selection stays.
            if (outValue > -1 && outValue < 3)
            {
                SelectedIndex = outValue;
            }
        }

        private void cmb_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var box = (ComboBox)sender;
            // SelectedIndex is updated before the background and the command, so both see the new
            // choice.
            SelectedIndex = box.SelectedIndex;
            SetBackground(SelectedIndex);

            if (SelectionChangedCommand != null)
            {
                // The command receives the new index as its parameter.
                SelectionChangedCommand.Execute(box.SelectedIndex);
            }
        }

        /// <summary>
        /// Get Disp Value
        /// </summary>
        /// <returns></returns>
        public override object GetDispValue()
        {
            return (this.cmb.SelectedIndex);
        }
        /// <summary>
        /// Get String to camera value
        /// </summary>
        /// <param name="isReset">Is Reset</param>
        /// <returns>value</returns>
        public override string GetStringToCameraValue(bool isReset)
        {
            string value;

            // With the flag set, the raw index is sent, so index 2 becomes "2". Otherwise the
            // index is cast to ExtDayT and the Value of that member's attribute is sent.
            if (GetAdamUseFlag())
            {
                value = this.cmb.SelectedIndex.ToString();
            }
            else
            {
                value = CommonResource.GetEnumAttributeByField((ExtDayT)this.cmb.SelectedIndex).Value;
            }

            return value;
        }

        public override bool IsActionSchedule360Degree()
        {
            if (GetAdamUseFlag())
            {
                //Check the value range of display when changed
                var ret = GetStringToCameraValue(false).ToTypeDef<int>(0);
                // The value is converted to int with 0 passed as the fallback, and the check
                // passes only for 0 through 2.
                return (0 > ret || ret > 2) ? false : true;
            }
            else
            {
                return base.IsSpecialCheck();
            }
        }

        private bool GetAdamUseFlag()
        {
            bool useAdam = false;
            // When the Tag is set it must hold a FunctionIDT and picks the per-function check;
            // without a Tag the camera-wide 360-degree check decides.
            if (this.Tag != null)
            {
                FunctionIDT id = (FunctionIDT)this.Tag;
                useAdam = CameraInfoModelMgr.Instance.GetCameraModelInfo().IsActionScheduleAdam(id);
            }
            else
            {
                useAdam = CameraInfoModelMgr.Instance.GetCameraModelInfo().IsAI360DegreeCamera();
            }

            return useAdam;
        }

        private void SetBackground(int selectIndex)
        {
            switch (selectIndex)
            {
                case 0: this.mainCard.Background = (Brush)Application.Current.Resources["ActionScheduleTable1Color"]; break;
                case 1: this.mainCard.Background = (Brush)Application.Current.Resources["ActionScheduleTable2Color"]; break;
                case 2: this.mainCard.Background = (Brush)Application.Current.Resources["ActionScheduleOffColor"]; break;
                // Any index outside 0 to 2, such as -1 when nothing is selected, shows the first
                // table's colour.
                default: this.mainCard.Background = (Brush)Application.Current.Resources["ActionScheduleTable1Color"];break;
            }
        }
        #endregion
    }
}

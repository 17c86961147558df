/*
 * Turns mouse input on a pan/tilt pad into a pair of pan and tilt values and passes them to bound
 * commands. Clicking a tagged Border picks a fixed direction whose values come from attributes on
 * ExZoomPanTiltValueT, then runs CommonClickCommand. Pressing on RectCanvas maps the pointer
 * position through Pan_Tbl and Tilt_Tbl and runs ClickAndLongPressCommand. While IsLongPressStatus
 * is true, mouse moves keep updating the values, and releasing the button runs
 * MouseUpEventCommand. Every command receives ExZoomFocusPanAndTilt as its parameter, so its
 * handler reads the direction from PanValue and TiltValue, which are set before the command runs.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{
    public partial class JoystickControl : UserControl
    {
        /// <summary>
        /// Pan方向映射值常量
        /// </summary>
        private readonly int[] Pan_Tbl = new int[]
                { -14,-14,-12,-12,-10,-10,-9,-9,-8,-8,-6,-6,-3,-3,0,0,0,0,0,3,3,6,6,8,8,9,9,10,10,12,12,14,14};

        /// <summary>
        /// Tilt方向映射值常量
        /// </summary>
        private readonly int[] Tilt_Tbl = new int[]
                { -14,-14,-12,-12,-10,-10,-9,-9,-8,-8,-6,-6,-3,-3,-3,0,0,0,3,3,3,6,6,8,8,9,9,10,10,12,12,14,14};

        /// <summary>
        /// Defaults to int.MaxValue, so until the first press assigns a table or attribute value
        /// the property holds a number that appears in neither table.
        /// </summary>
        public static readonly DependencyProperty PanValueProperty =
       DependencyProperty.Register("PanValue", typeof(int), typeof(JoystickControl), new PropertyMetadata(int.MaxValue));

        /// <summary>
        /// 云台左右值
        /// </summary>
        public int PanValue
        {
            get { return (int)GetValue(PanValueProperty); }
            set { SetValue(PanValueProperty, value); }
        }
        public static readonly DependencyProperty TiltValueProperty =
                  DependencyProperty.Register("TiltValue", typeof(int), typeof(JoystickControl), new PropertyMetadata(int.MaxValue));

        /// <summary>
        /// 云台上下值
        /// </summary>
        public int TiltValue
        {
            get { return (int)GetValue(TiltValueProperty); }
            set { SetValue(TiltValueProperty, value); }
        }

        /// <summary>
        /// Set from outside the control; while it is true, RectCanvas_MouseMove keeps rewriting
        /// PanValue and TiltValue from the pointer position without running any command.
        /// </summary>
        public static readonly DependencyProperty IsLongPressStatusProperty =
                DependencyProperty.Register("IsLongPressStatus", typeof(bool), typeof(JoystickControl), new PropertyMetadata(false));
        /// <summary>
        /// Is That long press status
        /// </summary>
        public bool IsLongPressStatus
        {
            get { return (bool)GetValue(IsLongPressStatusProperty); }
            set { SetValue(IsLongPressStatusProperty, value); }
        }

        /// <summary>
        /// Run by ButtonMouseDown after a direction button has set the values; when it is null a
        /// button press only updates the values.
        /// </summary>
        public static readonly DependencyProperty CommonClickCommandProperty =
                      DependencyProperty.Register("CommonClickCommand", typeof(DelegateCommand), typeof(JoystickControl)
                          , new PropertyMetadata(null));

        /// <summary>
        /// 通用的点击事件
        /// </summary>
        public DelegateCommand CommonClickCommand
        {
            get { return (DelegateCommand)GetValue(CommonClickCommandProperty); }
            set { SetValue(CommonClickCommandProperty, value); }
        }


        /// <summary>
        /// Run on a left press inside RectCanvas; when it is null the press is ignored entirely,
        /// including the value update.
        /// </summary>
        public static readonly DependencyProperty ClickAndLongPressCommandProperty =
                   DependencyProperty.Register("ClickAndLongPressCommand", typeof(DelegateCommand), typeof(JoystickControl)
                       , new PropertyMetadata(null));

        /// <summary>
        /// 长按处理的事件
        /// </summary>
        public DelegateCommand ClickAndLongPressCommand
        {
            get { return (DelegateCommand)GetValue(ClickAndLongPressCommandProperty); }
            set { SetValue(ClickAndLongPressCommandProperty, value); }
        }

        /// <summary>
        /// Run when the left button is released over RectCanvas, with the same parameter as the
        /// press commands.
        /// </summary>
        public static readonly DependencyProperty MouseUpEventCommandProperty =
                 DependencyProperty.Register("MouseUpEventCommand", typeof(DelegateCommand), typeof(JoystickControl)
                     , new PropertyMetadata(null));

        /// <summary>
        /// 鼠标释放事件
        /// </summary>
        public DelegateCommand MouseUpEventCommand
        {
            get { return (DelegateCommand)GetValue(MouseUpEventCommandProperty); }
            set { SetValue(MouseUpEventCommandProperty, value); }
        }


        /// <summary>
        /// 移动值的属性对应的描述字典信息
        /// </summary>
        static Dictionary<ExZoomPanTiltValueT, ExZoomPanTiltValueAttribute> m_PanTiltValueAttributeDic = null;

        /// <summary>
        /// 移动值的属性对应的描述字典信息
        /// </summary>
        public static Dictionary<ExZoomPanTiltValueT, ExZoomPanTiltValueAttribute> PanTiltValueAttributeDic
        {
            get
            {
                // Built on the first read and then kept in the static field, so all instances
                // share one dictionary of per-direction attributes.
                if (m_PanTiltValueAttributeDic == null)
                {
                    m_PanTiltValueAttributeDic = DescriptionHelper.GetEnumFiledDescription<ExZoomPanTiltValueT, ExZoomPanTiltValueAttribute>();
                }
                return m_PanTiltValueAttributeDic;
            }
        }


        public JoystickControl()
        {
            InitializeComponent();
        }


        /// <summary>
        /// 公用的按钮的点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonMouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // The Border's Tag string names the direction, with Center passed as the fallback;
                // a sender that is not a Border gives null here and the resulting exception is
                // caught and logged below.
                ExZoomPanTiltValueT type = ((string)(sender as Border).Tag).ToEnumDef<ExZoomPanTiltValueT>(ExZoomPanTiltValueT.Center);

                SetPanValueAndTiltValueByType(type);

                if (CommonClickCommand != null)
                CommonClickCommand.Execute(ZoomFocusProcessTypeT.ExZoomFocusPanAndTilt);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        private void RectCanvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (ClickAndLongPressCommand != null)
            {
                // Values are written before Execute so the command sees the pressed position
                // rather than the previous one.
                SetPanValueAndTiltValueByEvent(e);

                ClickAndLongPressCommand.Execute(ZoomFocusProcessTypeT.ExZoomFocusPanAndTilt);
            }
        }

        /// <summary>
        /// 给tilt和pan赋值
        /// </summary>
        /// <param name="e"></param>
        private void SetPanValueAndTiltValueByEvent(MouseEventArgs e)
        {
            // Both axes are scaled from the canvas size to the 0..32 index range of the 33-entry
            // tables, and Convert.ToInt16 rounds halves to even; a press at the horizontal middle
            // maps to 16, and Pan_Tbl[16] is 0. Neighbouring indexes share values, so small
            // movements often leave the result unchanged.
            Point p = e.GetPosition(RectCanvas);
            //得到x轴的映射值和数组所对应的下标
            short xIndex = Convert.ToInt16(p.X.Map(0, RectCanvas.ActualWidth, 0, this.Pan_Tbl.Length - 1));
            //得到y轴的映射值和数组所对应的下标
            short YIndex = Convert.ToInt16(p.Y.Map(0, RectCanvas.ActualHeight, 0, this.Tilt_Tbl.Length - 1));

            this.PanValue = this.Pan_Tbl[xIndex];
            this.TiltValue = this.Tilt_Tbl[YIndex];
        }

        /// <summary>
        /// 通过方位种类给pan和tilt进行赋值
        /// </summary>
        /// <param name="type"></param>
        private void SetPanValueAndTiltValueByType(ExZoomPanTiltValueT type)
        {
            // A type with no attribute entry leaves PanValue and TiltValue unchanged, so the
            // command then runs with the previous values.
            if (PanTiltValueAttributeDic.ContainsKey(type))
            {
                ExZoomPanTiltValueAttribute attribute = PanTiltValueAttributeDic[type];

                this.PanValue = attribute.PanValue;
                this.TiltValue = attribute.TiltValue;
            }
        }

        private void RectCanvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (MouseUpEventCommand != null)
                MouseUpEventCommand.Execute(ZoomFocusProcessTypeT.ExZoomFocusPanAndTilt);
        }

        private void RectCanvas_MouseMove(object sender, MouseEventArgs e)
        {
            // Only the values change on a move; no command runs, so the consumer must read
            // PanValue and TiltValue itself while the press lasts.
            if (IsLongPressStatus)
            {
                SetPanValueAndTiltValueByEvent(e);
            }
        }
    }
}

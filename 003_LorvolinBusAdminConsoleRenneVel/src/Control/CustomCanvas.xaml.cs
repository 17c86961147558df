/*
 * Draws ZoomOrFocusBorder, declared in the XAML part of the class, as a rectangle showing the zoom
 * or focus extent inside a ControlWidth by ControlHeight area. Each of the five double dependency
 * properties has a change callback that calls DrawZoomOrFocusRect, which reads all five current
 * values, so the result depends only on the final values and not on the order they are set in. The
 * border is yellow when PanValue exceeds MiddleValue and red otherwise. It fills the whole area
 * while PanValue is at most SetMiddleValue, and above that it shrinks to a centred rectangle
 * scaled by their ratio.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{
    /// <summary>
    ///     CustomCanvas.xaml 的交互逻辑
    /// </summary>
    public partial class CustomCanvas : Canvas
    {
        public CustomCanvas()
        {
            // Creates ZoomOrFocusBorder, which every drawing method writes to.
            InitializeComponent();
        }

        /// <summary>
        ///     zoomOrFocus和zoomValue的中间值
        /// </summary>
        public static readonly DependencyProperty MiddleValueProperty =
            DependencyProperty.Register("MiddleValue", typeof(double), typeof(CustomCanvas), new PropertyMetadata(0d, PanValuePropertyCallBack));

        public double MiddleValue
        {
            get => (double) GetValue(MiddleValueProperty);
            set => SetValue(MiddleValueProperty, value);
        }

        /// <summary>
        ///     SetZoomOrFocus的数值表达对应的十进制值
        /// </summary>
        public static readonly DependencyProperty SetMiddleValueProperty =
            DependencyProperty.Register("SetMiddleValue", typeof(double), typeof(CustomCanvas), new PropertyMetadata(0d, PanValuePropertyCallBack));

        public double SetMiddleValue
        {
            get => (double) GetValue(SetMiddleValueProperty);
            set => SetValue(SetMiddleValueProperty, value);
        }

        /// <summary>
        ///     当前PanValue的值
        /// </summary>
        public static readonly DependencyProperty PanValueProperty =
            DependencyProperty.Register("PanValue", typeof(double), typeof(CustomCanvas),
                new PropertyMetadata(3.1, PanValuePropertyCallBack));

        /// <summary>
        /// Defaults differ (3.1 here, 0 for the others), and default values raise no change
        /// callback, so no redraw happens until a property is actually set.
        /// </summary>
        public double PanValue
        {
            get => (double) GetValue(PanValueProperty);
            set => SetValue(PanValueProperty, value);
        }

        private static void PanValuePropertyCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Pan, middle, width and height changes all redraw, so the frame stays in sync with
            // whichever changes last.
            DrawZoomOrFocusRect(d as CustomCanvas);
        }

        /// <summary>
        ///     绘制不同颜色的矩形区域
        /// </summary>
        /// <param name="canvas"></param>
        private static void DrawZoomOrFocusRect(CustomCanvas canvas)
        {
            // Strict comparison: a PanValue equal to MiddleValue gives red. A new brush is created
            // on every redraw.
            var borderBrush = canvas.PanValue > canvas.MiddleValue
                ? new SolidColorBrush(Colors.Yellow)
                : new SolidColorBrush(Colors.Red);
            // While PanValue has not passed SetMiddleValue, the border covers the whole control at
            // offset 0,0.
            if (canvas.PanValue <= canvas.SetMiddleValue)
            {
                DrawAllArea(canvas, borderBrush);
                return;
            }

            //换算比例值
            var zoomValue = Math.Floor(canvas.PanValue / canvas.SetMiddleValue * 100) / 100;
            // The ratio is truncated, not rounded, to two decimals. PanValue 10 and SetMiddleValue
            // 3 give 3.333, then 3.33; a 640 by 480 control then gives width floor(192.19) = 192,
            // height floor(144.14) = 144, left 224 and top 168. With SetMiddleValue 0 and a
            // positive PanValue, the ratio is infinite and the size becomes 0.
            double width = 0;
            double height = 0;
            //算出矩形宽高
            if (zoomValue >= 1)
            {
                // A ratio of 1 or more shrinks the rectangle by dividing; the else branch
                // multiplies for ratios below 1.
                width = Math.Floor(canvas.ControlWidth / zoomValue);
                height = Math.Floor(canvas.ControlHeight / zoomValue);
            }
            else
            {
                width = Math.Floor(canvas.ControlWidth * zoomValue);
                height = Math.Floor(canvas.ControlHeight * zoomValue);
            }

            // Centres the rectangle; an odd leftover, such as 641 - 192 = 449, gives a half-pixel
            // offset of 224.5.
            var left = (canvas.ControlWidth - width) / 2;
            var top = (canvas.ControlHeight - height) / 2;
            canvas.ZoomOrFocusBorder.BorderBrush = borderBrush;
            canvas.ZoomOrFocusBorder.Width = width;
            canvas.ZoomOrFocusBorder.Height = height;
            Canvas.SetLeft(canvas.ZoomOrFocusBorder, left);
            Canvas.SetTop(canvas.ZoomOrFocusBorder, top);
        }

        /// <summary>
        ///     定义控件像素宽度
        /// </summary>
        public static readonly DependencyProperty ControlWidthProperty =
            DependencyProperty.Register("ControlWidth", typeof(double), typeof(CustomCanvas),
                new PropertyMetadata(0d, ControlWidthPropertyCallBack));

        public double ControlWidth
        {
            get => (double) GetValue(ControlWidthProperty);
            set => SetValue(ControlWidthProperty, value);
        }

        /// <summary>
        /// Width and height changes redraw too, so resizing keeps the rectangle centred and scaled.
        /// </summary>
        private static void ControlWidthPropertyCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DrawZoomOrFocusRect(d as CustomCanvas);
        }

        /// <summary>
        ///     定义控件像素高度
        /// </summary>
        public static readonly DependencyProperty ControlHeightProperty =
            DependencyProperty.Register("ControlHeight", typeof(double), typeof(CustomCanvas),
                new PropertyMetadata(0d, ControlHeightPropertyCallBack));

        public double ControlHeight
        {
            get => (double) GetValue(ControlHeightProperty);
            set => SetValue(ControlHeightProperty, value);
        }

        private static void ControlHeightPropertyCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DrawZoomOrFocusRect(d as CustomCanvas);
        }

        /// <summary>
        ///     绘制Border占满整个Canvas区域
        /// </summary>
        /// <param name="canvas"></param>
        /// <param name="color"></param>
        private static void DrawAllArea(CustomCanvas canvas, SolidColorBrush color)
        {
            // Position is reset to 0,0 as well as size, since an earlier shrunk draw leaves the
            // border offset.
            canvas.ZoomOrFocusBorder.Width = canvas.ControlWidth;
            canvas.ZoomOrFocusBorder.Height = canvas.ControlHeight;
            Canvas.SetLeft(canvas.ZoomOrFocusBorder, 0);
            Canvas.SetTop(canvas.ZoomOrFocusBorder, 0);
            canvas.ZoomOrFocusBorder.BorderBrush = color;
        }
    }
}

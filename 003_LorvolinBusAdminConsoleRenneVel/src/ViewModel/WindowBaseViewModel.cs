/*
 * Supplies window views with a font family, six font sizes, two padding thicknesses, an icon
 * margin and a button size for data binding. Each constructor calls MakeFont, which reads them all
 * once from AcCommon.SharedInstance. The thicknesses and button size are scaled by
 * CommonFunc.CalculationWidthScalingRatio, and the font sizes are copied as they are. The setters
 * are private, so MakeFont is the only writer, and each write raises OnPropertyChanged so bound
 * views update.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    /// <summary>
    /// Window Description
    /// </summary>
    public class WindowBaseViewModel : BaseViewModel
    {
        /// <summary>
        /// Font
        /// </summary>
        private FontFamily fontName;

        /// <summary>
        /// Built from the shared standard face name; changed only by MakeFont.
        /// </summary>
        public FontFamily FontName
        {
            get { return fontName; }
            private set
            {
                this.fontName = value;
                this.OnPropertyChanged("FontName");
            }
        }

        /// <summary>
        /// Size
        /// </summary>
        private double fontSize14px;
        /// <summary>
        /// Copied straight from the shared settings with no width scaling, unlike the thickness and
        /// button values.
        /// </summary>
        public double FontSize14px
        {
            get { return fontSize14px; }
            private set
            {
                this.fontSize14px = value;
                this.OnPropertyChanged("FontSize14px");
            }
        }
        /// <summary>
        /// Size
        /// </summary>
        private double fontSize12px;
        public double FontSize12px
        {
            get { return fontSize12px; }
            private set
            {
                this.fontSize12px = value;
                this.OnPropertyChanged("FontSize12px");
            }
        }
        /// <summary>
        /// Size
        /// </summary>
        private double fontSize13px;
        public double FontSize13px
        {
            get { return fontSize13px; }
            private set
            {
                this.fontSize13px = value;
                this.OnPropertyChanged("FontSize13px");
            }
        }
        /// <summary>
        /// Size
        /// </summary>
        private double fontSize16px;
        public double FontSize16px
        {
            get { return fontSize16px; }
            private set
            {
                this.fontSize16px = value;
                this.OnPropertyChanged("FontSize16px");
            }
        }
        /// <summary>
        /// Size
        /// </summary>
        private double fontSize18px;
        public double FontSize18px
        {
            get { return fontSize18px; }
            private set
            {
                this.fontSize18px = value;
                this.OnPropertyChanged("FontSize18px");
            }
        }
        /// <summary>
        /// Size
        /// </summary>
        private double fontSize20px;
        public double FontSize20px
        {
            get { return fontSize20px; }
            private set
            {
                this.fontSize20px = value;
                this.OnPropertyChanged("FontSize20px");
            }
        }

        private double reSetButtonSize;
        /// <summary>
        /// Settings page[default set]Button size
        /// </summary>
        public double ReSetButtonSize
        {
            // Set to 30 times the width scaling ratio, so it grows with the window scale.
            get { return reSetButtonSize; }
            private set
            {
                this.reSetButtonSize = value;
                this.OnPropertyChanged("ReSetButtonSize");
            }
        }
        /// <summary>
        /// Thickness 10px
        /// </summary>
        private Thickness padding10px;
        /// <summary>
        /// A uniform thickness, the same value on all four sides.
        /// </summary>
        public Thickness Padding10px
        {
            get { return padding10px; }
            private set
            {
                this.padding10px = value;
                this.OnPropertyChanged("Padding10px");
            }
        }

        /// <summary>
        /// Thickness 5px
        /// </summary>
        private Thickness padding5px;
        public Thickness Padding5px
        {
            get { return padding5px; }
            private set
            {
                this.padding5px = value;
                this.OnPropertyChanged("Padding5px");
            }
        }

        /// <summary>
        /// Thickness 5px
        /// </summary>
        private Thickness iconMarge5px;
        /// <summary>
        /// Holds the same fivePx value as Padding5px, computed once in MakeFont.
        /// </summary>
        public Thickness IconMarge5px
        {
            get { return iconMarge5px; }
            private set
            {
                this.iconMarge5px = value;
                this.OnPropertyChanged("IconMarge5px");
            }
        }

        /// <summary>
        /// Every constructor ends in MakeFont, so all bound values are set before a view reads
        /// them.
        /// </summary>
        public WindowBaseViewModel() : base()
        {
            //Set Font
            this.MakeFont();
        }

        public WindowBaseViewModel(EnlargeThumbnailViewModel enlargeThumbnailViewModel, Action<string, bool> setUpdateInfo)
            : base(enlargeThumbnailViewModel, setUpdateInfo)
        {
            //Set Font
            this.MakeFont();
        }

        public WindowBaseViewModel(EnlargeThumbnailViewModel vm)
            : base(vm)
        {
            this.MakeFont();
        }

        /// <summary>
        /// Empty override: this view model sets up no page commands.
        /// </summary>
        public override void InitCommandByPage()
        {
        }

        /// <summary>
        /// Empty override: no page data is loaded from the camera.
        /// </summary>
        public override void InitInfoByCameraData(string mac)
        {
        }

        /// <summary>
        /// Make Font
        /// </summary>
        private void MakeFont()
        {
            //Set font
            FontName = new FontFamily(AcCommon.SharedInstance.StdFontFaceName);

            //Set size
            FontSize14px = AcCommon.SharedInstance.FontSize14px;
            FontSize12px = AcCommon.SharedInstance.FontSize12px;
            FontSize20px = AcCommon.SharedInstance.FontSize20px;
            FontSize13px = AcCommon.SharedInstance.FontSize13px;
            FontSize16px = AcCommon.SharedInstance.FontSize16px;
            FontSize18px = AcCommon.SharedInstance.FontSize18px;

            //Set Padding
            double tenPx = 10 * RenneVel.Common.CommonFunc.CalculationWidthScalingRatio();
            // With a scaling ratio of 1.5, tenPx is 15, giving 15 on each side.
            Padding10px = new Thickness(tenPx);

            //Set Padding
            double fivePx = 5 * RenneVel.Common.CommonFunc.CalculationWidthScalingRatio();
            // With a ratio of 1.5, fivePx is 7.5; the same value is reused for the icon margin
            // below.
            Padding5px = new Thickness(fivePx);

            //Set IconMarge
            IconMarge5px = new Thickness(fivePx);

            //Setting page[return]Button size
            ReSetButtonSize = 30 * RenneVel.Common.CommonFunc.CalculationWidthScalingRatio();
        }
    }
}

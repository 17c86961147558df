using System.Windows;
using System.Windows.Controls;

namespace Lorvolin.Bus.AdminConsole.RenneVel.View
{
    /// <summary>
    /// SettingPage_MotionDetectionArea.xaml の相互作用ロジック
    /// </summary>
    public partial class SettingPage_MotionDetectionArea : Page
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SettingPage_MotionDetectionArea()
        {
            // No view model is attached here, so the motion detection area bindings stay empty
            // until one is set.
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="vm">ViewModel's reference</param>
        public SettingPage_MotionDetectionArea(object vm)
        {
            // Load the XAML first so the detection area controls exist before the DataContext they
            // bind to is set.
            InitializeComponent();
            // Since the type is object, a mismatched view model never throws here and only leaves
            // the bindings empty.
            this.DataContext = vm;
        }
    }
}

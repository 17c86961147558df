/*
 * Lets the user drag the InImage marker inside LineCountInImageCanvas and turns its final position
 * into an angle for the view model. A left press records the marker margin and pointer position
 * and captures the mouse. Each move shifts the margin by the pointer's travel, but only while the
 * marker stays inside the canvas. Release computes the angle toward the canvas centre and passes
 * it to SetDrawLineDirection. These handlers share the four drag fields, and unloading returns the
 * marker to the top-left.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandView
{

    /// <summary>
    /// Interaction logic for SettingPage_AI_LineCount.xaml
    /// </summary>
    public partial class SettingPage_AI_LineCount
    {
        private Point downPos; //拖拽物件時的滑鼠位置
        private Point downImagePos; //拖拽物件時物件的位置
        private Thickness dPosition; //觸發時，此物件的left, top位置
        private bool isDown; //一個紀錄是否為拖拽狀態的標籤

        public SettingPage_AI_LineCount()
        {
            InitializeComponent();
        }

        public SettingPage_AI_LineCount(object vm)
        {
            InitializeComponent();
            DataContext = vm;
            // The stepper parts get the view model set directly, in addition to the page
            // DataContext.
            m_stepper.DataContext = vm;
            stepper1_header.DataContext = vm;
            stk_Stepper1.DataContext = vm;
            stepper2_header.DataContext = vm;
            stk_Stepper2.DataContext = vm;
            stepper3_header.DataContext = vm;
            stk_Stepper3.DataContext = vm;

            Unloaded += SettingPage_AI_LineCount_Unloaded;
        }

        private void SettingPage_AI_LineCount_Unloaded(object sender, RoutedEventArgs e)
        {
            // Resetting dPosition along with the margin keeps a later release without movement
            // from using the old position.
            this.dPosition.Left = 0;
            this.dPosition.Top = 0;
            InImage.Margin = this.dPosition;
        }

        /// <summary>
        /// Continues the stepper, which hands its navigation to the view model's
        /// StepperContinueNavigationCommand.
        /// </summary>
        private void StepperContinue_Click(object sender, RoutedEventArgs e)
        {
            m_stepper.Continue();
        }

        private void InImage_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            isDown = false;
            Image ing = (Image)sender;
            ing.ReleaseMouseCapture();
            // This cast requires the page DataContext to be an EnlargeThumbnailViewModel.
            var viewmodel = ((ViewModel.EnlargeThumbnailViewModel)(this.DataContext)).AI_LineCountPageViewModel;
            var r = LineCountInImageCanvas.Width/2;
            var imgR = ing.Width / 2;
            // Gives the angle of the vector from the marker centre to the canvas centre, with
            // screen y growing downward; both axes use widths. Example: canvas 200 wide, marker
            // 20, margin (0,90) gives centre (10,100), vector (90,0) and 0 degrees. Margin (90,0)
            // gives vector (0,90) and 90 degrees.
            var radians = Math.Atan2(-(this.dPosition.Top + imgR - r), -(this.dPosition.Left + imgR - r));
            var angles = radians * (180 / Math.PI);
            viewmodel.SetDrawLineDirection(angles);
        }

        private void InImage_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.isDown == true)
            {
                Image ing = e.Source as Image;
                // Positions are taken relative to the window root, so the new margin is the
                // press-time margin plus the pointer's travel since the press.
                this.dPosition.Left = this.downImagePos.X + (e.GetPosition(null).X - this.downPos.X);
                this.dPosition.Top = this.downImagePos.Y + (e.GetPosition(null).Y - this.downPos.Y);
                // If the move would push the marker past any canvas edge, the margin stays put and
                // dPosition is reset to it. The release angle then uses the last accepted
                // position.
                if (this.dPosition.Left >= 0 
                    && (this.dPosition.Left + ing.Width) <= LineCountInImageCanvas.Width
                    && this.dPosition.Top >= 0 
                    && (this.dPosition.Top + ing.Height) <= LineCountInImageCanvas.Height)
                    ing.Margin = this.dPosition; //onMousemove時會持續變更物件left, top的位置，使看起來像是被拖拉
                else
                    this.dPosition = ing.Margin;
            }
        }

        private void InImage_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.isDown = true; //觸發狀態
            Image ing = (Image)sender; //取得目前觸發的物件
            this.downImagePos.Y = ing.Margin.Top; //取得物件的初始top
            this.downImagePos.X = ing.Margin.Left; //取得物件的初始left
            this.downPos = e.GetPosition(null); //取得滑鼠鼠標按下時的位置
            ing.CaptureMouse(); //紀錄滑鼠目前為拖拽狀態
        }

    }
}

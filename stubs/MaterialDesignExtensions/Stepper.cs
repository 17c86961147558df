// Stand-in for MaterialDesignExtensions, which NuGet does not serve here. Written from its
// callers in 003 (AI_LineCountPageViewModel, SettingPage_AI_LineCount.xaml): TabControlStepper
// (a TabControl whose tabs are the steps, with its Controller; Continue runs its
// ContinueNavigationCommand, which the page binds to the view model), StepperController
// (ActiveStepViewModel, GotoStep) and StepperNavigationEventArgs (Source, Cancel).
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MaterialDesignExtensions.Controllers;
using MaterialDesignExtensions.Controls;
using MaterialDesignExtensions.Model;

namespace MaterialDesignExtensions.Controls
{
    /// <summary>The arguments of a step navigation; setting Cancel keeps the current step.</summary>
    public class StepperNavigationEventArgs : RoutedEventArgs
    {
        public StepperNavigationEventArgs(RoutedEvent routedEvent, object source)
            : base(routedEvent, source)
        {
        }

        public bool Cancel { get; set; }
    }

    public delegate void StepperNavigationEventHandler(object sender, StepperNavigationEventArgs args);

    /// <summary>A stepper whose steps are its tab items.</summary>
    public class TabControlStepper : TabControl
    {
        public static readonly RoutedEvent ContinueNavigationEvent =
            EventManager.RegisterRoutedEvent("ContinueNavigation", RoutingStrategy.Bubble, typeof(StepperNavigationEventHandler), typeof(TabControlStepper));

        public static readonly DependencyProperty ContinueNavigationCommandProperty =
            DependencyProperty.Register("ContinueNavigationCommand", typeof(ICommand), typeof(TabControlStepper), new PropertyMetadata(null));

        public TabControlStepper()
        {
            Controller = new StepperController(this);
        }

        public StepperController Controller { get; }

        /// <summary>Runs when the user continues to the next step; receives the StepperNavigationEventArgs.</summary>
        public ICommand ContinueNavigationCommand
        {
            get { return (ICommand)GetValue(ContinueNavigationCommandProperty); }
            set { SetValue(ContinueNavigationCommandProperty, value); }
        }

        /// <summary>Continues to the next step unless the command cancels it.</summary>
        public void Continue()
        {
            int current = SelectedIndex;
            var args = new StepperNavigationEventArgs(ContinueNavigationEvent, this);
            if (ContinueNavigationCommand != null && ContinueNavigationCommand.CanExecute(args))
            {
                ContinueNavigationCommand.Execute(args);
            }
            // The command may have moved the stepper itself (e.g. GotoStep(0)); then it stays there.
            if (!args.Cancel && SelectedIndex == current && current + 1 < Items.Count)
            {
                Controller.GotoStep(current + 1);
            }
        }
    }
}

namespace MaterialDesignExtensions.Model
{
    /// <summary>One step of a stepper; Number counts from 1.</summary>
    public class StepperStepViewModel
    {
        public StepperStepViewModel(int number, bool isActive)
        {
            Number = number;
            IsActive = isActive;
        }

        public int Number { get; }

        public bool IsActive { get; }
    }
}

namespace MaterialDesignExtensions.Controllers
{
    /// <summary>Moves a stepper between its steps.</summary>
    public class StepperController
    {
        private readonly TabControlStepper stepper;

        public StepperController(TabControlStepper stepper)
        {
            this.stepper = stepper;
        }

        /// <summary>The step that is shown, or null when the stepper has no steps.</summary>
        public StepperStepViewModel ActiveStepViewModel =>
            stepper.SelectedIndex < 0 ? null : new StepperStepViewModel(stepper.SelectedIndex + 1, true);

        /// <summary>Shows the step at index (from 0).</summary>
        public void GotoStep(int index)
        {
            if (index >= 0 && index < stepper.Items.Count)
            {
                stepper.SelectedIndex = index;
            }
        }
    }
}

namespace GarsaVik.AiOnsiteOfflineTools.Control
{
    /// <summary>
    /// Start and Stop buttons with the progress of the running job.
    /// </summary>
    public partial class StartStopButtonProgressControl : System.Windows.Controls.UserControl
    {
        public StartStopButtonProgressControl()
        {
            InitializeComponent();
        }
    }
}

using System;
using System.IO;
using System.Windows;
using GarsaVik.AiOnsiteCommonLib.Interface;
using GarsaVik.AiOnsiteOfflineCommonLib.Common;
using GarsaVik.AiOnsiteOfflineCommonLib.Data;
using GarsaVik.AiOnsiteOfflineCommonLib.Utils;

namespace GarsaVik.AiOnsiteOfflineTools.ViewModel
{
    /// <summary>
    /// Raised to show a sub window (current) over its owner (sender).
    /// </summary>
    public delegate void OpenSubWindowEventHandler(object sender, object current, EventArgs e);

    /// <summary>
    /// Base of the window models: window size and position, title, the AiOnsite settings and the
    /// library interface. Loaded runs InitLanguage, InitData and InitCommand once, then sets
    /// IsLoaded.
    /// </summary>
    public class BaseViewModel : NotificationObject
    {
        /// <summary>
        /// Set by a model whose Loaded must not run twice.
        /// </summary>
        protected bool _isLoadRunning;

        private string title;
        private int width;
        private int height;
        private int top;
        private int left;

        public string Title
        {
            get { return title; }
            set { SetProperty(ref title, value); }
        }

        public int Width
        {
            get { return width; }
            set { SetProperty(ref width, value); }
        }

        public int Height
        {
            get { return height; }
            set { SetProperty(ref height, value); }
        }

        public int Top
        {
            get { return top; }
            set { SetProperty(ref top, value); }
        }

        public int Left
        {
            get { return left; }
            set { SetProperty(ref left, value); }
        }

        /// <summary>
        /// True once Loaded has initialised the model.
        /// </summary>
        public bool IsLoaded { get; protected set; }

        /// <summary>
        /// The detection settings (CGI_Parameter\AiOnsiteParameter.json), read on Loaded.
        /// </summary>
        public OnsiteCgiJsonData OnsiteCgiJsonData { get; set; }

        /// <summary>
        /// The AiOnsite library calls.
        /// </summary>
        public CommonLibInterface CommonLibInterface { get; set; }

        /// <summary>
        /// The two styles of the hint panel's expand button: [0] collapsed, [1] expanded. Read
        /// from the application resources, so the same instances come back on every call.
        /// </summary>
        public Style[] MemoStyle
        {
            get
            {
                return new Style[]
                {
                    Application.Current?.TryFindResource("MemoCloseStyle") as Style,
                    Application.Current?.TryFindResource("MemoOpenStyle") as Style
                };
            }
        }

        public event OpenSubWindowEventHandler OpenSubWindowEvent;

        public event EventHandler CloseSubWindowEvent;

        public BaseViewModel()
        {
            CommonLibInterface = new CommonLibInterface();
        }

        public virtual void Loaded(object obj)
        {
            if (IsLoaded)
            {
                return;
            }
            // The settings exist only once the working folders are known.
            if (!string.IsNullOrEmpty(GlobalVariable.CgiPath) && File.Exists(Path.Combine(GlobalVariable.CgiPath, "AiOnsiteParameter.json")))
            {
                OnsiteCgiJsonData = CommonLibInterface.GetOnsiteCgiJsonData();
            }
            InitLanguage();
            InitData();
            InitCommand();
            IsLoaded = true;
        }

        public virtual void Unloaded(object obj)
        {
        }

        public virtual void ClosingProcess(object obj)
        {
        }

        public virtual void InitLanguage()
        {
        }

        public virtual void InitData()
        {
        }

        public virtual void InitCommand()
        {
        }

        /// <summary>
        /// Sets the window size, shrunk to fit the screen's work area.
        /// </summary>
        public void SetWindowSize(int width, int height)
        {
            Width = (int)Math.Min(width, SystemParameters.WorkArea.Width);
            Height = (int)Math.Min(height, SystemParameters.WorkArea.Height);
        }

        /// <summary>
        /// Asks the listening sub window (current) to show itself over owner.
        /// </summary>
        public void OpenWindow(Window owner, Window current)
        {
            OpenSubWindowEvent?.Invoke(owner, current, EventArgs.Empty);
        }

        /// <summary>
        /// Asks the listening sub window to close.
        /// </summary>
        public void CloseWindow()
        {
            CloseSubWindowEvent?.Invoke(this, EventArgs.Empty);
        }
    }
}

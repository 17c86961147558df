/*
 * Runs at startup. Once its own window has loaded, it shows a progress window and reads the launch
 * parameters off the UI thread. It then sets the language and output path, and creates and shows
 * one of two main windows on the UI thread according to the start type. Afterwards it closes the
 * start window and brings the new main window to the foreground. When the load event did not come
 * from a Window, it shuts the application down.
 */
using GarsaVik.AiOnsiteCommonLib.Data;
using GarsaVik.AiOnsiteOfflineCommonLib.Common;
using GarsaVik.AiOnsiteOfflineCommonLib.Enum;
using GarsaVik.AiOnsiteOfflineCommonLib.Utils;
using GarsaVik.AiOnsiteOfflineTools.ViewModel.PSSCT;
using GarsaVik.AiOnsiteOfflineTools.Utils;
using GarsaVik.AiOnsiteOfflineTools.View;
using GarsaVik.AiOnsiteOfflineTools.View.PSSCT;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace GarsaVik.AiOnsiteOfflineTools.ViewModel
{
    /// <summary>
    /// 启动画面Model
    /// </summary>
    public class StartWindowModel : BaseViewModel
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public StartWindowModel() : base()
        {

        }

        /// <summary>
        /// 初始化子界面数据
        /// </summary>
        /// <param name="obj"></param>
        public async override void Loaded(object obj)
        {
            // obj is cast directly to RoutedEventArgs, so any other argument type throws
            // InvalidCastException.
            base.Loaded(obj);
            //获取当前窗口
            object originalSource = ((RoutedEventArgs)obj).OriginalSource;
            if (originalSource is Window window)
            {
                //启动进度条窗口
                ProgressWindowHelper.OpenProcessWindow(this, window, "Loading");
                // This is assigned inside the Dispatcher.Invoke calls. Invoke is synchronous, so
                // the value is set before the task completes.
                Window mainWindow = null;

                // Parameter reading and directory creation run on a thread-pool thread, while
                // window creation is marshalled back to the UI thread.
                await Task.Run(() =>
                {
                    ParameterData parameterData = CommonUtils.GetParameterData();
                    //初始化语言
                    LanguageUtils.InitLangData(LangT.LANG_ENG);
                    // English language data is loaded first, and then AppLang is switched to the
                    // language from the parameters.
                    LanguageUtils.AppLang = parameterData.Lang;

                    // A start type other than these two creates no window and leaves mainWindow
                    // null.
                    if (parameterData.StartType == StartTypeT.EXE_Setup)
                    {
                        //启动的是本地学习工具
                        GlobalVariable.IsInitStart = true;
                        // The output folder is the save path plus the AIOnSiteLearningOffline
                        // subfolder, created if it does not exist.
                        GlobalVariable.OutputPath = Path.Combine(parameterData.SavePath, "AIOnSiteLearningOffline");
                        if (!Directory.Exists(GlobalVariable.OutputPath))
                        {
                            Directory.CreateDirectory(GlobalVariable.OutputPath);
                        }

                        // WPF windows must be created on the dispatcher thread, so construction,
                        // Loaded and Show all run through Invoke.
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            var viewModel = new AiOnsiteLearnExeWindowModel();
                            var view = new AiOnsiteLearnExeWindow(viewModel);
                            viewModel.Loaded(view);

                            mainWindow = view;

                            view.Show();
                        });
                    }
                    else if (parameterData.StartType == StartTypeT.EXE_PI_HIGH)
                    {
                        //启动的是实拍图片采集工具
                        GlobalVariable.OutputPath = parameterData.SavePath;
                        // Here the save path is used as it is, with no subfolder and no existence
                        // check.
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            var viewModel = new AiOnsiteImageCollectionWindowModel();
                            var view = new AiOnsiteImageCollectionWindow(viewModel);
                            viewModel.Loaded(view);

                            mainWindow = view;

                            view.Show();
                        });
                    }
                });

                //关闭当前画面
                window.Close();
                //设置前台窗口显示
                Application.Current.Dispatcher.Invoke(() =>
                {
                    // The native handle of the new main window is passed to SetForegroundWindow
                    // through WindowInteropHelper.
                    CommonUtils.SetForegroundWindow(new WindowInteropHelper(Window.GetWindow(mainWindow)).Handle);
                });
            }
            else
            {
                //关闭工具
                Application.Current.Shutdown();
            }
        }
    }
}

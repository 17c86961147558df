/*
 * Connects view events to view-model logic through two types. ControlCommand is an ICommand built
 * from an execute delegate and an optional can-execute predicate. EventCommand is an interactivity
 * trigger action that runs the bound Command when its trigger fires, passing either
 * CommandParameter or the event argument the trigger supplies.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interactivity;

namespace GarsaVik.AiOnsiteOfflineTools.Common
{
    /// <summary>
    /// 画面のイベントをハンドルするクラス
    /// </summary>
    public class ControlCommand : ICommand
    {
        /// <summary>
        /// The parameterless constructor leaves this null, in which case Execute does nothing.
        /// </summary>
        public Action<object> ExecuteAction { get; set; }

        /// <summary>
        /// A null predicate makes CanExecute return true.
        /// </summary>
        public Func<object, bool> CanExecuteFunc { get; set; }

        /// <summary>
        /// ビューで実行させるコマンド
        /// </summary>
        public ControlCommand()
        {
        }

        /// <summary>
        /// コマンドを初期化する
        /// </summary>
        /// <param name="execute">コマンドを実行時のメソッド</param>
        public ControlCommand(Action<object> execute)
            : this(execute, DefaultCanExecute)
        {
        }

        public ControlCommand(Action<object> execute, Func<object, bool> canExecute)
        {
            // The delegate constructors reject null here, while the settable properties may still
            // be assigned null later.
            this.ExecuteAction = execute ?? throw new ArgumentNullException("execute");
            this.CanExecuteFunc = canExecute ?? throw new ArgumentNullException("canExecute");
        }

        /// <summary>
        /// 実行可否メソッド
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns>常にTrue</returns>
        private static bool DefaultCanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// 実行可否処理
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns>実行可能ならtrue</returns>
        public bool CanExecute(object parameter)
        {
            // nullだったら無条件で処理可
            if (CanExecuteFunc == null)
            {
                return true;
            }
            return CanExecuteFunc(parameter);
        }

        /// <summary>
        /// 実行可能か評価するタイミング
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            // Subscribers are forwarded to CommandManager.RequerySuggested, so bound controls
            // re-query CanExecute when WPF suggests a requery (after input or focus changes) or
            // when CommandManager.InvalidateRequerySuggested is called.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// 実行処理
        /// </summary>
        /// <param name="parameter"></param>
        public void Execute(object parameter)
        {
            if (ExecuteAction != null)
            {
                ExecuteAction(parameter);
            }
        }
    }

    /// <summary>
    /// バインドしたコマンドを呼び出す
    /// </summary>
    public class EventCommand : TriggerAction<DependencyObject>
    {
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register("Command", typeof(ICommand), typeof(EventCommand), new PropertyMetadata(null));

        /// <summary>
        /// 実行したいコマンドをバインドします
        /// </summary>
        public ICommand Command
        {
            get { return (ICommand)this.GetValue(CommandProperty); }
            set { this.SetValue(CommandProperty, value); }
        }

        public static readonly DependencyProperty CommandParameterProperty =
            DependencyProperty.Register("CommandParameter", typeof(object), typeof(EventCommand), new PropertyMetadata(null));

        /// <summary>
        /// コマンドのパラメータに指定したいものをバインドします
        /// このパラメータの指定がない場合、呼び出し元のイベントの引数が伝達されます。
        /// </summary>
        public object CommandParameter
        {
            get { return this.GetValue(CommandParameterProperty); }
            set { this.SetValue(CommandParameterProperty, value); }
        }

        protected override void Invoke(object parameter)
        {
            // A non-null CommandParameter replaces the event argument; a bound null cannot be
            // passed explicitly, because null falls back to the event argument.
            if (this.CommandParameter != null)
            {
                parameter = this.CommandParameter;
            }
            // Execute is called directly without consulting CanExecute, and a null Command makes
            // the invocation do nothing.
            this.Command?.Execute(parameter);
        }
    }
}

/*
 * Extends Grid with eleven attached dependency properties that carry per-panel context: a MAC
 * address, command objects, status flags, a view type, a pending elements model and a request
 * list. Each is registered with FrameworkPropertyMetadataOptions.Inherits. A value set on one
 * GridElement therefore flows down the element tree to every descendant that has no local value of
 * its own, and a child can read it with GetValue on the matching GridElement field. The instance
 * properties are plain wrappers around SetValue and GetValue. The string, command, model and list
 * properties default to null and the bool properties default to false.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{
    /// <summary>
    /// 拡張GrideControlクラス
    /// メニュー情報をGrideに格納した際の接続機器のMACアドレスを格納するため、Grideの
    /// 拡張クラスを作成
    /// </summary>
    public class GridElement : Grid
    {
        #region 添付プロパティ
        // MacAddressプロパティ
        public static readonly DependencyProperty MacAddressProperty
            = DependencyProperty.RegisterAttached("MacAddress", typeof(string), typeof(GridElement),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));
        // IsAllModifyプロパティ
        public static readonly DependencyProperty IsAllModifyProperty
            = DependencyProperty.RegisterAttached("IsAllModify", typeof(bool), typeof(GridElement),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));
        // RealTimeCommandプロパティ
        public static readonly DependencyProperty RealTimeCommandProperty
            = DependencyProperty.RegisterAttached("RealTimeCommand", typeof(ICommand), typeof(GridElement),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));
        // SetButtonCommandプロパティ
        public static readonly DependencyProperty SetButtonCommandProperty
            = DependencyProperty.RegisterAttached("SetButtonCommand", typeof(ICommand), typeof(GridElement),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));
        // IsSetButtonClickプロパティ
        public static readonly DependencyProperty IsSetButtonClickProperty
            = DependencyProperty.RegisterAttached("IsSetButtonClick", typeof(bool), typeof(GridElement),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));
        // ViewTypeプロパティ
        public static readonly DependencyProperty ViewTypeProperty
            = DependencyProperty.RegisterAttached("ViewType", typeof(string), typeof(GridElement),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));
        // FocusChangedElementsModelプロパティ
        public static readonly DependencyProperty FocusChangedElementsModelProperty
            = DependencyProperty.RegisterAttached("FocusChangedElementsModel", 
                    typeof(Lorvolin.Bus.AdminConsole.RenneVel.CgiParam.ElementsModel), typeof(GridElement),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));
        // IsRealTimeCmdExecuteプロパティ
        public static readonly DependencyProperty IsRealTimeCmdExecuteProperty
            = DependencyProperty.RegisterAttached("IsRealTimeCmdExecute", typeof(bool), typeof(GridElement),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));
        // RealTimeGetCgiListプロパティ
        public static readonly DependencyProperty RealTimeGetCgiListProperty
            = DependencyProperty.RegisterAttached("RealTimeGetCgiList", 
                    typeof(List<Lorvolin.Bus.AdminConsole.RenneVel.Enums.CgiReqT>), typeof(GridElement),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));
        // IsGotoPageプロパティ
        public static readonly DependencyProperty IsGotoPageProperty
            = DependencyProperty.RegisterAttached("IsGotoPage", typeof(bool), typeof(GridElement),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));
        // InputLimitStatusプロパティ
        public static readonly DependencyProperty InputLimitStatusProperty
            = DependencyProperty.RegisterAttached("InputLimitStatus", typeof(bool), typeof(GridElement),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));
        #endregion

        #region プロパティ

        /// <summary>
        /// MACアドレス属性
        /// </summary>
        public string MacAddress
        {
            // Keep these accessors to bare SetValue and GetValue calls: WPF bindings, styles and
            // value inheritance read and write the dependency property directly without going
            // through the wrapper, so logic added here would not run in those cases.
            set { SetValue(MacAddressProperty, value); }
            // Returns null until a value is set here or inherited from an ancestor GridElement, so
            // readers must handle having no address.
            get { return (string)GetValue(GridElement.MacAddressProperty); }
        }

        /// <summary>
        /// 複数設定更新可能かの属性
        /// </summary>
        public bool IsAllModify
        {
            set { SetValue(IsAllModifyProperty, value); }
            // The cast to bool holds even when nothing was ever set, because the registered
            // default is false rather than null.
            get { return (bool)GetValue(GridElement.IsAllModifyProperty); }
        }

        /// <summary>
        /// リアルタイムでカメラにコマンド実行する場合のコマンド属性
        /// </summary>
        public ICommand RealTimeCommand
        {
            // Because the property inherits, assigning a command on an outer grid makes it the
            // value seen by all nested elements unless one of them sets its own.
            set { SetValue(RealTimeCommandProperty, value); }
            get { return (ICommand)GetValue(GridElement.RealTimeCommandProperty); }
        }

        /// <summary>
        /// 設定ボタンが押下された場合の属性
        /// </summary>
        public ICommand SetButtonCommand
        {
            set { SetValue(SetButtonCommandProperty, value); }
            // Returns the command in effect for this grid, whether set locally or inherited; null
            // when none is set anywhere above.
            get { return (ICommand)GetValue(GridElement.SetButtonCommandProperty); }
        }

        /// <summary>
        /// 設定ボタンが押下された場合のフラグ属性
        /// </summary>
        public bool IsSetButtonClick
        {
            // Setting false writes a local value that overrides an ancestor's true; ClearValue
            // instead falls back to the inherited or default value.
            set { SetValue(IsSetButtonClickProperty, value); }
            get { return (bool)GetValue(GridElement.IsSetButtonClickProperty); }
        }

        /// <summary>
        /// 画面のView区分属性
        /// </summary>
        public string ViewType
        {
            // Free-form string with a null default; nothing here restricts which values are
            // allowed.
            set { SetValue(ViewTypeProperty, value); }
            get { return (string)GetValue(GridElement.ViewTypeProperty); }
        }

        /// <summary>
        /// 内容が変更されたが設定ボタンが押してなくて、別の画面へ移動する際の後で設定処理を実行する要素Model
        /// </summary>
        public Lorvolin.Bus.AdminConsole.RenneVel.CgiParam.ElementsModel FocusChangedElementsModel
        {
            // Holds a single model reference; assigning a new one replaces the previous one for
            // this grid and for every descendant that inherits it.
            set { SetValue(FocusChangedElementsModelProperty, value); }
            get 
            { 
                // The cast accepts null, which is what descendants get when no model has been
                // stored on any ancestor.
                return (Lorvolin.Bus.AdminConsole.RenneVel.CgiParam.ElementsModel)GetValue(GridElement.FocusChangedElementsModelProperty); 
            }
        }

        /// <summary>
        /// リアルタイムでカメラにコマンド実行中かの属性
        /// </summary>
        public bool IsRealTimeCmdExecute
        {
            set { SetValue(IsRealTimeCmdExecuteProperty, value); }
            get { return (bool)GetValue(GridElement.IsRealTimeCmdExecuteProperty); }
        }

        /// <summary>
        /// リアルタイムコマンドで情報取得用CgiList属性
        /// </summary>
        public List<Lorvolin.Bus.AdminConsole.RenneVel.Enums.CgiReqT> RealTimeGetCgiList
        {
            // The dependency property stores the list object itself, so adding or removing entries
            // does not raise a property change; only assigning a different list does.
            set { SetValue(RealTimeGetCgiListProperty, value); }
            get { return (List<Lorvolin.Bus.AdminConsole.RenneVel.Enums.CgiReqT>)GetValue(GridElement.RealTimeGetCgiListProperty); }
        }

        /// <summary>
        /// Boolean flag registered like the others: it inherits to descendants and defaults to
        /// false.
        /// </summary>
        public bool IsGotoPage
        {
            set { SetValue(IsGotoPageProperty, value); }
            get { return (bool)GetValue(GridElement.IsGotoPageProperty); }
        }

        /// <summary>
        /// Same pattern: inherited bool, false unless set here or on an ancestor.
        /// </summary>
        public bool InputLimitStatus
        {
            set { SetValue(InputLimitStatusProperty, value); }
            get { return (bool)GetValue(GridElement.InputLimitStatusProperty); }
        }

        #endregion

    }
}

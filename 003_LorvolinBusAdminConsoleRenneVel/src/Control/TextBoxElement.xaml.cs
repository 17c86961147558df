/*
 * A WPF text input that wraps an inner text box (txtBox) and keeps its own Text dependency
 * property in step with it, in both directions. It also maps a camera CGI setting, chosen by
 * CgiReq, to and from that text. Display fills the box from the camera value. GetDispValue and
 * GetStringToCameraValue turn the typed text back into a shown or sent string, with special cases
 * for URL fields, a data path field and two object size fields. The Input* limit properties
 * forward new values into a mask attached to txtBox, but only once that mask exists. The
 * constructor hands the error and tip parts to the base class, and Loaded and Unloaded switch the
 * inner box's loaded flag.
 */
using Microsoft.DwayneNeed.Win32;
using MaterialDesignThemes.Wpf;
using Lorvolin.Bus.AdminConsole.RenneVel.Behavior;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.View;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{
	public partial class TextBoxElement : ElementBase
	{
		#region Common

		/// <summary>
		/// Default true. The callback writes the inverse of this value into the mask's AcceptEmpty,
		/// so true here sets AcceptEmpty to false.
		/// </summary>
		public static readonly DependencyProperty InputAcceptEmptyCheckProperty = DependencyProperty.Register("InputAcceptEmptyCheck", typeof(bool), typeof(TextBoxElement), new PropertyMetadata(true, InputAcceptEmptyCheckCallBack));
		/// <summary>
		/// テキストボックスを空で入力可能性のチェック
		/// </summary>
		public bool InputAcceptEmptyCheck
		{
			get { return (bool)GetValue(InputAcceptEmptyCheckProperty); }
			set { SetValue(InputAcceptEmptyCheckProperty, value); }
		}

		/// <summary>
		/// Default null. The callback runs only on a change, so the mask keeps its own Max until
		/// this is set; the new value then goes into mask.Max.
		/// </summary>
		public static readonly DependencyProperty InputMaxValueProperty = DependencyProperty.Register("InputMaxValue", typeof(int?), typeof(TextBoxElement), new PropertyMetadata(null, InputMaxValueCallBack));
		/// <summary>
		/// 入力最大値
		/// </summary>
		public int? InputMaxValue
		{
			get { return (int?)GetValue(InputMaxValueProperty); }
			set { SetValue(InputMaxValueProperty, value); }
		}

		/// <summary>
		/// Default null. On a change the new value goes into mask.Min and the input limits are
		/// reinitialised.
		/// </summary>
		public static readonly DependencyProperty InputMinValueProperty = DependencyProperty.Register("InputMinValue", typeof(int?), typeof(TextBoxElement), new PropertyMetadata(null, InputMinValueCallBack));
		/// <summary>
		/// 入力最小値
		/// </summary>
		public int? InputMinValue
		{
			get { return (int?)GetValue(InputMinValueProperty); }
			set { SetValue(InputMinValueProperty, value); }
		}

		/// <summary>
		/// Default 0. Unlike the other limit properties, its callback also calls
		/// Masking.UpdateMaxLength before reinitialising the limits.
		/// </summary>
		public static readonly DependencyProperty InputMaxLengthProperty = DependencyProperty.Register("InputMaxLength", typeof(int), typeof(TextBoxElement), new PropertyMetadata(0, InputMaxLengthCallBack));
		/// <summary>
		/// 入力最大桁
		/// </summary>
		public int InputMaxLength
		{
			get { return (int)GetValue(InputMaxLengthProperty); }
			set { SetValue(InputMaxLengthProperty, value); }
		}

		/// <summary>
		/// Default 0. On a change the new value goes into mask.MinLength.
		/// </summary>
		public static readonly DependencyProperty InputMinLengthProperty = DependencyProperty.Register("InputMinLength", typeof(int), typeof(TextBoxElement), new PropertyMetadata(0, InputMinLengthCallBack));
		/// <summary>
		/// 入力最小桁
		/// </summary>
		public int InputMinLength
		{
			get { return (int)GetValue(InputMinLengthProperty); }
			set { SetValue(InputMinLengthProperty, value); }
		}

		/// <summary>
		/// Mirrors txtBox.Text both ways: the TextChanged callback pushes this value into the inner
		/// box, and txtBox_TextChanged writes typed text back here.
		/// </summary>
		public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(TextBoxElement), new PropertyMetadata(string.Empty, TextChanged));
		/// <summary>
		/// 文字列
		/// </summary>
		public string Text
		{
			get { return (string)GetValue(TextProperty); }
			set { SetValue(TextProperty, value); }
		}

		/// <summary>
		/// Default 0x6000. No change callback is registered, so changing it does not touch the mask
		/// from this class.
		/// </summary>
		public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register("Maximum", typeof(int), typeof(TextBoxElement), new PropertyMetadata(0x6000));

		/// <summary>
		/// 最大値
		/// </summary>
		public int Maximum
		{
			get { return (int)GetValue(MaximumProperty); }
			set { SetValue(MaximumProperty, value); }
		}
		/// <summary>
		/// Default 0x40. Like Maximum, it has no change callback.
		/// </summary>
		public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register("Minimum", typeof(int), typeof(TextBoxElement), new PropertyMetadata(0x40));


		/// <summary>
		/// 最小値
		/// </summary>
		public int Minimum
		{
			get { return (int)GetValue(MinimumProperty); }
			set { SetValue(MinimumProperty, value); }
		}


		/// <summary>
		/// テキストが変更した場合、文字列は統一する
		/// </summary>
		/// <param name="d">ElementBase</param>
		/// <param name="e">イベント情報</param>
		private static void TextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			TextBoxElement elementBase = (TextBoxElement)d;
			// A null or empty Text clears the inner box, so this path never writes null into
			// txtBox.Text.
			if (string.IsNullOrEmpty(elementBase.Text))
			{
				elementBase.txtBox.Text = string.Empty;
				return;
			}
			// Comparing first skips the write when the change came from typing. For example,
			// typing "ab" sets Text to "ab" through txtBox_TextChanged; this callback then sees
			// equal strings and leaves the box untouched.
			if (!elementBase.Text.Equals(elementBase.txtBox.Text))
			{
				elementBase.txtBox.Text = elementBase.Text;
			}
		}

		/// <summary>
		/// Plain storage with no change callback.
		/// </summary>
		public static readonly DependencyProperty TextErrorProperty = DependencyProperty.Register("TextError", typeof(string), typeof(TextBoxElement), new PropertyMetadata(string.Empty));
		/// <summary>
		/// テキストエラー
		/// </summary>
		public string TextError
		{
			get { return (string)GetValue(TextErrorProperty); }
			set { SetValue(TextErrorProperty, value); }
		}

		/// <summary>
		/// SetTipText copies every change straight into txtToolTip.Text. Display sets it from the
		/// hint text of CgiParamModel.
		/// </summary>
		public static readonly DependencyProperty TipTextProperty = DependencyProperty.Register("TipText", typeof(string), typeof(TextBoxElement), new PropertyMetadata(string.Empty, SetTipText));
		/// <summary>
		/// 赤文字
		/// </summary>
		public string TipText
		{
			get { return (string)GetValue(TipTextProperty); }
			set { SetValue(TipTextProperty, value); }
		}
		/// <summary>
		/// 赤文字コントロールの設定
		/// </summary>
		/// <param name="d">ElementBase</param>
		/// <param name="e">イベント情報</param>
		private static void SetTipText(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			TextBoxElement elementBase = (TextBoxElement)d;
			elementBase.txtToolTip.Text = elementBase.TipText;
		}

		/// <summary>
		/// Optional command, run on every inner text change with the current inner text as its
		/// parameter.
		/// </summary>
		public static readonly DependencyProperty TextChangedCommandProperty = DependencyProperty.Register("TextChangedCommand", typeof(ICommand), typeof(TextBoxElement));
		/// <summary>
		/// 文字列が変更された場合のCommand
		/// </summary>
		public ICommand TextChangedCommand
		{
			get { return (ICommand)GetValue(TextChangedCommandProperty); }
			set { SetValue(TextChangedCommandProperty, value); }
		}

		private void txtBox_TextChanged(object sender, TextChangedEventArgs e)
		{
			// Text is written before the command runs, so a command that reads Text sees the new
			// value.
			this.Text = this.txtBox.Text;
			if (TextChangedCommand != null)
			{
				this.TextChangedCommand?.Execute(this.txtBox.Text);
			}
		}

		/// <summary>
		/// Default false. Both the callback and Loaded copy it onto txtBox.IsReadOnly.
		/// </summary>
		public static readonly DependencyProperty TextIsReadOnlyProperty = DependencyProperty.Register("TextIsReadOnly", typeof(bool), typeof(TextBoxElement), new PropertyMetadata(false, SetTextIsReadOnly));
		/// <summary>
		/// 読み取り専用
		/// </summary>
		public bool TextIsReadOnly
		{
			get { return (bool)GetValue(TextIsReadOnlyProperty); }
			set { SetValue(TextIsReadOnlyProperty, value); }
		}
		/// <summary>
		/// 読み取り専用
		/// </summary>
		/// <param name="d"></param>
		/// <param name="e"></param>
		private static void SetTextIsReadOnly(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			TextBoxElement element = (TextBoxElement)d;
			// The inner box is assigned only when its value differs from the property.
			if (element.txtBox.IsReadOnly != element.TextIsReadOnly)
			{
				element.txtBox.IsReadOnly = element.TextIsReadOnly;
			}
		}

		/// <summary>
		/// Default true. Both the callback and Loaded copy it onto txtBox.IsEnabled.
		/// </summary>
		public static readonly DependencyProperty TextIsEnableProperty = DependencyProperty.Register("TextIsEnable", typeof(bool), typeof(TextBoxElement), new PropertyMetadata(true, SetTextIsEnable));
		/// <summary>
		/// Enable
		/// </summary>
		public bool TextIsEnable
		{
			get { return (bool)GetValue(TextIsEnableProperty); }
			set { SetValue(TextIsEnableProperty, value); }
		}
		/// <summary>
		/// Enable
		/// </summary>
		/// <param name="d"></param>
		/// <param name="e"></param>
		private static void SetTextIsEnable(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			TextBoxElement element = (TextBoxElement)d;
			if (element.txtBox.IsEnabled != element.TextIsEnable)
			{
				element.txtBox.IsEnabled = element.TextIsEnable;
			}
		}

		/// <summary>
		/// DependencyPropertyのバインド
		/// </summary>
		/// <param name="ctrl">バインドコントロール</param>
		/// <param name="prop">バインドプロパティ</param>
		/// <param name="bindPath">バインドパス</param>
		/// <param name="mode">バインドMode</param>
		/// <param name="updatTrigger">バインドのトリガー</param>
		public static void SetBindControl(FrameworkElement ctrl, DependencyProperty prop, string bindPath,
			BindingMode mode = BindingMode.OneWay,
			UpdateSourceTrigger updatTrigger = UpdateSourceTrigger.Default)
		{
			// A Binding with a path and no Source resolves against the DataContext of ctrl. Mode
			// defaults to OneWay, and the update trigger to the property's own default.
			var b = new Binding(bindPath)
			{
				Mode = mode,
				UpdateSourceTrigger = updatTrigger
			};
			ctrl.SetBinding(prop, b);
		}

		/// <summary>
		/// Holds a Visibility value, default Visible, and has no change callback.
		/// </summary>
		public static readonly DependencyProperty IsShowClearButtonProperty =
		   DependencyProperty.Register("IsShowClearButton", typeof(Visibility), typeof(TextBoxElement), new PropertyMetadata(Visibility.Visible));

		public Visibility IsShowClearButton
		{
			get { return (Visibility)GetValue(IsShowClearButtonProperty); }
			set { SetValue(IsShowClearButtonProperty, value); }
		}
		#endregion

		public TextBoxElement() : base()
		{
			InitializeComponent();
			// Stores the named error grid, error text block and tip message parts in the
			// base-class properties.
			this.ErrGrid = this.errMsgGrid;
			this.ErrText = txtError;
			this.TipMsg = tipMsg;
			// Links the inner box back to this element.
			this.txtBox.TextBoxElement = this;
			// The error area starts collapsed, and its message is preset from a language table
			// entry.
			this.errMsgGrid.SetValue(UIElement.VisibilityProperty, Visibility.Collapsed);
			this.txtError.SetValue(TextBlock.TextProperty, CommonFunc.GetLanguageStr((int)ID_TEXT.ID_60534));
		}

		/// <summary>
		/// ロード
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">RoutedEventArgs</param>
		private void TextBoxElement_Loaded(object sender, RoutedEventArgs e)
		{
			// The font is copied before the design-mode check, so the designer preview also gets
			// it.
			this.txtToolTip.FontFamily = this.FontFamily;
			// The default metadata value of IsInDesignModeProperty is true inside the designer, so
			// the runtime setup below is skipped there.
			if ((bool)DesignerProperties.IsInDesignModeProperty.GetMetadata(typeof(DependencyObject)).DefaultValue)
			{
				return;
			}
			try
			{
				// Sets the attached element property, reapplies read-only and enabled state, then
				// marks the inner box as loaded. Any failure is logged and not rethrown.
				this.txtBox.SetValue(TextBoxCustom.TextBoxElementProperty, this);
				this.txtBox.IsReadOnly = TextIsReadOnly;
				this.txtBox.IsEnabled = TextIsEnable;
				this.txtBox.IsTextBoxLoaded = true;
			}
			catch (Exception err)
			{
				LogHelper.WriteLog(err);
			}
		}

		public override void Display(bool isLanguage, bool isItemSource, bool isContent)
		{
			try
			{
				// Only elements tied to a camera setting (CgiReq other than Non) are filled from
				// the camera.
				if (this.CgiReq != CgiReqT.Non)
				{
					this.TipText = GetHintLanguageStr(CgiParamModel);
					// Clearing first makes the later assignment a real change whenever the new
					// value is non-empty. The TextChanged callback then runs and pushes the value
					// into txtBox, even if it equals the previous Text.
					this.Text = string.Empty;
					var rst = DisplayTextBox();
					txtBox.SetValue(HintAssist.HintProperty, rst);
					this.ValueByCamera = this.GetCameraSettingValue(this.CgiReq).ToString();
					// For Audio_bitrate_g711 the box shows a fixed language string instead of the
					// camera value.
					if (this.CgiReq == CgiReqT.Audio_bitrate_g711)
					{
						this.Text = CommonFunc.GetLanguageStr((int)ID_TEXT.ID_62619);
					}
					else
					{
						this.Text = ValueByCamera.ToString();
					}
				}

				// Runs after the camera branch, so a language refresh replaces the hint from
				// DisplayTextBox with the HintLanguageId string.
				if (isLanguage)
				{
					txtBox.SetValue(HintAssist.HintProperty, CommonFunc.GetLanguageStr(HintLanguageId));
				}
			}
			catch (Exception e)
			{
				LogHelper.WriteLog(e);
			}
		}

		private string DisplayTextBox()
		{
			// The three mail fields get an empty hint; every other setting uses
			// GetDisplayLanguageStr.
			if (this.CgiReq == CgiReqT.Mail_subject || this.CgiReq == CgiReqT.Mail_self_subject || this.CgiReq == CgiReqT.Mail_content)
			{
				return string.Empty;
			}
			return GetDisplayLanguageStr();
		}

		public override object GetDispValue()
		{
			// Only the two object size settings are converted; every other setting returns the raw
			// text.
			if (this.CgiReq == CgiReqT.ivmd3d_object1_size || this.CgiReq == CgiReqT.ivmd3d_object2_size)
			{
				if (!string.IsNullOrEmpty(this.txtBox.Text))
				{
					var iValue = this.txtBox.Text.ToTypeDef<int>();
					// Values up to 79 are multiplied by 2.54 and rounded half away from zero. For
					// example, 50 gives 127.0, shown as "127". The formula gives 99.06 for 39 and
					// 200.66 for 79, but those two are fixed to "100" and "200". Values above 79
					// pass through unchanged.
					if (iValue <= 79)
					{
						if (iValue == 39)
						{
							return "100";
						}

						if (iValue == 79)
						{
							return "200";
						}

						return Convert.ToString(Math.Round(iValue.ToDoubleValue() * 2.54, 0, MidpointRounding.AwayFromZero));
					}

					return this.txtBox.Text;
				}

				return this.txtBox.Text;
			}
			else
			{
				return this.txtBox.Text;
			}
		}

		/// <summary>
		/// カメラの送信値を設定
		/// </summary>
		/// <returns>値</returns>
		public override string GetStringToCameraValue(bool isReset = false)
		{
			if (this.CgiReq.IsHttpUrlByCgiReq())
			{
				if (!txtBox.Text.ToLower().StartsWith("http://") &&
					!txtBox.Text.ToLower().StartsWith("https://"))
				{
					return "http://" + this.txtBox.Text;
				}

				return this.txtBox.Text;
			}
			else if (this.CgiReq.IsHttpDataByCgiReq())
			{
				// For data path settings, an empty box is replaced by a fixed default path.
				if (!string.IsNullOrEmpty(this.txtBox.Text))
				{
					return this.txtBox.Text;
				}

				return "/cgi-bin/comalarm.cgi?CMD=01";
			}
			else if (this.CgiReq == CgiReqT.ivmd3d_object1_size || this.CgiReq == CgiReqT.ivmd3d_object2_size)
			{
				// Same size conversion as GetDispValue, but the rounded number is formatted with
				// ToStrForCamera for this CgiReq instead of Convert.ToString.
				if (!string.IsNullOrEmpty(this.txtBox.Text))
				{
					var iValue = this.txtBox.Text.ToTypeDef<int>();
					if (iValue <= 79)
					{
						if (iValue == 39)
						{
							return "100";
						}
						if (iValue == 79)
						{
							return "200";
						}
						return Math.Round(iValue.ToDoubleValue() * 2.54, 0, MidpointRounding.AwayFromZero).ToStrForCamera(this.CgiReq);
					}

					return this.txtBox.Text;
				}

				return this.txtBox.Text;
			}
			else
			{
				return this.txtBox.Text;
			}
		}

		/// <summary>
		/// フォーカスの設定
		/// </summary>
		/// <returns>フォーカスが設定されたオブジェクトを返す</returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "S1172:Remove the unused function parameters.", Justification = "<保留中...>")]
		public override FrameworkElement GetFocusElement()
		{
			// Focus targets the inner box, not this wrapper.
			return this.txtBox;
		}

		/// <summary>
		/// フォーカスの設定
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "S2759:Remove this unnecessary check.", Justification = "<保留中...>")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<保留中...>")]
		public override void SetFocus()
		{
			this.txtBox.Focus();
		}

		/// <summary>
		/// Mask再設定
		/// </summary>
		public void ResetMask()
		{
			// Reapplies the mask from CgiParamModel.InputLimitModel, so CgiParamModel must be
			// non-null when this is called.
			Masking.SetMask(this.txtBox, this.CgiParamModel.InputLimitModel);
		}

		private void btnClear_Click(object sender, RoutedEventArgs e)
		{
			// Clearing Text runs the TextChanged callback, which empties txtBox; focus then
			// returns to the box.
			this.Text = string.Empty;
			this.txtBox.Focus();
		}

		private void TextBoxElement_UnLoaded(object sender, RoutedEventArgs e)
		{
			// Cleared here and set true again by Loaded when the element is reattached.
			this.txtBox.IsTextBoxLoaded = false;
		}

		public override void CtrlIsSubmitEnabled([System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<保留中...>")] object sender, DependencyPropertyChangedEventArgs e)
		{
			// Only the UserName and Host_addr elements update the submit controls. Those controls
			// are enabled when this element is visible and the parent submit check passes.
			if (this.CgiReq.CompareTo(CgiReqT.UserName) == 0 || this.CgiReq.CompareTo(CgiReqT.Host_addr) == 0)
			{
				VisualHelper.SetSubmitControls<ElementBase>(this, this.IsVisiblility() && VisualHelper.IsParentSubmit(this, false));
			}
		}

		#region propertyCallBack
		#region 入力制限
		/// <summary>
		/// 事前設定テキストボックスを空で入力可能性のチェック
		/// </summary>
		/// <param name="d"></param>
		/// <param name="e"></param>
		private static void InputAcceptEmptyCheckCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			TextBoxElement textBox = (TextBoxElement)d;
			var mask = Masking.GetMask(textBox.txtBox);
			// Acts only when txtBox already has a mask. Otherwise the new value stays on this
			// property alone and InitInputLimit is not called.
			if (mask != null)
			{
				// Inverted: InputAcceptEmptyCheck true sets AcceptEmpty false.
				mask.AcceptEmpty = !(bool)e.NewValue;
				Masking.InitInputLimit(textBox.txtBox);
			}
		}

		/// <summary>
		/// 事前設定入力最大値の文字列を設定するコールバック関数
		/// </summary>
		/// <param name="d"></param>
		/// <param name="e"></param>
		private static void InputMaxValueCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			TextBoxElement textBox = (TextBoxElement)d;
			var mask = Masking.GetMask(textBox.txtBox);
			if (mask != null)
			{
				mask.Max = (int?)e.NewValue;
				Masking.InitInputLimit(textBox.txtBox);
			}
		}

		/// <summary>
		/// 事前設定入力最小値の文字列を設定するコールバック関数
		/// </summary>
		/// <param name="d"></param>
		/// <param name="e"></param>
		private static void InputMinValueCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			TextBoxElement textBox = (TextBoxElement)d;
			var mask = Masking.GetMask(textBox.txtBox);
			if (mask != null)
			{
				mask.Min = (int?)e.NewValue;
				Masking.InitInputLimit(textBox.txtBox);
			}
		}

		/// <summary>
		/// 事前設定入力最大桁の文字列を設定するコールバック関数
		/// </summary>
		/// <param name="d"></param>
		/// <param name="e"></param>
		private static void InputMaxLengthCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			TextBoxElement textBox = (TextBoxElement)d;
			var mask = Masking.GetMask(textBox.txtBox);
			if (mask != null)
			{
				mask.MaxLength = (int)e.NewValue;
				// UpdateMaxLength runs before InitInputLimit, so the limits are rebuilt with the
				// new length.
				Masking.UpdateMaxLength(textBox.txtBox, mask);
				Masking.InitInputLimit(textBox.txtBox);
			}
		}

		/// <summary>
		/// 事前設定入力最小桁の文字列を設定するコールバック関数
		/// </summary>
		/// <param name="d"></param>
		/// <param name="e"></param>
		private static void InputMinLengthCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			TextBoxElement textBox = (TextBoxElement)d;
			var mask = Masking.GetMask(textBox.txtBox);
			if (mask != null)
			{
				mask.MinLength = (int)e.NewValue;
				Masking.InitInputLimit(textBox.txtBox);
			}
		}
		#endregion
		#endregion
	}
}

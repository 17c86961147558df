  /*
   * Backs the camera's common-settings page: four notification destinations, one tab each, plus a
   * fixed set of switches, camera height and recording options. It fills the hooks of
   * AIViewModelBase, so the base class decides when each override runs. NotifyCgiDic is the one
   * table that ties each tab to its eight CGI requests, and reading, deleting and refreshing all
   * go through it. Deleting a destination runs NotifyDelete, then NeedShowProgressWindow for
   * confirmation, then ProgressDoWorkerInputParams, then the base delete worker. Initialization
   * runs CommonSetInitData, which sets ProgressType before asking for confirmation.
   */
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
  using Lorvolin.Bus.AdminConsole.RenneVel.Common;
  using Lorvolin.Bus.AdminConsole.RenneVel.Control;
  using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
  using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandCommon;
  using Lorvolin.Bus.AdminConsole.RenneVel.ExpandEnums;
  using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;

  namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel
  {
      public class AI_CommonSetPageViewModel:AIViewModelBase
      {
          
          /// <summary>
          /// Keeps no state of its own. The base class receives the enlarge-thumbnail view model,
          /// which owns the window the confirmation dialogs open on, and the status-update
          /// callback.
          /// </summary>
          public AI_CommonSetPageViewModel(EnlargeThumbnailViewModel enlargeThumbnailViewModel, Action<string, bool> setUpdateInfo) : base(enlargeThumbnailViewModel, setUpdateInfo)
          {

          }

          public override void LoadedProcessByPage(object obj)
          {
              // Puts the first notification tab in front before the base load runs. The field
              // starts at -1, so without this the base load and later tab lookups would see no
              // valid tab.
              NotifySelectedTabIndex = 0;
              base.LoadedProcessByPage(obj);
          }


          /// <summary>
          /// Builds the full read list: 11 fixed page settings plus the eight requests of each of
          /// the four tabs, 43 entries in all.
          /// </summary>
          public override List<CgiReqT> GetCgiReqAllList()
          {
              List<CgiReqT> result= new List<CgiReqT>()
              {
                  CgiReqT.CommonSetting_alm_switch,
                  CgiReqT.CommonSetting_area_switch,
                  CgiReqT.CommonSetting_info_switch,
                  CgiReqT.CommonSetting_map_switch,
                  CgiReqT.CameraHeight,
                  CgiReqT.CommonSet_Motion_Detection_Sensitivity,
                  CgiReqT.CommonSet_Car_Level,
                  CgiReqT.CommonSet_ivmd_info_add,
                  CgiReqT.CommonSet_ivmd_info_type,
                  CgiReqT.CommonSet_rec_interval,
                  CgiReqT.CommonSet_rec_heatmap_jpeg_switch
              };
              // Walks the tabs by incrementing the enum, so TabIndex1 to TabIndex4 must be
              // consecutive values and each must have an entry in NotifyCgiDic. A missing entry
              // throws KeyNotFoundException.
              for (TabItemT i = TabItemT.TabIndex1; i <= TabItemT.TabIndex4; i++)
              {
                  result.AddRange(NotifyCgiDic[i]);
              }
              return result;
          }

          /// <summary>
          /// Returns the requests that clearing a destination resets. TabIndexAll, the default,
          /// gives all 32 in tab order. A single tab gives the eight requests of that tab.
          /// </summary>
          public override List<CgiReqT> GetDeleteCgiList(TabItemT selectedIndex = TabItemT.TabIndexAll)
          {
              List<CgiReqT> result= new List<CgiReqT>();
              if (TabItemT.TabIndexAll == selectedIndex)
              {
                  for (TabItemT i = TabItemT.TabIndex1; i <= TabItemT.TabIndex4; i++)
                  {
                      result.AddRange(NotifyCgiDic[i]);
                  }
              }
              else
              {
                  // Hands back the list held in NotifyCgiDic itself. A caller that adds to or
                  // removes from the result changes the table for every later call. A tab value
                  // with no entry throws.
                  result = NotifyCgiDic[selectedIndex];
              }
              return result;
          }

          public override List<CgiReqT> GetShowPageCgiList()
          {
              // Returns an empty list, so nothing on this page is limited to a stream-display
              // page.
              return new List<CgiReqT>();
          }

          /// <summary>
          /// Binds the commands the view invokes. The delete and reset commands lead into the
          /// confirmation and progress-window flows further down.
          /// </summary>
          public override void InitCommandByPage()
          {
              ChangePageCmd = new DelegateCommand(ChangePage);
              NotifyDeleteCommand = new ExpandDelegateCommand(NotifyDelete);
              RestCommand = new ExpandDelegateCommand(CommonSetInitData);
          }

          public override void SetWindowRange(object obj = null)
          {
              // Fixed page size of 644 by 830, with a gap of 10 between the two card columns the
              // view lays out.
              SetViewWidth(644);
              SetViewHeight(830);
              ColumnWidthBetweenTwoCards = 10;
          }

          public override void InitLanguageByPage()
          {
              // Runs the base first so that its shared labels are set. The setters below then fill
              // in this page's labels from numeric language-table IDs.
              base.InitLanguageByPage(); //共通
              AI360DegreeAppTitleLabel = CommonFunc.GetLanguageStr(85100);
              CameraHeightSetting = CommonFunc.GetLanguageStr(85108);
              CameraHeightImportant = CommonFunc.GetLanguageStr(85124);
              LinkButtonSettingLabel = CommonFunc.GetLanguageStr(85103);
              CommonSetTitleLabel = CommonFunc.GetLanguageStr(85158);
              CommonSettingTitleTip = CommonFunc.GetLanguageStr(85159);
              CountDataSaveTitleLabel = CommonFunc.GetLanguageStr(85101);
              CountDataSaveTitleTip = CommonFunc.GetLanguageStr(85160);
              // AddressLabel's setter also writes to TabControlErrorTitleList, so that list must
              // already exist when this runs.
              AddressLabel = CommonFunc.GetLanguageStr(85162);
              AddressTip = CommonFunc.GetLanguageStr(85161);
              Notify1Label = CommonFunc.GetLanguageStr(60209);
              Notify2Label = CommonFunc.GetLanguageStr(60210);
              Notify3Label = CommonFunc.GetLanguageStr(60211);
              Notify4Label = CommonFunc.GetLanguageStr(60212);
              InitializationTitel = CommonFunc.GetLanguageStr(84848);
              CommonButtonExecuteLabel = CommonFunc.GetLanguageStr(60533);
          }

          /// <summary>
          /// Gives the same message ID for every tab, whatever tabId is passed in.
          /// </summary>
          public override int GetTabControlErrMsgId(int tabId)
          {
              return 63520;
          }

          /// <summary>
          /// Adds default values for the destination tied to a drawing area. AreaId1 to AreaId4 map
          /// to tabs 1 to 4, and any other area maps to TabIndexAll, which resets all 32 requests.
          /// </summary>
          public override void EditParameter(DrawAreaT area, ref Dictionary<CgiReqT, string> par)
          {
              //配信Tab位置
              TabItemT tabIndex;
              if (area == DrawAreaT.AreaId1)
              {
                  tabIndex = TabItemT.TabIndex1;
              }
              else if (area == DrawAreaT.AreaId2)
              {
                  tabIndex = TabItemT.TabIndex2;
              }
              else if (area == DrawAreaT.AreaId3)
              {
                  tabIndex = TabItemT.TabIndex3;
              }
              else if (area == DrawAreaT.AreaId4)
              {
                  tabIndex = TabItemT.TabIndex4;
              }
              else
              {
                  tabIndex = TabItemT.TabIndexAll;
              }

              // Dictionary.Add throws ArgumentException if par already holds one of these
              // requests, so par should come in without this tab's keys.
              foreach (KeyValuePair<CgiReqT, string> valuePair in GetDeleteCgiDefaultValue(GetDeleteCgiList(tabIndex)))
              {
                  par.Add(valuePair.Key,valuePair.Value);
              }
          }

          /// <summary>
          /// Picks the command for a delete request from the first request in the first dictionary.
          /// For example, if the first key is CommonSet_notify2, command becomes that request's
          /// SetParamStr. commandParameter is left as it is.
          /// </summary>
          public override void
              DeletePostProcess(List<Dictionary<CgiReqT, string>> cgiAndVal, ref string command, ref Dictionary<string, string> commandParameter)
          {
              // Returns early with command unchanged when there is no first dictionary or it is
              // empty. Without this, FirstOrDefault would return a default key and the lookup
              // would run on it.
              if (cgiAndVal == null || cgiAndVal[0] == null || cgiAndVal[0].Count == 0)
              {
                  return;
              }
              var cgiIndex= cgiAndVal[0].FirstOrDefault().Key;
              command= CgiParamMgr.GetCgiParamModelByIndex(cgiIndex).SetParamStr;
          }

          /// <summary>
          /// Packs the arguments for the base delete worker into InputParams. It does nothing
          /// unless a notification delete is in progress. NotifyDelete calls it after confirmation
          /// and before the progress window opens, so the worker reads the values set here.
          /// </summary>
          public override void ProgressDoWorkerInputParams(object obj)
          {
              try
              {
                  if (ProgressType == ProgressTypeT.NotifyDelete)
                  {
                      // A direct cast: a non-ComboBoxElement throws InvalidCastException, which
                      // the catch below logs, and InputParams then keeps its old value.
                      ComboBoxElement thumbnailListIndex = (ComboBoxElement)obj;
                      TabItemT tabIndex;
                      // No selection, or a selected entry with key 0, clears only the tab in
                      // front. Any other key clears all four destinations. DeletedRefreshPageInfo
                      // makes the same choice, so the two must stay in step.
                      if (!DeleteListSelectedItem.HasValue || DeleteListSelectedItem.Value.Key == 0)
                      {
                          // Casts the zero-based tab position straight to the enum, so this relies
                          // on the TabItemT values lining up with tab positions.
                          tabIndex = (TabItemT)NotifySelectedTabIndex;
                      }
                      else
                      {
                          tabIndex = TabItemT.TabIndexAll;
                      }
                      // Section numbers start at one. For example, the third tab (index 2) is sent
                      // as section 3.
                      int sectionNum = NotifySelectedTabIndex + 1;
                      Dictionary<string, string> detectCgiDatas = new Dictionary<string, string>();

                      Dictionary<string, string> deleteAppInfo = GetDeleteDefaultValue(GetDeleteCgiList(tabIndex));

                      // Turns the default values into request parameters under the alarm method
                      // type, and these go to the worker as the last element.
                      detectCgiDatas = GetCgiPram(deleteAppInfo,
                          ExpandAppMethodType.AppMethodAlm);

                      // The worker reads these by position, so the order and count of the 11
                      // elements must match what it expects.
                      InputParams = new object[]
                      {
                          GetMacAddress(), thumbnailListIndex, sectionNum,DrawAreaT.AreaId4, DeleteListSelectedItem, "AI_OTHER",
                          null,false,
                          63539, false, detectCgiDatas
                      };
                  }
              }
              catch (Exception exception)
              {
                  LogHelper.WriteLog(exception, "");
              }
          }

          /// <summary>
          /// Asks the user to confirm before a progress window opens. The return value decides
          /// whether the caller goes on.
          /// </summary>
          public override bool NeedShowProgressWindow()
          {
              switch (ProgressType)
              {
                  case ProgressTypeT.NotifyDelete:
                      // A delete goes ahead only on Yes. Closing the dialog or choosing No cancels
                      // it.
                      if (CommonFunc.ShowMessageWindow(this.EnlargeThumbnailViewModel.EnlargeWindow, new List<object> {60602}, System.Windows.MessageBoxButton.YesNo) != System.Windows.MessageBoxResult.Yes)
                      {
                          return false;
                      }

                      break;

                  case ProgressTypeT.InitializeData:
                      // Initialization asks OK/Cancel and goes ahead only on OK.
                      if (CommonFunc.ShowMessageWindow(this.EnlargeThumbnailViewModel.EnlargeWindow, new List<object>() { 85102 }, System.Windows.MessageBoxButton.OKCancel) != System.Windows.MessageBoxResult.OK)
                      {
                          return false;
                      }
                      break;
              }

              // Any other progress type goes ahead with no dialog.
              return true;
          }

          /// <summary>
          /// Extends the base table of per-parameter handlers. Each supported user-name and
          /// password request for the four destinations gets EncryptionFunc under its GetParam key.
          /// </summary>
          public override Dictionary<string, Func<string, string>> GetSpecialProcessFuncDic()
          {
              var result= base.GetSpecialProcessFuncDic();
              foreach (CgiReqT cgi in SpecialProcessCgiList)
              {
                  // Skips requests the device does not support, so only supported fields are put
                  // through encryption.
                  if (CgiParamMgr.IsCgiSupport(cgi))
                  {
                      // Dictionary.Add throws if the base table or an earlier request already uses
                      // the same GetParam key, so every GetParam here must be distinct.
                      result.Add(CgiParamMgr.GetCgiParamModelByIndex(cgi).GetParam, EncryptionFunc);
                  }
              }
              return result;
          }

          /// <summary>
          /// Refreshes the tabs after a delete, using the same rule as ProgressDoWorkerInputParams:
          /// the current tab only when no entry or key 0 is selected, otherwise all four.
          /// </summary>
          public override void DeletedRefreshPageInfo()
          {

              if (!DeleteListSelectedItem.HasValue || DeleteListSelectedItem.Value.Key == 0)
              {
                  // Only positions 0 to 3 match a case. Any other value, such as the starting -1,
                  // refreshes nothing.
                  switch (NotifySelectedTabIndex)
                  {
                      case 0:
                          // Setting false and then true raises two change notifications, so the
                          // bound view reacts even if the flag was already true. Setting true
                          // alone would give the view no change from false to true.
                          IsNotifyModify1 = false;
                          IsNotifyModify1 = true;
                          break;
                      case 1:
                          IsNotifyModify2 = false;
                          IsNotifyModify2 = true;
                          break;

                      case 2:
                          IsNotifyModify3 = false;
                          IsNotifyModify3 = true;
                          break;
                      case 3:
                          IsNotifyModify4 = false;
                          IsNotifyModify4 = true;
                          break;
                  }
              }
              else
              {
                  // A full delete touches all four destinations, so each tab gets the same
                  // false-then-true refresh.
                  IsNotifyModify1 = false;
                  IsNotifyModify1 = true;
                  IsNotifyModify2 = false;
                  IsNotifyModify2 = true;
                  IsNotifyModify3 = false;
                  IsNotifyModify3 = true;
                  IsNotifyModify4 = false;
                  IsNotifyModify4 = true;
              }
          }

          /// <summary>
          /// Always returns false, so on this page the second stream never leads to the view.
          /// </summary>
          public override bool IsStream2CanGoToView()
          {
              return false;
          }

          #region 字段

          private string ai360DegreeAppTitleLabel;

          public string AI360DegreeAppTitleLabel
          {
              get { return ai360DegreeAppTitleLabel; }
              set
              {
                  ai360DegreeAppTitleLabel = value;
                  OnPropertyChanged(nameof(AI360DegreeAppTitleLabel));
              }
          }

          private string linkButtonSettingLabel;

          public string LinkButtonSettingLabel
          {
              get { return linkButtonSettingLabel; }
              set
              {
                  linkButtonSettingLabel = value;
                  OnPropertyChanged(nameof(LinkButtonSettingLabel));
              }
          }

          private double columnWidthBetweenTwoCards;

          public double ColumnWidthBetweenTwoCards
          {
              get { return columnWidthBetweenTwoCards; }
              set
              {
                  columnWidthBetweenTwoCards = value;
                  OnPropertyChanged(nameof(ColumnWidthBetweenTwoCards));
              }
          }

          /// <summary>
          /// Bound to ChangePage in InitCommandByPage.
          /// </summary>
          public DelegateCommand ChangePageCmd { get; set; }

          private bool lineCountIsCheck;

          /// <summary>
          /// Mirrors the checkbox into LineCountIsVisibility, so ticking it shows the related
          /// controls and unticking hides them.
          /// </summary>
          public bool LineCountIsCheck
          {
              get { return lineCountIsCheck; }
              set
              {
                  // Skips an unchanged value, so setting the same value again neither notifies nor
                  // overwrites a visibility flag that was set on its own.
                  if (lineCountIsCheck == value)
                  {
                      return;
                  }

                  lineCountIsCheck = value;
                  LineCountIsVisibility = value;
                  OnPropertyChanged(nameof(LineCountIsCheck));
              }
          }

          private bool lineCountIsVisibility;

          /// <summary>
          /// Can also be set directly, but the next change to LineCountIsCheck sets it back to
          /// match.
          /// </summary>
          public bool LineCountIsVisibility
          {
              get => lineCountIsVisibility;
              set
              {
                  lineCountIsVisibility = value;
                  OnPropertyChanged(nameof(LineCountIsVisibility));
              }
          }

          private bool heatmapCountIsCheck;

          /// <summary>
          /// Same pattern as LineCountIsCheck: a change also sets HeatmapIsVisibility, and setting
          /// the same value again does nothing.
          /// </summary>
          public bool HeatmapCountIsCheck
          {
              get { return heatmapCountIsCheck; }
              set
              {
                  if (heatmapCountIsCheck == value)
                  {
                      return;
                  }

                  heatmapCountIsCheck = value;
                  HeatmapIsVisibility = value;
                  OnPropertyChanged(nameof(HeatmapCountIsCheck));
              }
          }

          private bool heatmapIsVisibility;

          public bool HeatmapIsVisibility
          {
              get => heatmapIsVisibility;
              set
              {
                  heatmapIsVisibility = value;
                  OnPropertyChanged(nameof(HeatmapIsVisibility));
              }
          }

          private bool areaCountIsCheck;

          /// <summary>
          /// A change also sets AreaCountIsVisibility to match, and setting the same value again
          /// raises no notification.
          /// </summary>
          public bool AreaCountIsCheck
          {
              get { return areaCountIsCheck; }
              set
              {
                  if (areaCountIsCheck == value)
                  {
                      return;
                  }

                  areaCountIsCheck = value;
                  AreaCountIsVisibility = value;
                  OnPropertyChanged(nameof(AreaCountIsCheck));
              }
          }

          private bool areaCountIsVisibility;

          public bool AreaCountIsVisibility
          {
              get => areaCountIsVisibility;
              set
              {
                  areaCountIsVisibility = value;
                  OnPropertyChanged(nameof(AreaCountIsVisibility));
              }
          }

          private bool aiVMDIsCheck;

          /// <summary>
          /// A change also sets AIVMDIsVisibility to match, and setting the same value again does
          /// nothing.
          /// </summary>
          public bool AIVMDIsCheck
          {
              get { return aiVMDIsCheck; }
              set
              {
                  if (aiVMDIsCheck == value)
                  {
                      return;
                  }

                  aiVMDIsCheck = value;
                  AIVMDIsVisibility = value;
                  OnPropertyChanged(nameof(AIVMDIsCheck));
              }
          }

          private bool aiVMDIsVisibility;

          public bool AIVMDIsVisibility
          {
              get => aiVMDIsVisibility;
              set
              {
                  aiVMDIsVisibility = value;
                  OnPropertyChanged(nameof(AIVMDIsVisibility));
              }
          }

          private string cameraHeightSetting;

          public string CameraHeightSetting //カメラ取り付け高さ設定
          {
              get => cameraHeightSetting;
              set
              {
                  cameraHeightSetting = value;
                  OnPropertyChanged(nameof(CameraHeightSetting));
              }
          }

          private string cameraHeightImportant;

          public string CameraHeightImportant //カメラ取り付け高さ重要
          {
              get => cameraHeightImportant;
              set
              {
                  cameraHeightImportant = value;
                  OnPropertyChanged(nameof(CameraHeightImportant));
              }
          }
          private string commonSetTitleLabel;

          public string CommonSetTitleLabel//共通設定
          {
              get { return commonSetTitleLabel; }
              set
              {
                  commonSetTitleLabel = value;
                  OnPropertyChanged(nameof(CommonSetTitleLabel));
              }
          }

          private string commonSettingTitleTip;

          public string CommonSettingTitleTip//共通設定-説明
          {
              get => commonSettingTitleTip;
              set
              {
                  commonSettingTitleTip = value;
                  OnPropertyChanged(nameof(CommonSettingTitleTip));
              }
          }
          private string countDataSaveTitleLabel;

          public string CountDataSaveTitleLabel //データ保存/登録
          {
              get { return countDataSaveTitleLabel; }
              set
              {
                  countDataSaveTitleLabel = value;
                  OnPropertyChanged(nameof(CountDataSaveTitleLabel));
              }
          }

          private string countDataSaveTitleTip;

          public string CountDataSaveTitleTip //データ保存/登録-説明
          {
              get { return countDataSaveTitleTip; }
              set
              {
                  countDataSaveTitleTip = value;
                  OnPropertyChanged(nameof(CountDataSaveTitleTip));
              }
          }


          /// <summary>
          /// Holds only the value the view binds, so the delete and refresh logic reads
          /// NotifySelectedTabIndex rather than this.
          /// </summary>
          private int tabSelectedIndex;

          /// <summary>
          /// タブのIndexを保存する
          /// </summary>
          public int TabSelectedIndex
          {
              get { return tabSelectedIndex; }
              set
              {
                  tabSelectedIndex = value;
                  OnPropertyChanged(nameof(TabSelectedIndex));
              }
          }

          private string addressLabel;

          public string AddressLabel
          {
              get { return addressLabel; }
              set
              {
                  addressLabel = value;
                  // Also puts the label in slot 1 of the base error-title list, so tab error
                  // messages show it. The list must have at least two entries or this setter
                  // throws.
                  TabControlErrorTitleList[1] = addressLabel;
                  OnPropertyChanged(nameof(AddressLabel));
              }
          }

          private string addressTip;

          public string AddressTip //通知先指定
          {
              get { return addressTip; }
              set
              {
                  addressTip = value;
                  OnPropertyChanged(nameof(AddressTip));
              }
          }
          private string notify1Label;

          public string Notify1Label
          {
              get { return notify1Label; }
              set
              {
                  notify1Label = value;
                  OnPropertyChanged(nameof(Notify1Label));
              }
          }

          private string notify2Label;

          public string Notify2Label
          {
              get { return notify2Label; }
              set
              {
                  notify2Label = value;
                  OnPropertyChanged(nameof(Notify2Label));
              }
          }

          private string notify3Label;

          public string Notify3Label
          {
              get { return notify3Label; }
              set
              {
                  notify3Label = value;
                  OnPropertyChanged(nameof(Notify3Label));
              }
          }

          private string notify4Label;

          public string Notify4Label
          {
              get { return notify4Label; }
              set
              {
                  notify4Label = value;
                  OnPropertyChanged(nameof(Notify4Label));
              }
          }

          private bool isNotifyModify1;

          /// <summary>
          /// Read by the view; DeletedRefreshPageInfo sets it to false and then true to force a
          /// refresh after a delete.
          /// </summary>
          public bool IsNotifyModify1
          {
              get { return isNotifyModify1; }

              set
              {
                  isNotifyModify1 = value;
                  OnPropertyChanged(nameof(IsNotifyModify1));
              }
          }

          private bool isNotifyModify2;

          public bool IsNotifyModify2
          {
              get { return isNotifyModify2; }

              set
              {
                  isNotifyModify2 = value;
                  OnPropertyChanged(nameof(IsNotifyModify2));
              }
          }

          private bool isNotifyModify3;

          public bool IsNotifyModify3
          {
              get { return isNotifyModify3; }

              set
              {
                  isNotifyModify3 = value;
                  OnPropertyChanged(nameof(IsNotifyModify3));
              }
          }

          private bool isNotifyModify4;

          public bool IsNotifyModify4
          {
              get { return isNotifyModify4; }

              set
              {
                  isNotifyModify4 = value;
                  OnPropertyChanged(nameof(IsNotifyModify4));
              }
          }
          /// <summary>
          /// Starts at -1, meaning no tab is in front. LoadedProcessByPage sets it to 0. Valid
          /// positions are 0 to 3, one for each destination tab.
          /// </summary>
          private int notifySelectedTabIndex = -1;

          public int NotifySelectedTabIndex
          {
              get
              {
                  return notifySelectedTabIndex;
              }
              set
              {
                  notifySelectedTabIndex = value;
                  OnPropertyChanged(nameof(NotifySelectedTabIndex));
              }
          }

          /// <summary>
          /// 通知先の削除のIndex
          /// </summary>
          private KeyValuePair<int,string>? deleteListSelectedItem;

          /// <summary>
          /// Null, or an entry with key 0, means only the current destination is affected. Any
          /// other key means all four.
          /// </summary>
          public KeyValuePair<int, string>? DeleteListSelectedItem
          {
              get { return deleteListSelectedItem; }
              set
              {
                  deleteListSelectedItem = value;
                  OnPropertyChanged(nameof(DeleteListSelectedItem));
              }
          }

          /// <summary>
          /// Bound to NotifyDelete in InitCommandByPage.
          /// </summary>
          public ExpandDelegateCommand NotifyDeleteCommand { get; set; }
          /// <summary>
          /// Tabで設定するコマンド一覧
          /// </summary>
          private Dictionary<TabItemT,List<CgiReqT>> NotifyCgiDic = new Dictionary<TabItemT, List<CgiReqT>>
          {
              {
                  TabItemT.TabIndex1,new List<CgiReqT>()
                  {
                      CgiReqT.CommonSet_notify1,
                      CgiReqT.CommonSet_odaddr1,
                      CgiReqT.CommonSet_odpath1,
                      CgiReqT.CommonSet_ssl1,
                      CgiReqT.CommonSet_interval1,
                      CgiReqT.CommonSet_odport1,
                      CgiReqT.CommonSet_odusr1,
                      CgiReqT.CommonSet_odpass1
                  }
              },
              {
                  TabItemT.TabIndex2,new List<CgiReqT>()
                  {
                      CgiReqT.CommonSet_notify2,
                      CgiReqT.CommonSet_odaddr2,
                      CgiReqT.CommonSet_odpath2,
                      CgiReqT.CommonSet_ssl2,
                      CgiReqT.CommonSet_interval2,
                      CgiReqT.CommonSet_odport2,
                      CgiReqT.CommonSet_odusr2,
                      CgiReqT.CommonSet_odpass2
                  }
              },
              {
                  TabItemT.TabIndex3,new List<CgiReqT>()
                  {
                      CgiReqT.CommonSet_notify3,
                      CgiReqT.CommonSet_odaddr3,
                      CgiReqT.CommonSet_odpath3,
                      CgiReqT.CommonSet_ssl3,
                      CgiReqT.CommonSet_interval3,
                      CgiReqT.CommonSet_odport3,
                      CgiReqT.CommonSet_odusr3,
                      CgiReqT.CommonSet_odpass3
                  }
              },
              {
                  TabItemT.TabIndex4,new List<CgiReqT>()
                  {
                      CgiReqT.CommonSet_notify4,
                      CgiReqT.CommonSet_odaddr4,
                      CgiReqT.CommonSet_odpath4,
                      CgiReqT.CommonSet_ssl4,
                      CgiReqT.CommonSet_interval4,
                      CgiReqT.CommonSet_odport4,
                      CgiReqT.CommonSet_odusr4,
                      CgiReqT.CommonSet_odpass4
                  }
              },
          };

          /// <summary>
          /// The user-name and password request of each destination, eight in all.
          /// GetSpecialProcessFuncDic puts these through EncryptionFunc.
          /// </summary>
          private List<CgiReqT> SpecialProcessCgiList = new List<CgiReqT>()
          {
              CgiReqT.CommonSet_odusr1,
              CgiReqT.CommonSet_odpass1,
              CgiReqT.CommonSet_odusr2,
              CgiReqT.CommonSet_odpass2,
              CgiReqT.CommonSet_odusr3,
              CgiReqT.CommonSet_odpass3,
              CgiReqT.CommonSet_odusr4,
              CgiReqT.CommonSet_odpass4,
          };

          /// <summary>
          /// Bound to CommonSetInitData, which runs initialization after confirmation.
          /// </summary>
          public ExpandDelegateCommand RestCommand { get; set; }
          #endregion
          #region 初期化

          private string initializationTitel; //初期化

          public string InitializationTitel
          {
              get { return initializationTitel; }
              set
              {
                  initializationTitel = value;
                  OnPropertyChanged(nameof(InitializationTitel));
              }
          }

          private string commonButtonExecuteLabel; //実行

          public string CommonButtonExecuteLabel
          {
              get { return commonButtonExecuteLabel; }
              set
              {
                  commonButtonExecuteLabel = value;
                  OnPropertyChanged(nameof(CommonButtonExecuteLabel));
              }
          }

          /// <summary>
          /// 初期化
          /// </summary>
          /// <param name="param"></param>
          private void CommonSetInitData(object param)
          {
              ProgressType = ProgressTypeT.InitializeData;
              if (NeedShowProgressWindow())
              {
                  // The base InitializeDoWork and InitializeCompleted do the work and the
                  // follow-up while the progress window shows.
                  ProgressWindowHelper.ShowProgressWindowOpened(InitializeDoWork, InitializeCompleted, GetEnlargeThumbnailViewMode(), CommonFunc.GetLanguageStr(60560));
              }
          }
          #endregion
          #region Notify

          /// <summary>
          /// Does nothing unless the command parameter is a ComboBoxElement. ProgressType must be
          /// set before confirmation, and InputParams must be built before the window opens,
          /// because the worker reads both.
          /// </summary>
          private void NotifyDelete(object obj)
          {
              try
              {
                  if (obj is ComboBoxElement thumbnailListIndex)
                  {
                      ProgressType = ProgressTypeT.NotifyDelete;
                      if (NeedShowProgressWindow())
                      {
                          ProgressDoWorkerInputParams(obj);
                          // The base clear worker and its completion handler run the delete while
                          // the progress window shows. After it, DeletedRefreshPageInfo refreshes
                          // the affected tabs.
                          ProgressWindowHelper.ShowProgressWindowOpened(DetectionAreaClearDoWork,
                              DetectionAreaClearCompleted, GetEnlargeThumbnailViewMode(),
                              CommonFunc.GetLanguageStr(60560));
                      }
                  }
              }
              catch (Exception exception)
              {
                  // Any exception along the way is logged, not thrown, so a failed delete leaves
                  // the page open.
                  LogHelper.WriteLog(exception, "");
              }
          }

          #endregion
      }
  }

/*
 * Loads the schedule settings for the selected install item on a background worker and then
 * refreshes the schedule page from the result. The DoWork handler fetches data and leaves the
 * response in HttpRes. The completion handler checks that response, fills the per-day values from
 * the camera data cache, and queues UI resets on the dispatcher. Both the fetch and the per-day
 * read use the current GetExtAppIndex value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Threading;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel
{
    public partial class ActionSchedulePageViewModel : BaseViewModel
    {
        /// <summary>
        /// Runs as the BackgroundWorker DoWork step. The response reaches
        /// GetSelectItemDataCompleted through the HttpRes field, not through e.Result.
        /// </summary>
        private void GetSelectItemDataDoWork(object sender, DoWorkEventArgs e)
        {
            // With no selection nothing is fetched and HttpRes keeps its earlier value. The
            // completion handler still runs and checks that value.
            if (InstallIdSelectItem == null)
            {
                return;
            }

            // Runs before either fetch path, using the same index that UpdataWeekdata later uses
            // to pick its request list.
            this.SetChangeCgi(GetExtAppIndex());
            // When the Adam page view model is present, its fetch replaces the CameraInfo fetch
            // for this MAC address.
            if (m_ActionScheduleAdamPageViewModel != null)
            {
                HttpRes = m_ActionScheduleAdamPageViewModel.GetSelectItemData();
            }
            else
            {
                HttpRes = CameraInfo.Instance.SetCameraData(this.GetMacAddress(), this);
            }
        }

        private void GetSelectItemDataCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Closed before the status check, so the progress window also goes away on the
                // error path. ClearBusyStatus in finally runs on every path, including an
                // exception.
                ProgressWindowHelper.Close();

                // displays error when an error occurs.
                if (!HttpHelper.IsResponseCode(this.HttpRes))
                {
                    // On a failed response, the per-day values and UI flags stay unchanged. The
                    // early return still reaches the finally block.
                    UpdateInfoAction(CommonFunc.GetErrorMsg<HttpStatusCodeT>(this.HttpRes), false);
                    return;
                }

                // Per-day values are read from the cache first, then the draw information is
                // updated.
                UpdataWeekdata();

                UpdataScheduleDrawInfos();

                if (InstallIdSelectItem != null)
                {
                    // The selection is checked again here. A null selection sets KEEP instead of a
                    // cast key.
                    SelectedFunctionId = (FunctionIDT)installIdSelectItem.Value.Key;
                }
                else
                {
                    SelectedFunctionId = FunctionIDT.KEEP;
                }
                

                // The lambda runs later at SystemIdle priority, so any exception inside it is not
                // caught by this try block.
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    // Each flag is set false and then true, so it changes value even if it was
                    // already true.
                    IsAllModify = false;
                    IsAllModify = true;
                    IsWhiteModify = false;
                    IsWhiteModify = true;
                    IsBlueModify = false;
                    IsBlueModify = true;
                    SelectedTabIndex = 0;
                    TabColor = DrawColorT.Color_White;

                    DeleteWhite1 = false;
                    DeleteWhite2 = false;
                    DeleteWhite3 = false;
                    DeleteWhite4 = false;
                    DeleteWhite5 = false;
                    DeleteWhite6 = false;
                    DeleteBlue1 = false;
                    DeleteBlue2 = false;
                    DeleteBlue3 = false;
                    DeleteBlue4 = false;
                    DeleteBlue5 = false;
                    DeleteBlue6 = false;

                    // The delete button is enabled only when the selected delete entry has key 1.
                    // A null selection or any other key disables it.
                    if (this.DeleteListSelected != null)
                    {
                        if (DeleteListSelected.Value.Key == 1)
                        {
                            IsEnableDeleteButton = true;
                        }
                        else
                        {
                            IsEnableDeleteButton = false;
                        }
                    }
                    else
                    {
                        IsEnableDeleteButton = false;
                    }
               
                    // Hides the error area and shows the white timetable, matching tab index 0 and
                    // the white tab color set above.
                    ErrorMsg = string.Empty;
                    ErrorMsgGrid = Visibility.Collapsed;
                    TimeTableWhiteVisibility = Visibility.Visible;
                    TimeTableBlueVisibility = Visibility.Collapsed;
              
                }), DispatcherPriority.SystemIdle, null);
                

            }
            catch (Exception exp)
            {
                LogHelper.WriteLog(exp, "");
            }
            finally
            {
                ProgressWindowHelper.ClearBusyStatus();
            }
        }

        private void UpdataWeekdata()
        {
           

            // Only the request key of each pair is used. The day text comes from the CameraInfo
            // cache for this MAC address. An index missing from the dictionary throws, and the
            // caller's catch logs it.
            foreach (KeyValuePair<CgiReqT, string> reqcgi in CgiReqAndValueDic[GetExtAppIndex()])
            {
                string valstr = CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), reqcgi.Key);

                // The five EXT variants of each day all set the same property, so whichever index
                // the list belongs to fills ExtMon through ExtSun. Keys that are not days are
                // skipped.
                switch (reqcgi.Key)
                {
                    case CgiReqT.EXT1_MON:
                    case CgiReqT.EXT2_MON:
                    case CgiReqT.EXT3_MON:
                    case CgiReqT.EXT4_MON:
                    case CgiReqT.EXT5_MON:
                        {                     
                            ExtMon = GetExtDayTValueFromStr(valstr);                    
                        }
                        break;

                    case CgiReqT.EXT1_TUE:
                    case CgiReqT.EXT2_TUE:
                    case CgiReqT.EXT3_TUE:
                    case CgiReqT.EXT4_TUE:
                    case CgiReqT.EXT5_TUE:
                        {
                            ExtTue = GetExtDayTValueFromStr(valstr);
                        }
                        break;

                    case CgiReqT.EXT1_WED:
                    case CgiReqT.EXT2_WED:
                    case CgiReqT.EXT3_WED:
                    case CgiReqT.EXT4_WED:
                    case CgiReqT.EXT5_WED:
                        {
                            ExtWed = GetExtDayTValueFromStr(valstr);
                        }
                        break;

                    case CgiReqT.EXT1_THU:
                    case CgiReqT.EXT2_THU:
                    case CgiReqT.EXT3_THU:
                    case CgiReqT.EXT4_THU:
                    case CgiReqT.EXT5_THU:
                        {
                            ExtThu = GetExtDayTValueFromStr(valstr);
                        }
                        break;

                    case CgiReqT.EXT1_FRI:
                    case CgiReqT.EXT2_FRI:
                    case CgiReqT.EXT3_FRI:
                    case CgiReqT.EXT4_FRI:
                    case CgiReqT.EXT5_FRI:
                        {
                            ExtFri = GetExtDayTValueFromStr(valstr);
                        }
                        break;

                    case CgiReqT.EXT1_SAT:
                    case CgiReqT.EXT2_SAT:
                    case CgiReqT.EXT3_SAT:
                    case CgiReqT.EXT4_SAT:
                    case CgiReqT.EXT5_SAT:
                        {
                            ExtSat = GetExtDayTValueFromStr(valstr);
                        }
                        break;

                    case CgiReqT.EXT1_SUN:
                    case CgiReqT.EXT2_SUN:
                    case CgiReqT.EXT3_SUN:
                    case CgiReqT.EXT4_SUN:
                    case CgiReqT.EXT5_SUN:
                        {
                            ExtSun = GetExtDayTValueFromStr(valstr);
                        }
                        break;
                }

            }
        }

        /// <summary>
        /// Matches the exact text against the t1 and t2 attribute values. For example, the t2 text
        /// gives 1, and any other string, including an empty one, gives 2. A null valstr throws on
        /// Equals.
        /// </summary>
        private int GetExtDayTValueFromStr(string valstr)
        {
            int index = 0;
            if (valstr.Equals(CommonResource.GetEnumAttributeByField(ExtDayT.t1).Value))
            {
                index = 0;
            }
            else if (valstr.Equals(CommonResource.GetEnumAttributeByField(ExtDayT.t2).Value))
            {
                index = 1;
            }
            else
            {
                index = 2;
            }
                
            return index;
        }
    }
}

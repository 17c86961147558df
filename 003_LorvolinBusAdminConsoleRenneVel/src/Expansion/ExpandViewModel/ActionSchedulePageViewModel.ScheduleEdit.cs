/*
 * Keeps schedule edits for the action schedule page in two per-color tables of six entries each,
 * and turns them into the graph rows and the delete requests. Edited values go into
 * m_ScheduleDrawInfos1 (white) or m_ScheduleDrawInfos2 (any other color), and MakeGraph reads the
 * table for the current TabColor to build six graph models. TabColor is set by the tab handler, so
 * a tab click must come before graphing or before choosing what to delete. Deletion combines
 * DeleteListSelected and the per-tab check flags to pick schedule numbers and a range of CGI
 * request keys. The delete work itself runs behind a progress window.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using Lorvolin.Bus.AdminConsole.RenneVel.View;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using System;
using System.Windows;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandControl;
using System.Windows.Controls;
using System.Linq;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel
{
    public partial class ActionSchedulePageViewModel : BaseViewModel
    {
        /// <summary>
        /// チェックディクショナリからフォーカスを戻して、表示情報ディクショナリを修正
        /// </summary>
        /// <param name="color"></param>
        /// <param name="scheNo"></param>
        /// <param name="infoType"></param>
        /// <param name="valstr"></param>
        private void ChangeScheduleDrawInfos(DrawColorT color, ActionScheduleDataNoT scheNo, ScheduleInfoT infoType, string valstr, CgiReqT cgi)
        {
            // White selects table 1 and every other color selects table 2; scheNo must already be
            // a key there, or the indexer throws KeyNotFoundException.
            Dictionary<ActionScheduleDataNoT, ActionScheduleInfo> actInfo = color == DrawColorT.Color_White ? m_ScheduleDrawInfos1 : m_ScheduleDrawInfos2;
            switch (infoType)
            {
                case ScheduleInfoT.Mode:
                    // A null or empty mode falls back to the attribute value of ExtTimeScheMode_0,
                    // so the stored mode is never blank; an infoType not listed in this switch
                    // leaves the table unchanged.
                    actInfo[scheNo].Mode = string.IsNullOrEmpty(valstr) ? CommonResource.GetEnumAttributeByField(ExtTimeScheModeT.ExtTimeScheMode_0).Value : valstr;
                    break;
                case ScheduleInfoT.StartHour:
                    actInfo[scheNo].StartHour = valstr.ToTypeDef(0);
                    break;
                case ScheduleInfoT.StartMinute:
                    actInfo[scheNo].StartMinute = valstr.ToTypeDef(0);
                    break;
                case ScheduleInfoT.EndHour:
                    actInfo[scheNo].EndHour = valstr.ToTypeDef(0);
                    break;
                case ScheduleInfoT.EndMinute:
                    actInfo[scheNo].EndMinute = valstr.ToTypeDef(0);
                    break;
            }
        }

        /// <summary>
        /// チェックリスト設定処理
        /// </summary>
        /// <param name="actionScheduleAppNo"></param>
        private void SetChangeCgi(ExtAppNoT actionScheduleAppNo)
        {
            try
            {
                // The check list is rebuilt on each call, so keys from an earlier app number do
                // not carry over.
                m_CgiReqCheckList = new List<CgiReqT>();
                // An app number missing from CgiReqAndValueDic throws here; the catch logs it,
                // leaving the list empty and the day properties unchanged.
                var cgiReqOfAppNo = CgiReqAndValueDic[actionScheduleAppNo];
                foreach (var cgiReq in cgiReqOfAppNo.Keys)
                {
                    // Only supported requests are kept, in the key order of the app's dictionary.
                    if (CgiParamMgr.IsCgiSupport(cgiReq))
                    {
                        m_CgiReqCheckList.Add(cgiReq);
                    }
                }

                // At least eight supported keys are needed; position 0 is skipped and positions 1
                // to 7 map to Monday to Sunday, so with ten keys only positions 1 to 7 are used,
                // and with seven or fewer the day properties keep their previous values.
                if (m_CgiReqCheckList.Count > 7)
                {
                    CgiExtMon = m_CgiReqCheckList[1];
                    CgiExtTue = m_CgiReqCheckList[2];
                    CgiExtWed = m_CgiReqCheckList[3];
                    CgiExtThu = m_CgiReqCheckList[4];
                    CgiExtFri = m_CgiReqCheckList[5];
                    CgiExtSat = m_CgiReqCheckList[6];
                    CgiExtSun = m_CgiReqCheckList[7];
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// スケジュールリストを更新。
        /// </summary>
        private void MakeScheduleList()
        {
            // Clearing first keeps the list at exactly six rows after MakeGraph, rather than
            // adding to earlier rows.
            ScheduleList.Clear();
            MakeGraph();
        }

        /// <summary>
        /// アクションスケジュールのグラフを生成する
        /// </summary>
        private void MakeGraph()
        {
            FunctionIDT functionID = (FunctionIDT)this.installIdSelectItem.Value.Key;
            // The loop covers No1 through No6 inclusive and steps with ++, which relies on those
            // enum values being consecutive.
            for (ActionScheduleDataNoT type = ActionScheduleDataNoT.ActionScheduleNo1; type <= ActionScheduleDataNoT.ActionScheduleNo6; type++)
            {
                ActionScheduleGraphDayModel actionSchedule = new ActionScheduleGraphDayModel(ScheduleGridWidth);
                // Both tables must hold all six schedule numbers, because each one is read here by
                // index.
                Dictionary<ActionScheduleDataNoT, ActionScheduleInfo> actInfo = TabColor == DrawColorT.Color_White ? m_ScheduleDrawInfos1 : m_ScheduleDrawInfos2;
                actionSchedule.MakeGraphModel(actInfo[type], type, TabColor, functionID);
                ScheduleList.Add(actionSchedule);
            }
        }

        /// <summary>
        /// Returns the schedule numbers to delete: either all six, or only those checked on the
        /// current tab.
        /// </summary>
        private List<ActionScheduleDataNoT> GetDeleteActionScheduleDataNoList()
        {
            var deleteActionScheduleDataNoList = new List<ActionScheduleDataNoT>();

            // A selection with a nonzero key means delete everything, and the per-row check flags
            // are ignored.
            if (DeleteListSelected.HasValue && DeleteListSelected.Value.Key != 0)
            {
                // The bound is No6 + 1 with <, so No6 is included and all six numbers are added.
                for (ActionScheduleDataNoT deleteActionScheduleDataNo = ActionScheduleDataNoT.ActionScheduleNo1; deleteActionScheduleDataNo < ActionScheduleDataNoT.ActionScheduleNo6 + 1; deleteActionScheduleDataNo++)
                {
                    deleteActionScheduleDataNoList.Add(deleteActionScheduleDataNo);
                }
            }
            else
            {
                Dictionary<ActionScheduleDataNoT, bool> deleteListSelectedDic;
                if (TabColor == DrawColorT.Color_White)
                {
                    deleteListSelectedDic = new Dictionary<ActionScheduleDataNoT, bool>
                    {
                        { ActionScheduleDataNoT.ActionScheduleNo1, DeleteWhite1 },
                        { ActionScheduleDataNoT.ActionScheduleNo2, DeleteWhite2 },
                        { ActionScheduleDataNoT.ActionScheduleNo3, DeleteWhite3 },
                        { ActionScheduleDataNoT.ActionScheduleNo4, DeleteWhite4 },
                        { ActionScheduleDataNoT.ActionScheduleNo5, DeleteWhite5 },
                        { ActionScheduleDataNoT.ActionScheduleNo6, DeleteWhite6 }
                    };
                }
                else
                {
                    deleteListSelectedDic = new Dictionary<ActionScheduleDataNoT, bool>
                    {
                        { ActionScheduleDataNoT.ActionScheduleNo1, DeleteBlue1 },
                        { ActionScheduleDataNoT.ActionScheduleNo2, DeleteBlue2 },
                        { ActionScheduleDataNoT.ActionScheduleNo3, DeleteBlue3 },
                        { ActionScheduleDataNoT.ActionScheduleNo4, DeleteBlue4 },
                        { ActionScheduleDataNoT.ActionScheduleNo5, DeleteBlue5 },
                        { ActionScheduleDataNoT.ActionScheduleNo6, DeleteBlue6 }
                    };
                }

                // Only rows whose flag is true are kept; for example, with DeleteWhite2 and
                // DeleteWhite5 set on the white tab, the result holds No2 and No5.
                var deleteListSelected = deleteListSelectedDic.ToList().FindAll(v => v.Value);
                foreach (var keyValuePair in deleteListSelected)
                {
                    deleteActionScheduleDataNoList.Add(keyValuePair.Key);
                }
            }

            return deleteActionScheduleDataNoList;
        }

        /// <summary>
        /// Collects the CGI requests to delete from the current app's key list, using the inclusive
        /// index range from GetStartIndexAndEndIndex.
        /// </summary>
        private List<CgiReqT> GetDeleteScheduleCgiList()
        {
            var actionScheduleAppNo = GetExtAppIndex();
            var csgi = CgiReqAndValueDic[actionScheduleAppNo].Keys;
            var cgiReqList = new List<CgiReqT>(csgi);
            var deleteScheduleCgiList = new List<CgiReqT>();

            var startIndexAndEndIndex = GetStartIndexAndEndIndex();
            // The end index is inclusive; if IndexOf returned -1 for a missing key, the list
            // indexer throws ArgumentOutOfRangeException.
            for (var i = startIndexAndEndIndex.Item1;  i <= startIndexAndEndIndex.Item2; i++)
            {
                deleteScheduleCgiList.Add(cgiReqList[i]);
            }

            return deleteScheduleCgiList;
        }

        /// <summary>
        /// Computes an inclusive index range of request keys that covers the schedules to delete.
        /// </summary>
        private Tuple<int, int> GetStartIndexAndEndIndex()
        {
            var startIndex = 0;
            var endIndex = 0;
            // Positions are always taken from ExtAppNo1's key list, even when
            // GetDeleteScheduleCgiList applies them to another app's keys, so every app must lay
            // out its keys in the same order.
            var firstTableKeyList = new List<CgiReqT>(CgiReqAndValueDic[ExtAppNoT.ExtAppNo1].Keys);

            // With no selection or key 0, only the current tab's table is covered: TIME1 keys for
            // white and TIME2 keys for blue. Any other selection spans from TIME1_SCHE1_START_H
            // through TIME2_SCHE6_MODE, covering both tables.
            if (!DeleteListSelected.HasValue || DeleteListSelected.Value.Key == 0)
            {
                if (TabColor == DrawColorT.Color_White)
                {
                    startIndex = firstTableKeyList.IndexOf(CgiReqT.EXT1_TIME1_SCHE1_START_H);
                    endIndex = firstTableKeyList.IndexOf(CgiReqT.EXT1_TIME1_SCHE6_MODE);
                }
                else
                {
                    startIndex = firstTableKeyList.IndexOf(CgiReqT.EXT1_TIME2_SCHE1_START_H);
                    endIndex = firstTableKeyList.IndexOf(CgiReqT.EXT1_TIME2_SCHE6_MODE);
                }
            }
            else
            {
                startIndex = firstTableKeyList.IndexOf(CgiReqT.EXT1_TIME1_SCHE1_START_H);
                endIndex = firstTableKeyList.IndexOf(CgiReqT.EXT1_TIME2_SCHE6_MODE);
            }

            return new Tuple<int, int>(startIndex, endIndex);
        }

        /// <summary>
        /// スケジュール時間チェック
        /// </summary>
        /// <param name="funcSchedule">スケジュール</param>
        /// <returns></returns>
        private bool TimeCheck(ScheduleModel funcSchedule)
        {
            // A null start or end is treated as 00:00, parsed as midnight on the current date.
            DateTime funcStartTime = funcSchedule.StartTime == null ? DateTime.Parse("00:00") : (DateTime)funcSchedule.StartTime;
            DateTime funcEndTime = funcSchedule.EndTime == null ? DateTime.Parse("00:00") : (DateTime)funcSchedule.EndTime;
            bool result = true;
            // Start after end is accepted only when the end is exactly 00:00, meaning a run up to
            // midnight. For example, 22:00–00:00 passes, 22:00–06:00 fails, and 08:00–17:00
            // passes. Whole DateTime values are compared, so their date parts also count.
            if (funcStartTime > funcEndTime)
            {
                if (funcEndTime.Hour != 0 || funcEndTime.Minute != 0)
                {
                    result = false;
                }
            }

            return result;
        }

        private void ScheduleDelete(object param)
        {
            try
            {
                // The progress type is set, and the old error message is cleared and hidden,
                // before the window opens, so the worker and completion handlers start from this
                // state.
                ProgressType = ProgressTypeT.ScheduleDelete;
                ErrorMsg = string.Empty;
                ErrorMsgGrid = Visibility.Collapsed;
                // プログレスウィンドウ開けた時の処理
                if (NeedShowProgressWindow())
                {
                    // Input parameters are built from param, and the window, which runs
                    // DeleteDoWork and then DeleteCompleted, opens only if they are non-null.
                    ProgressDoWorkerInputParams(param);
                    if (InputParams != null)
                    {
                        ProgressWindowHelper.ShowProgressWindowOpened(DeleteDoWork, DeleteCompleted, GetEnlargeThumbnailViewMode(), CommonFunc.GetLanguageStr(60560), true, null);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// TabItemイベント 入力情報画面の変更に使う
        /// </summary>
        /// <param name="obj"></param>
        private void TabItemMousseDown(object obj)
        {
            // The direct cast throws InvalidCastException if obj is not a TabItem.
            TabItem tabItem = (TabItem)obj;
            if (tabItem.Tag != null)
            {
                // Tag is matched against the string form of the enum's integer value, so a Tag
                // holding a boxed int would match neither branch.
                if (tabItem.Tag.Equals(Convert.ToString((int)TabItemIndexT.TabItemIndex_00)))
                {
                    // TabColor is set before the delete-flag handler runs, so that handler sees
                    // the tab just chosen.
                    TabColor = GetColorByArea(DrawAreaT.AreaId1);
                    WhiteTableDeleteFlagChanged();
                    TimeTableWhiteVisibility = Visibility.Visible;
                    TimeTableBlueVisibility = Visibility.Collapsed;
                }
                else if (tabItem.Tag.Equals(Convert.ToString((int)TabItemIndexT.TabItemIndex_01)))
                {
                    TabColor = GetColorByArea(DrawAreaT.AreaId2);
                    BlueTableDeleteFlagChanged();
                    TimeTableWhiteVisibility = Visibility.Collapsed;
                    TimeTableBlueVisibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// テーブルの色取得
        /// </summary>
        /// <returns></returns>
        private DrawColorT GetColorByArea(DrawAreaT drawArea)
        {
            // Any area other than AreaId1 or AreaId2 falls back to white.
            DrawColorT drawColor = DrawColorT.Color_White;
            switch (drawArea)
            {
                case DrawAreaT.AreaId1:
                    drawColor = DrawColorT.Color_White;
                    break;
                case DrawAreaT.AreaId2:
                    drawColor = DrawColorT.Color_Blue;
                    break;
            }
            return drawColor;
        }

        /// <summary>
        /// Maps each ExtAppNo1 request key to the keys at the same sorted position in apps 1 to 5;
        /// for example, app 1's third-smallest key maps to the third-smallest key of each app.
        /// </summary>
        private static Dictionary<CgiReqT, Dictionary<ExtAppNoT, CgiReqT>> GetAdamCgiReqMgrDic()
        {
            var adamCgiReqMgrDic = new Dictionary<CgiReqT, Dictionary<ExtAppNoT, CgiReqT>>();
            var extApp1CgiReqList = CgiReqAndValueDic[ExtAppNoT.ExtAppNo1].Keys.ToList();
            var extApp2CgiReqList = CgiReqAndValueDic[ExtAppNoT.ExtAppNo2].Keys.ToList();
            var extApp3CgiReqList = CgiReqAndValueDic[ExtAppNoT.ExtAppNo3].Keys.ToList();
            var extApp4CgiReqList = CgiReqAndValueDic[ExtAppNoT.ExtAppNo4].Keys.ToList();
            var extApp5CgiReqList = CgiReqAndValueDic[ExtAppNoT.ExtAppNo5].Keys.ToList();
            // Sorting uses enum value order, which lines up matching requests only if each app's
            // keys follow the same pattern.
            extApp1CgiReqList.Sort();
            extApp2CgiReqList.Sort();
            extApp3CgiReqList.Sort();
            extApp4CgiReqList.Sort();
            extApp5CgiReqList.Sort();
            // The loop runs over app 1's count, so apps 2 to 5 need at least that many keys, or
            // the list indexer throws ArgumentOutOfRangeException.
            for (var i = 0; i < extApp1CgiReqList.Count; i++)
            {
                var adamCgiReqMgrDicOfOneKey = new Dictionary<ExtAppNoT, CgiReqT>();
                adamCgiReqMgrDicOfOneKey.Add(ExtAppNoT.ExtAppNo1, extApp1CgiReqList[i]);
                adamCgiReqMgrDicOfOneKey.Add(ExtAppNoT.ExtAppNo2, extApp2CgiReqList[i]);
                adamCgiReqMgrDicOfOneKey.Add(ExtAppNoT.ExtAppNo3, extApp3CgiReqList[i]);
                adamCgiReqMgrDicOfOneKey.Add(ExtAppNoT.ExtAppNo4, extApp4CgiReqList[i]);
                adamCgiReqMgrDicOfOneKey.Add(ExtAppNoT.ExtAppNo5, extApp5CgiReqList[i]);
                adamCgiReqMgrDic.Add(extApp1CgiReqList[i], adamCgiReqMgrDicOfOneKey);
            }
            return adamCgiReqMgrDic;
        }
    }
}

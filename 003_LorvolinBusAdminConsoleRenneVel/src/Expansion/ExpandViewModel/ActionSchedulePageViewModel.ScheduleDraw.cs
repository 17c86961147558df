/*
 * Refreshes the schedule drawing data of the action schedule page from values held per camera.
 * UpdataScheduleDrawInfos walks the request keys registered for the current extension index and
 * reads each key's current value from the CameraInfo singleton for this page's MAC address. It
 * then maps the key to one call of ChangeScheduleDrawInfos. The key's TIME1 or TIME2 group picks
 * the draw color, its SCHE1 to SCHE6 part picks the action schedule number, and its suffix picks
 * the field: mode, start hour, start minute, end hour or end minute. Keys outside the listed cases
 * are read but produce no call.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel
{
    public partial class ActionSchedulePageViewModel : BaseViewModel
    {
        /// <summary>
        /// Takes no parameters and returns nothing. Its whole effect comes through
        /// ChangeScheduleDrawInfos, which it calls at most once per entry, in the order the
        /// collection for the current extension index yields its entries. GetExtAppIndex is
        /// evaluated once, when the loop starts. GetMacAddress is called again for every entry, so
        /// if it changed during the loop, values from two devices would be mixed in one refresh.
        /// </summary>
        private void UpdataScheduleDrawInfos()
        {
            // Only each entry's Key is used. The entry's string Value is never read here, and the
            // value passed on comes from CameraInfo instead. An empty collection for the current
            // index makes no call at all, which leaves the drawing data as it was.
            foreach (KeyValuePair<CgiReqT, string> schedule in CgiReqAndValueDic[GetExtAppIndex()])
            {
                // The lookup runs before the switch, so it happens for every key, including keys
                // that no case matches. The returned string is forwarded unchanged as the fourth
                // argument of ChangeScheduleDrawInfos. No empty or null check is made on it here.
                string actionScheduleMacValueDic = CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), schedule.Key);
                // Each case group lists the five EXT variants of one time, schedule and field
                // combination, and the arguments depend only on those three parts. TIME1 gives
                // Color_White and TIME2 gives Color_Blue. SCHEn gives ActionScheduleNon. MODE,
                // START_H, START_M, END_H and END_M give Mode, StartHour, StartMinute, EndHour and
                // EndMinute. There are 60 groups of 5 labels each, 300 keys in all. With no
                // default branch, a key missing from this list is skipped silently, so a new key
                // must be added to its group to be drawn.
                switch (schedule.Key)
                {
                // The mode block comes first. It holds six TIME1 groups, then six TIME2 groups,
                // one per schedule number.
                case CgiReqT.EXT1_TIME1_SCHE1_MODE:
                case CgiReqT.EXT2_TIME1_SCHE1_MODE:
                case CgiReqT.EXT3_TIME1_SCHE1_MODE:
                case CgiReqT.EXT4_TIME1_SCHE1_MODE:
                case CgiReqT.EXT5_TIME1_SCHE1_MODE:
                    // Example: EXT2_TIME1_SCHE1_MODE leads to ChangeScheduleDrawInfos(Color_White,
                    // ActionScheduleNo1, Mode, value, EXT2_TIME1_SCHE1_MODE). For EXT5 the call
                    // differs only in its last argument, so the extension reaches the callee only
                    // through the key.
                    ChangeScheduleDrawInfos(DrawColorT.Color_White, ActionScheduleDataNoT.ActionScheduleNo1, ScheduleInfoT.Mode, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Going from SCHE1 to SCHE2 changes only the schedule number argument. Color and
                // field stay the same.
                case CgiReqT.EXT1_TIME1_SCHE2_MODE:
                case CgiReqT.EXT2_TIME1_SCHE2_MODE:
                case CgiReqT.EXT3_TIME1_SCHE2_MODE:
                case CgiReqT.EXT4_TIME1_SCHE2_MODE:
                case CgiReqT.EXT5_TIME1_SCHE2_MODE:
                    // Example: EXT4_TIME1_SCHE2_MODE gives (Color_White, ActionScheduleNo2, Mode,
                    // value, that key).
                    ChangeScheduleDrawInfos(DrawColorT.Color_White, ActionScheduleDataNoT.ActionScheduleNo2, ScheduleInfoT.Mode, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 3 mode in the first time group. It keeps the white color.
                case CgiReqT.EXT1_TIME1_SCHE3_MODE:
                case CgiReqT.EXT2_TIME1_SCHE3_MODE:
                case CgiReqT.EXT3_TIME1_SCHE3_MODE:
                case CgiReqT.EXT4_TIME1_SCHE3_MODE:
                case CgiReqT.EXT5_TIME1_SCHE3_MODE:
                    // Example: EXT1_TIME1_SCHE3_MODE gives (Color_White, ActionScheduleNo3, Mode,
                    // value, EXT1_TIME1_SCHE3_MODE).
                    ChangeScheduleDrawInfos(DrawColorT.Color_White, ActionScheduleDataNoT.ActionScheduleNo3, ScheduleInfoT.Mode, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 4 mode in TIME1. Only the schedule number moves up by one from the
                // group above.
                case CgiReqT.EXT1_TIME1_SCHE4_MODE:
                case CgiReqT.EXT2_TIME1_SCHE4_MODE:
                case CgiReqT.EXT3_TIME1_SCHE4_MODE:
                case CgiReqT.EXT4_TIME1_SCHE4_MODE:
                case CgiReqT.EXT5_TIME1_SCHE4_MODE:
                    ChangeScheduleDrawInfos(DrawColorT.Color_White, ActionScheduleDataNoT.ActionScheduleNo4, ScheduleInfoT.Mode, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 5 mode in TIME1. It has the same shape as the other white mode groups.
                case CgiReqT.EXT1_TIME1_SCHE5_MODE:
                case CgiReqT.EXT2_TIME1_SCHE5_MODE:
                case CgiReqT.EXT3_TIME1_SCHE5_MODE:
                case CgiReqT.EXT4_TIME1_SCHE5_MODE:
                case CgiReqT.EXT5_TIME1_SCHE5_MODE:
                    ChangeScheduleDrawInfos(DrawColorT.Color_White, ActionScheduleDataNoT.ActionScheduleNo5, ScheduleInfoT.Mode, actionScheduleMacValueDic, schedule.Key);
                    break;
                // SCHE6 is the highest schedule number handled anywhere in this switch. This group
                // closes the white mode cases.
                case CgiReqT.EXT1_TIME1_SCHE6_MODE:
                case CgiReqT.EXT2_TIME1_SCHE6_MODE:
                case CgiReqT.EXT3_TIME1_SCHE6_MODE:
                case CgiReqT.EXT4_TIME1_SCHE6_MODE:
                case CgiReqT.EXT5_TIME1_SCHE6_MODE:
                    // Example: EXT3_TIME1_SCHE6_MODE gives (Color_White, ActionScheduleNo6, Mode,
                    // value, that key).
                    ChangeScheduleDrawInfos(DrawColorT.Color_White, ActionScheduleDataNoT.ActionScheduleNo6, ScheduleInfoT.Mode, actionScheduleMacValueDic, schedule.Key);
                    break;
                // The same six mode cases now repeat for TIME2, with Color_Blue in place of
                // Color_White. The two time groups of one schedule number therefore share
                // ActionScheduleNoN and differ only by color.
                case CgiReqT.EXT1_TIME2_SCHE1_MODE:
                case CgiReqT.EXT2_TIME2_SCHE1_MODE:
                case CgiReqT.EXT3_TIME2_SCHE1_MODE:
                case CgiReqT.EXT4_TIME2_SCHE1_MODE:
                case CgiReqT.EXT5_TIME2_SCHE1_MODE:
                    // Example: EXT1_TIME2_SCHE1_MODE gives (Color_Blue, ActionScheduleNo1, Mode,
                    // value, EXT1_TIME2_SCHE1_MODE), while its TIME1 twin gets Color_White.
                    ChangeScheduleDrawInfos(DrawColorT.Color_Blue, ActionScheduleDataNoT.ActionScheduleNo1, ScheduleInfoT.Mode, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 2 mode in the blue group.
                case CgiReqT.EXT1_TIME2_SCHE2_MODE:
                case CgiReqT.EXT2_TIME2_SCHE2_MODE:
                case CgiReqT.EXT3_TIME2_SCHE2_MODE:
                case CgiReqT.EXT4_TIME2_SCHE2_MODE:
                case CgiReqT.EXT5_TIME2_SCHE2_MODE:
                    ChangeScheduleDrawInfos(DrawColorT.Color_Blue, ActionScheduleDataNoT.ActionScheduleNo2, ScheduleInfoT.Mode, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 3 mode in the blue group.
                case CgiReqT.EXT1_TIME2_SCHE3_MODE:
                case CgiReqT.EXT2_TIME2_SCHE3_MODE:
                case CgiReqT.EXT3_TIME2_SCHE3_MODE:
                case CgiReqT.EXT4_TIME2_SCHE3_MODE:
                case CgiReqT.EXT5_TIME2_SCHE3_MODE:
                    // Example: EXT5_TIME2_SCHE3_MODE gives (Color_Blue, ActionScheduleNo3, Mode,
                    // value, that key).
                    ChangeScheduleDrawInfos(DrawColorT.Color_Blue, ActionScheduleDataNoT.ActionScheduleNo3, ScheduleInfoT.Mode, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 4 mode in the blue group.
                case CgiReqT.EXT1_TIME2_SCHE4_MODE:
                case CgiReqT.EXT2_TIME2_SCHE4_MODE:
                case CgiReqT.EXT3_TIME2_SCHE4_MODE:
                case CgiReqT.EXT4_TIME2_SCHE4_MODE:
                case CgiReqT.EXT5_TIME2_SCHE4_MODE:
                    ChangeScheduleDrawInfos(DrawColorT.Color_Blue, ActionScheduleDataNoT.ActionScheduleNo4, ScheduleInfoT.Mode, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 5 mode in the blue group.
                case CgiReqT.EXT1_TIME2_SCHE5_MODE:
                case CgiReqT.EXT2_TIME2_SCHE5_MODE:
                case CgiReqT.EXT3_TIME2_SCHE5_MODE:
                case CgiReqT.EXT4_TIME2_SCHE5_MODE:
                case CgiReqT.EXT5_TIME2_SCHE5_MODE:
                    ChangeScheduleDrawInfos(DrawColorT.Color_Blue, ActionScheduleDataNoT.ActionScheduleNo5, ScheduleInfoT.Mode, actionScheduleMacValueDic, schedule.Key);
                    break;
                // This is the last mode group. After it, the same twelve-group layout repeats for
                // each of the four time fields.
                case CgiReqT.EXT1_TIME2_SCHE6_MODE:
                case CgiReqT.EXT2_TIME2_SCHE6_MODE:
                case CgiReqT.EXT3_TIME2_SCHE6_MODE:
                case CgiReqT.EXT4_TIME2_SCHE6_MODE:
                case CgiReqT.EXT5_TIME2_SCHE6_MODE:
                    // Example: EXT2_TIME2_SCHE6_MODE gives (Color_Blue, ActionScheduleNo6, Mode,
                    // value, that key).
                    ChangeScheduleDrawInfos(DrawColorT.Color_Blue, ActionScheduleDataNoT.ActionScheduleNo6, ScheduleInfoT.Mode, actionScheduleMacValueDic, schedule.Key);
                    break;
                // The start hour block begins here, laid out like the mode block: six white TIME1
                // groups, then six blue TIME2 groups. Every key ending in START_H maps to
                // ScheduleInfoT.StartHour.
                case CgiReqT.EXT1_TIME1_SCHE1_START_H:
                case CgiReqT.EXT2_TIME1_SCHE1_START_H:
                case CgiReqT.EXT3_TIME1_SCHE1_START_H:
                case CgiReqT.EXT4_TIME1_SCHE1_START_H:
                case CgiReqT.EXT5_TIME1_SCHE1_START_H:
                    // Example: EXT3_TIME1_SCHE1_START_H gives (Color_White, ActionScheduleNo1,
                    // StartHour, value, that key).
                    ChangeScheduleDrawInfos(DrawColorT.Color_White, ActionScheduleDataNoT.ActionScheduleNo1, ScheduleInfoT.StartHour, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 2 start hour, white.
                case CgiReqT.EXT1_TIME1_SCHE2_START_H:
                case CgiReqT.EXT2_TIME1_SCHE2_START_H:
                case CgiReqT.EXT3_TIME1_SCHE2_START_H:
                case CgiReqT.EXT4_TIME1_SCHE2_START_H:
                case CgiReqT.EXT5_TIME1_SCHE2_START_H:
                    ChangeScheduleDrawInfos(DrawColorT.Color_White, ActionScheduleDataNoT.ActionScheduleNo2, ScheduleInfoT.StartHour, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 3 start hour, white.
                case CgiReqT.EXT1_TIME1_SCHE3_START_H:
                case CgiReqT.EXT2_TIME1_SCHE3_START_H:
                case CgiReqT.EXT3_TIME1_SCHE3_START_H:
                case CgiReqT.EXT4_TIME1_SCHE3_START_H:
                case CgiReqT.EXT5_TIME1_SCHE3_START_H:
                    ChangeScheduleDrawInfos(DrawColorT.Color_White, ActionScheduleDataNoT.ActionScheduleNo3, ScheduleInfoT.StartHour, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 4 start hour, white.
                case CgiReqT.EXT1_TIME1_SCHE4_START_H:
                case CgiReqT.EXT2_TIME1_SCHE4_START_H:
                case CgiReqT.EXT3_TIME1_SCHE4_START_H:
                case CgiReqT.EXT4_TIME1_SCHE4_START_H:
                case CgiReqT.EXT5_TIME1_SCHE4_START_H:
                    ChangeScheduleDrawInfos(DrawColorT.Color_White, ActionScheduleDataNoT.ActionScheduleNo4, ScheduleInfoT.StartHour, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 5 start hour, white.
                case CgiReqT.EXT1_TIME1_SCHE5_START_H:
                case CgiReqT.EXT2_TIME1_SCHE5_START_H:
                case CgiReqT.EXT3_TIME1_SCHE5_START_H:
                case CgiReqT.EXT4_TIME1_SCHE5_START_H:
                case CgiReqT.EXT5_TIME1_SCHE5_START_H:
                    ChangeScheduleDrawInfos(DrawColorT.Color_White, ActionScheduleDataNoT.ActionScheduleNo5, ScheduleInfoT.StartHour, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 6 start hour, white. This ends the TIME1 start hour cases.
                case CgiReqT.EXT1_TIME1_SCHE6_START_H:
                case CgiReqT.EXT2_TIME1_SCHE6_START_H:
                case CgiReqT.EXT3_TIME1_SCHE6_START_H:
                case CgiReqT.EXT4_TIME1_SCHE6_START_H:
                case CgiReqT.EXT5_TIME1_SCHE6_START_H:
                    ChangeScheduleDrawInfos(DrawColorT.Color_White, ActionScheduleDataNoT.ActionScheduleNo6, ScheduleInfoT.StartHour, actionScheduleMacValueDic, schedule.Key);
                    break;
                // The TIME2 start hours switch the color to Color_Blue. The schedule numbers and
                // the StartHour field stay as in the white groups above.
                case CgiReqT.EXT1_TIME2_SCHE1_START_H:
                case CgiReqT.EXT2_TIME2_SCHE1_START_H:
                case CgiReqT.EXT3_TIME2_SCHE1_START_H:
                case CgiReqT.EXT4_TIME2_SCHE1_START_H:
                case CgiReqT.EXT5_TIME2_SCHE1_START_H:
                    // Example: EXT4_TIME2_SCHE1_START_H gives (Color_Blue, ActionScheduleNo1,
                    // StartHour, value, that key).
                    ChangeScheduleDrawInfos(DrawColorT.Color_Blue, ActionScheduleDataNoT.ActionScheduleNo1, ScheduleInfoT.StartHour, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 2 start hour, blue.
                case CgiReqT.EXT1_TIME2_SCHE2_START_H:
                case CgiReqT.EXT2_TIME2_SCHE2_START_H:
                case CgiReqT.EXT3_TIME2_SCHE2_START_H:
                case CgiReqT.EXT4_TIME2_SCHE2_START_H:
                case CgiReqT.EXT5_TIME2_SCHE2_START_H:
                    ChangeScheduleDrawInfos(DrawColorT.Color_Blue, ActionScheduleDataNoT.ActionScheduleNo2, ScheduleInfoT.StartHour, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 3 start hour, blue.
                case CgiReqT.EXT1_TIME2_SCHE3_START_H:
                case CgiReqT.EXT2_TIME2_SCHE3_START_H:
                case CgiReqT.EXT3_TIME2_SCHE3_START_H:
                case CgiReqT.EXT4_TIME2_SCHE3_START_H:
                case CgiReqT.EXT5_TIME2_SCHE3_START_H:
                    ChangeScheduleDrawInfos(DrawColorT.Color_Blue, ActionScheduleDataNoT.ActionScheduleNo3, ScheduleInfoT.StartHour, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 4 start hour, blue.
                case CgiReqT.EXT1_TIME2_SCHE4_START_H:
                case CgiReqT.EXT2_TIME2_SCHE4_START_H:
                case CgiReqT.EXT3_TIME2_SCHE4_START_H:
                case CgiReqT.EXT4_TIME2_SCHE4_START_H:
                case CgiReqT.EXT5_TIME2_SCHE4_START_H:
                    ChangeScheduleDrawInfos(DrawColorT.Color_Blue, ActionScheduleDataNoT.ActionScheduleNo4, ScheduleInfoT.StartHour, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 5 start hour, blue.
                case CgiReqT.EXT1_TIME2_SCHE5_START_H:
                case CgiReqT.EXT2_TIME2_SCHE5_START_H:
                case CgiReqT.EXT3_TIME2_SCHE5_START_H:
                case CgiReqT.EXT4_TIME2_SCHE5_START_H:
                case CgiReqT.EXT5_TIME2_SCHE5_START_H:
                    ChangeScheduleDrawInfos(DrawColorT.Color_Blue, ActionScheduleDataNoT.ActionScheduleNo5, ScheduleInfoT.StartHour, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 6 start hour, blue. This is the last StartHour group.
                case CgiReqT.EXT1_TIME2_SCHE6_START_H:
                case CgiReqT.EXT2_TIME2_SCHE6_START_H:
                case CgiReqT.EXT3_TIME2_SCHE6_START_H:
                case CgiReqT.EXT4_TIME2_SCHE6_START_H:
                case CgiReqT.EXT5_TIME2_SCHE6_START_H:
                    ChangeScheduleDrawInfos(DrawColorT.Color_Blue, ActionScheduleDataNoT.ActionScheduleNo6, ScheduleInfoT.StartHour, actionScheduleMacValueDic, schedule.Key);
                    break;
                // The start minute block uses the same twelve-group layout. Keys ending in START_M
                // map to ScheduleInfoT.StartMinute, and the hour and minute of one start time
                // arrive in two separate calls.
                case CgiReqT.EXT1_TIME1_SCHE1_START_M:
                case CgiReqT.EXT2_TIME1_SCHE1_START_M:
                case CgiReqT.EXT3_TIME1_SCHE1_START_M:
                case CgiReqT.EXT4_TIME1_SCHE1_START_M:
                case CgiReqT.EXT5_TIME1_SCHE1_START_M:
                    // Example: EXT1_TIME1_SCHE1_START_M gives (Color_White, ActionScheduleNo1,
                    // StartMinute, value, that key).
                    ChangeScheduleDrawInfos(DrawColorT.Color_White, ActionScheduleDataNoT.ActionScheduleNo1, ScheduleInfoT.StartMinute, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 2 start minute, white.
                case CgiReqT.EXT1_TIME1_SCHE2_START_M:
                case CgiReqT.EXT2_TIME1_SCHE2_START_M:
                case CgiReqT.EXT3_TIME1_SCHE2_START_M:
                case CgiReqT.EXT4_TIME1_SCHE2_START_M:
                case CgiReqT.EXT5_TIME1_SCHE2_START_M:
                    ChangeScheduleDrawInfos(DrawColorT.Color_White, ActionScheduleDataNoT.ActionScheduleNo2, ScheduleInfoT.StartMinute, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 3 start minute, white.
                case CgiReqT.EXT1_TIME1_SCHE3_START_M:
                case CgiReqT.EXT2_TIME1_SCHE3_START_M:
                case CgiReqT.EXT3_TIME1_SCHE3_START_M:
                case CgiReqT.EXT4_TIME1_SCHE3_START_M:
                case CgiReqT.EXT5_TIME1_SCHE3_START_M:
                    ChangeScheduleDrawInfos(DrawColorT.Color_White, ActionScheduleDataNoT.ActionScheduleNo3, ScheduleInfoT.StartMinute, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 4 start minute, white.
                case CgiReqT.EXT1_TIME1_SCHE4_START_M:
                case CgiReqT.EXT2_TIME1_SCHE4_START_M:
                case CgiReqT.EXT3_TIME1_SCHE4_START_M:
                case CgiReqT.EXT4_TIME1_SCHE4_START_M:
                case CgiReqT.EXT5_TIME1_SCHE4_START_M:
                    ChangeScheduleDrawInfos(DrawColorT.Color_White, ActionScheduleDataNoT.ActionScheduleNo4, ScheduleInfoT.StartMinute, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 5 start minute, white.
                case CgiReqT.EXT1_TIME1_SCHE5_START_M:
                case CgiReqT.EXT2_TIME1_SCHE5_START_M:
                case CgiReqT.EXT3_TIME1_SCHE5_START_M:
                case CgiReqT.EXT4_TIME1_SCHE5_START_M:
                case CgiReqT.EXT5_TIME1_SCHE5_START_M:
                    ChangeScheduleDrawInfos(DrawColorT.Color_White, ActionScheduleDataNoT.ActionScheduleNo5, ScheduleInfoT.StartMinute, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 6 start minute, white.
                case CgiReqT.EXT1_TIME1_SCHE6_START_M:
                case CgiReqT.EXT2_TIME1_SCHE6_START_M:
                case CgiReqT.EXT3_TIME1_SCHE6_START_M:
                case CgiReqT.EXT4_TIME1_SCHE6_START_M:
                case CgiReqT.EXT5_TIME1_SCHE6_START_M:
                    ChangeScheduleDrawInfos(DrawColorT.Color_White, ActionScheduleDataNoT.ActionScheduleNo6, ScheduleInfoT.StartMinute, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Blue TIME2 start minutes begin here, one group per schedule number.
                case CgiReqT.EXT1_TIME2_SCHE1_START_M:
                case CgiReqT.EXT2_TIME2_SCHE1_START_M:
                case CgiReqT.EXT3_TIME2_SCHE1_START_M:
                case CgiReqT.EXT4_TIME2_SCHE1_START_M:
                case CgiReqT.EXT5_TIME2_SCHE1_START_M:
                    // Example: EXT5_TIME2_SCHE1_START_M gives (Color_Blue, ActionScheduleNo1,
                    // StartMinute, value, that key).
                    ChangeScheduleDrawInfos(DrawColorT.Color_Blue, ActionScheduleDataNoT.ActionScheduleNo1, ScheduleInfoT.StartMinute, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 2 start minute, blue.
                case CgiReqT.EXT1_TIME2_SCHE2_START_M:
                case CgiReqT.EXT2_TIME2_SCHE2_START_M:
                case CgiReqT.EXT3_TIME2_SCHE2_START_M:
                case CgiReqT.EXT4_TIME2_SCHE2_START_M:
                case CgiReqT.EXT5_TIME2_SCHE2_START_M:
                    ChangeScheduleDrawInfos(DrawColorT.Color_Blue, ActionScheduleDataNoT.ActionScheduleNo2, ScheduleInfoT.StartMinute, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 3 start minute, blue.
                case CgiReqT.EXT1_TIME2_SCHE3_START_M:
                case CgiReqT.EXT2_TIME2_SCHE3_START_M:
                case CgiReqT.EXT3_TIME2_SCHE3_START_M:
                case CgiReqT.EXT4_TIME2_SCHE3_START_M:
                case CgiReqT.EXT5_TIME2_SCHE3_START_M:
                    ChangeScheduleDrawInfos(DrawColorT.Color_Blue, ActionScheduleDataNoT.ActionScheduleNo3, ScheduleInfoT.StartMinute, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 4 start minute, blue.
                case CgiReqT.EXT1_TIME2_SCHE4_START_M:
                case CgiReqT.EXT2_TIME2_SCHE4_START_M:
                case CgiReqT.EXT3_TIME2_SCHE4_START_M:
                case CgiReqT.EXT4_TIME2_SCHE4_START_M:
                case CgiReqT.EXT5_TIME2_SCHE4_START_M:
                    ChangeScheduleDrawInfos(DrawColorT.Color_Blue, ActionScheduleDataNoT.ActionScheduleNo4, ScheduleInfoT.StartMinute, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 5 start minute, blue.
                case CgiReqT.EXT1_TIME2_SCHE5_START_M:
                case CgiReqT.EXT2_TIME2_SCHE5_START_M:
                case CgiReqT.EXT3_TIME2_SCHE5_START_M:
                case CgiReqT.EXT4_TIME2_SCHE5_START_M:
                case CgiReqT.EXT5_TIME2_SCHE5_START_M:
                    ChangeScheduleDrawInfos(DrawColorT.Color_Blue, ActionScheduleDataNoT.ActionScheduleNo5, ScheduleInfoT.StartMinute, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 6 start minute, blue. This is the last StartMinute group.
                case CgiReqT.EXT1_TIME2_SCHE6_START_M:
                case CgiReqT.EXT2_TIME2_SCHE6_START_M:
                case CgiReqT.EXT3_TIME2_SCHE6_START_M:
                case CgiReqT.EXT4_TIME2_SCHE6_START_M:
                case CgiReqT.EXT5_TIME2_SCHE6_START_M:
                    ChangeScheduleDrawInfos(DrawColorT.Color_Blue, ActionScheduleDataNoT.ActionScheduleNo6, ScheduleInfoT.StartMinute, actionScheduleMacValueDic, schedule.Key);
                    break;
                // The end hour block has the same layout. Keys ending in END_H map to
                // ScheduleInfoT.EndHour, beginning with the white TIME1 groups.
                case CgiReqT.EXT1_TIME1_SCHE1_END_H:
                case CgiReqT.EXT2_TIME1_SCHE1_END_H:
                case CgiReqT.EXT3_TIME1_SCHE1_END_H:
                case CgiReqT.EXT4_TIME1_SCHE1_END_H:
                case CgiReqT.EXT5_TIME1_SCHE1_END_H:
                    // Example: EXT2_TIME1_SCHE1_END_H gives (Color_White, ActionScheduleNo1,
                    // EndHour, value, that key).
                    ChangeScheduleDrawInfos(DrawColorT.Color_White, ActionScheduleDataNoT.ActionScheduleNo1, ScheduleInfoT.EndHour, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 2 end hour, white.
                case CgiReqT.EXT1_TIME1_SCHE2_END_H:
                case CgiReqT.EXT2_TIME1_SCHE2_END_H:
                case CgiReqT.EXT3_TIME1_SCHE2_END_H:
                case CgiReqT.EXT4_TIME1_SCHE2_END_H:
                case CgiReqT.EXT5_TIME1_SCHE2_END_H:
                    ChangeScheduleDrawInfos(DrawColorT.Color_White, ActionScheduleDataNoT.ActionScheduleNo2, ScheduleInfoT.EndHour, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 3 end hour, white.
                case CgiReqT.EXT1_TIME1_SCHE3_END_H:
                case CgiReqT.EXT2_TIME1_SCHE3_END_H:
                case CgiReqT.EXT3_TIME1_SCHE3_END_H:
                case CgiReqT.EXT4_TIME1_SCHE3_END_H:
                case CgiReqT.EXT5_TIME1_SCHE3_END_H:
                    ChangeScheduleDrawInfos(DrawColorT.Color_White, ActionScheduleDataNoT.ActionScheduleNo3, ScheduleInfoT.EndHour, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 4 end hour, white.
                case CgiReqT.EXT1_TIME1_SCHE4_END_H:
                case CgiReqT.EXT2_TIME1_SCHE4_END_H:
                case CgiReqT.EXT3_TIME1_SCHE4_END_H:
                case CgiReqT.EXT4_TIME1_SCHE4_END_H:
                case CgiReqT.EXT5_TIME1_SCHE4_END_H:
                    ChangeScheduleDrawInfos(DrawColorT.Color_White, ActionScheduleDataNoT.ActionScheduleNo4, ScheduleInfoT.EndHour, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 5 end hour, white.
                case CgiReqT.EXT1_TIME1_SCHE5_END_H:
                case CgiReqT.EXT2_TIME1_SCHE5_END_H:
                case CgiReqT.EXT3_TIME1_SCHE5_END_H:
                case CgiReqT.EXT4_TIME1_SCHE5_END_H:
                case CgiReqT.EXT5_TIME1_SCHE5_END_H:
                    ChangeScheduleDrawInfos(DrawColorT.Color_White, ActionScheduleDataNoT.ActionScheduleNo5, ScheduleInfoT.EndHour, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 6 end hour, white.
                case CgiReqT.EXT1_TIME1_SCHE6_END_H:
                case CgiReqT.EXT2_TIME1_SCHE6_END_H:
                case CgiReqT.EXT3_TIME1_SCHE6_END_H:
                case CgiReqT.EXT4_TIME1_SCHE6_END_H:
                case CgiReqT.EXT5_TIME1_SCHE6_END_H:
                    ChangeScheduleDrawInfos(DrawColorT.Color_White, ActionScheduleDataNoT.ActionScheduleNo6, ScheduleInfoT.EndHour, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Blue TIME2 end hours begin here.
                case CgiReqT.EXT1_TIME2_SCHE1_END_H:
                case CgiReqT.EXT2_TIME2_SCHE1_END_H:
                case CgiReqT.EXT3_TIME2_SCHE1_END_H:
                case CgiReqT.EXT4_TIME2_SCHE1_END_H:
                case CgiReqT.EXT5_TIME2_SCHE1_END_H:
                    // Example: EXT3_TIME2_SCHE1_END_H gives (Color_Blue, ActionScheduleNo1,
                    // EndHour, value, that key).
                    ChangeScheduleDrawInfos(DrawColorT.Color_Blue, ActionScheduleDataNoT.ActionScheduleNo1, ScheduleInfoT.EndHour, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 2 end hour, blue.
                case CgiReqT.EXT1_TIME2_SCHE2_END_H:
                case CgiReqT.EXT2_TIME2_SCHE2_END_H:
                case CgiReqT.EXT3_TIME2_SCHE2_END_H:
                case CgiReqT.EXT4_TIME2_SCHE2_END_H:
                case CgiReqT.EXT5_TIME2_SCHE2_END_H:
                    ChangeScheduleDrawInfos(DrawColorT.Color_Blue, ActionScheduleDataNoT.ActionScheduleNo2, ScheduleInfoT.EndHour, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 3 end hour, blue.
                case CgiReqT.EXT1_TIME2_SCHE3_END_H:
                case CgiReqT.EXT2_TIME2_SCHE3_END_H:
                case CgiReqT.EXT3_TIME2_SCHE3_END_H:
                case CgiReqT.EXT4_TIME2_SCHE3_END_H:
                case CgiReqT.EXT5_TIME2_SCHE3_END_H:
                    ChangeScheduleDrawInfos(DrawColorT.Color_Blue, ActionScheduleDataNoT.ActionScheduleNo3, ScheduleInfoT.EndHour, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 4 end hour, blue.
                case CgiReqT.EXT1_TIME2_SCHE4_END_H:
                case CgiReqT.EXT2_TIME2_SCHE4_END_H:
                case CgiReqT.EXT3_TIME2_SCHE4_END_H:
                case CgiReqT.EXT4_TIME2_SCHE4_END_H:
                case CgiReqT.EXT5_TIME2_SCHE4_END_H:
                    ChangeScheduleDrawInfos(DrawColorT.Color_Blue, ActionScheduleDataNoT.ActionScheduleNo4, ScheduleInfoT.EndHour, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 5 end hour, blue.
                case CgiReqT.EXT1_TIME2_SCHE5_END_H:
                case CgiReqT.EXT2_TIME2_SCHE5_END_H:
                case CgiReqT.EXT3_TIME2_SCHE5_END_H:
                case CgiReqT.EXT4_TIME2_SCHE5_END_H:
                case CgiReqT.EXT5_TIME2_SCHE5_END_H:
                    ChangeScheduleDrawInfos(DrawColorT.Color_Blue, ActionScheduleDataNoT.ActionScheduleNo5, ScheduleInfoT.EndHour, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 6 end hour, blue. This is the last EndHour group.
                case CgiReqT.EXT1_TIME2_SCHE6_END_H:
                case CgiReqT.EXT2_TIME2_SCHE6_END_H:
                case CgiReqT.EXT3_TIME2_SCHE6_END_H:
                case CgiReqT.EXT4_TIME2_SCHE6_END_H:
                case CgiReqT.EXT5_TIME2_SCHE6_END_H:
                    ChangeScheduleDrawInfos(DrawColorT.Color_Blue, ActionScheduleDataNoT.ActionScheduleNo6, ScheduleInfoT.EndHour, actionScheduleMacValueDic, schedule.Key);
                    break;
                // The end minute block is the final one. Keys ending in END_M map to
                // ScheduleInfoT.EndMinute, white for TIME1 first.
                case CgiReqT.EXT1_TIME1_SCHE1_END_M:
                case CgiReqT.EXT2_TIME1_SCHE1_END_M:
                case CgiReqT.EXT3_TIME1_SCHE1_END_M:
                case CgiReqT.EXT4_TIME1_SCHE1_END_M:
                case CgiReqT.EXT5_TIME1_SCHE1_END_M:
                    // Example: EXT4_TIME1_SCHE1_END_M gives (Color_White, ActionScheduleNo1,
                    // EndMinute, value, that key).
                    ChangeScheduleDrawInfos(DrawColorT.Color_White, ActionScheduleDataNoT.ActionScheduleNo1, ScheduleInfoT.EndMinute, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 2 end minute, white.
                case CgiReqT.EXT1_TIME1_SCHE2_END_M:
                case CgiReqT.EXT2_TIME1_SCHE2_END_M:
                case CgiReqT.EXT3_TIME1_SCHE2_END_M:
                case CgiReqT.EXT4_TIME1_SCHE2_END_M:
                case CgiReqT.EXT5_TIME1_SCHE2_END_M:
                    ChangeScheduleDrawInfos(DrawColorT.Color_White, ActionScheduleDataNoT.ActionScheduleNo2, ScheduleInfoT.EndMinute, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 3 end minute, white.
                case CgiReqT.EXT1_TIME1_SCHE3_END_M:
                case CgiReqT.EXT2_TIME1_SCHE3_END_M:
                case CgiReqT.EXT3_TIME1_SCHE3_END_M:
                case CgiReqT.EXT4_TIME1_SCHE3_END_M:
                case CgiReqT.EXT5_TIME1_SCHE3_END_M:
                    ChangeScheduleDrawInfos(DrawColorT.Color_White, ActionScheduleDataNoT.ActionScheduleNo3, ScheduleInfoT.EndMinute, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 4 end minute, white.
                case CgiReqT.EXT1_TIME1_SCHE4_END_M:
                case CgiReqT.EXT2_TIME1_SCHE4_END_M:
                case CgiReqT.EXT3_TIME1_SCHE4_END_M:
                case CgiReqT.EXT4_TIME1_SCHE4_END_M:
                case CgiReqT.EXT5_TIME1_SCHE4_END_M:
                    ChangeScheduleDrawInfos(DrawColorT.Color_White, ActionScheduleDataNoT.ActionScheduleNo4, ScheduleInfoT.EndMinute, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 5 end minute, white.
                case CgiReqT.EXT1_TIME1_SCHE5_END_M:
                case CgiReqT.EXT2_TIME1_SCHE5_END_M:
                case CgiReqT.EXT3_TIME1_SCHE5_END_M:
                case CgiReqT.EXT4_TIME1_SCHE5_END_M:
                case CgiReqT.EXT5_TIME1_SCHE5_END_M:
                    ChangeScheduleDrawInfos(DrawColorT.Color_White, ActionScheduleDataNoT.ActionScheduleNo5, ScheduleInfoT.EndMinute, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 6 end minute, white.
                case CgiReqT.EXT1_TIME1_SCHE6_END_M:
                case CgiReqT.EXT2_TIME1_SCHE6_END_M:
                case CgiReqT.EXT3_TIME1_SCHE6_END_M:
                case CgiReqT.EXT4_TIME1_SCHE6_END_M:
                case CgiReqT.EXT5_TIME1_SCHE6_END_M:
                    ChangeScheduleDrawInfos(DrawColorT.Color_White, ActionScheduleDataNoT.ActionScheduleNo6, ScheduleInfoT.EndMinute, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Blue TIME2 end minutes begin here.
                case CgiReqT.EXT1_TIME2_SCHE1_END_M:
                case CgiReqT.EXT2_TIME2_SCHE1_END_M:
                case CgiReqT.EXT3_TIME2_SCHE1_END_M:
                case CgiReqT.EXT4_TIME2_SCHE1_END_M:
                case CgiReqT.EXT5_TIME2_SCHE1_END_M:
                    // Example: EXT1_TIME2_SCHE1_END_M gives (Color_Blue, ActionScheduleNo1,
                    // EndMinute, value, that key).
                    ChangeScheduleDrawInfos(DrawColorT.Color_Blue, ActionScheduleDataNoT.ActionScheduleNo1, ScheduleInfoT.EndMinute, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 2 end minute, blue.
                case CgiReqT.EXT1_TIME2_SCHE2_END_M:
                case CgiReqT.EXT2_TIME2_SCHE2_END_M:
                case CgiReqT.EXT3_TIME2_SCHE2_END_M:
                case CgiReqT.EXT4_TIME2_SCHE2_END_M:
                case CgiReqT.EXT5_TIME2_SCHE2_END_M:
                    ChangeScheduleDrawInfos(DrawColorT.Color_Blue, ActionScheduleDataNoT.ActionScheduleNo2, ScheduleInfoT.EndMinute, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 3 end minute, blue.
                case CgiReqT.EXT1_TIME2_SCHE3_END_M:
                case CgiReqT.EXT2_TIME2_SCHE3_END_M:
                case CgiReqT.EXT3_TIME2_SCHE3_END_M:
                case CgiReqT.EXT4_TIME2_SCHE3_END_M:
                case CgiReqT.EXT5_TIME2_SCHE3_END_M:
                    ChangeScheduleDrawInfos(DrawColorT.Color_Blue, ActionScheduleDataNoT.ActionScheduleNo3, ScheduleInfoT.EndMinute, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 4 end minute, blue.
                case CgiReqT.EXT1_TIME2_SCHE4_END_M:
                case CgiReqT.EXT2_TIME2_SCHE4_END_M:
                case CgiReqT.EXT3_TIME2_SCHE4_END_M:
                case CgiReqT.EXT4_TIME2_SCHE4_END_M:
                case CgiReqT.EXT5_TIME2_SCHE4_END_M:
                    ChangeScheduleDrawInfos(DrawColorT.Color_Blue, ActionScheduleDataNoT.ActionScheduleNo4, ScheduleInfoT.EndMinute, actionScheduleMacValueDic, schedule.Key);
                    break;
                // Schedule 5 end minute, blue.
                case CgiReqT.EXT1_TIME2_SCHE5_END_M:
                case CgiReqT.EXT2_TIME2_SCHE5_END_M:
                case CgiReqT.EXT3_TIME2_SCHE5_END_M:
                case CgiReqT.EXT4_TIME2_SCHE5_END_M:
                case CgiReqT.EXT5_TIME2_SCHE5_END_M:
                    ChangeScheduleDrawInfos(DrawColorT.Color_Blue, ActionScheduleDataNoT.ActionScheduleNo5, ScheduleInfoT.EndMinute, actionScheduleMacValueDic, schedule.Key);
                    break;
                // This is the last case group of the switch. Any key not matched by now falls out
                // of the switch with no call, after its camera value has already been read.
                case CgiReqT.EXT1_TIME2_SCHE6_END_M:
                case CgiReqT.EXT2_TIME2_SCHE6_END_M:
                case CgiReqT.EXT3_TIME2_SCHE6_END_M:
                case CgiReqT.EXT4_TIME2_SCHE6_END_M:
                case CgiReqT.EXT5_TIME2_SCHE6_END_M:
                    // Example: EXT3_TIME2_SCHE6_END_M gives (Color_Blue, ActionScheduleNo6,
                    // EndMinute, value, EXT3_TIME2_SCHE6_END_M), the highest schedule number with
                    // the last field.
                    ChangeScheduleDrawInfos(DrawColorT.Color_Blue, ActionScheduleDataNoT.ActionScheduleNo6, ScheduleInfoT.EndMinute, actionScheduleMacValueDic, schedule.Key);
                    break;
                }
            }
        }
    }
}

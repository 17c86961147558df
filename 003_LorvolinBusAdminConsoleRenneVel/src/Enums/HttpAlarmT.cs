/*
 * Two HTTP alarm options, with codes "0" and "128". Both are tagged for the same four camera types
 * and listed under all five requests, HttpAlarm1 through HttpAlarm5, so each request gets the same
 * pair of choices.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum HttpAlarmT
    {
        [Enum("0", R.HTTP_Alarm_0, (CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera), CgiReqT.HttpAlarm1, CgiReqT.HttpAlarm2, CgiReqT.HttpAlarm3, CgiReqT.HttpAlarm4, CgiReqT.HttpAlarm5)] HttpAlarm_0,
        [Enum("128", R.HTTP_Alarm_128, (CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera), CgiReqT.HttpAlarm1, CgiReqT.HttpAlarm2, CgiReqT.HttpAlarm3, CgiReqT.HttpAlarm4, CgiReqT.HttpAlarm5)] HttpAlarm_128
    }
}

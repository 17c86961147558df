/*
 * Top-level menu entries with explicit values 0 to 9, so each entry's integer is fixed by its
 * number rather than its position.
 */
namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// 1-001_11_01_初期表示
    /// </summary>
    public enum MenuTree1T
    {
        Basic = 0,
        Image = 1,
        Audio = 2,
        Alarm = 3,
        Notify = 4,
        UserManage = 5,
        Network = 6,
        Schedule = 7,
        Extensions = 8,
        ActionSchedule = 9
    }
}

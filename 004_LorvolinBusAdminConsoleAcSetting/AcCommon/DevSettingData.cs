namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    /// <summary>
    /// デバイス設定データ. DeviceModel only passes it by reference; no member is read or written.
    /// </summary>
    public class DevSettingData
    {
    }
}

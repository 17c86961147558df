namespace Lorvolin.Bus.AdminConsole.RenneVel.Common
{
    /// <summary>
    /// Extension form of CommonFunc.GetLanguageStr used on wording ids (JpegStreamChangedBehavior).
    /// Written from its callers.
    /// </summary>
    public static class LanguageStrExtensions
    {
        public static string GetLanguageStr(this int lanId)
        {
            return CommonFunc.GetLanguageStr(lanId);
        }
    }
}

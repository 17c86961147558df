namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Luminance choices the SD recording combo logic switches on (ComBoxBehavior).
    /// </summary>
    public enum CanbusLumiEnsureT
    {
        NoSelect = 0,
        StreamLumi = 1,
        StreamLumi2 = 2,
        ImageLumi = 3,
        OldImageLumi = 4,
        NewImageLumi = 5
    }
}

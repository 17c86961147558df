namespace GarsaVik.AiOnsiteOfflineCommonLib.Service
{
    /// <summary>
    /// Marker base of the learning-data services (ILearnProcess); it declares no members.
    /// </summary>
    public interface ILearnBaseProcess
    {
    }
}

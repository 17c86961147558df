namespace Lorvolin.Bus.AdminConsole.RenneVel.Common
{
    /// <summary>
    /// Language ids of the audio detection (AudioCorrection) page's texts
    /// </summary>
    public static class TagCode
    {
        public const int tagCode81500 = 81500;
        public const int tagCode81512 = 81512;
        public const int tagCode81522 = 81522;
        public const int tagCode81523 = 81523;
    }
}

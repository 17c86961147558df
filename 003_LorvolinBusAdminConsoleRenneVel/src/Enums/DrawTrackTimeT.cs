/*
 * Track-time choices whose values equal the number in each name, 1 to 10, with -1 for None.
 */
namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum DrawTrackTimeT
    {
        /// <summary>
        /// No member is 0, so an uninitialised value of this type has no name.
        /// </summary>
        IntelligentViewTrackTime1 = 1 ,
        IntelligentViewTrackTime2 = 2 ,
        IntelligentViewTrackTime3 = 3 ,
        IntelligentViewTrackTime4 = 4 ,
        IntelligentViewTrackTime5 = 5 ,
        IntelligentViewTrackTime6 = 6 ,
        IntelligentViewTrackTime7 = 7 ,
        IntelligentViewTrackTime8 = 8 ,
        IntelligentViewTrackTime9 = 9 ,
        IntelligentViewTrackTime10 = 10,
        // Names the code uses besides the members above
        None = -1
    }
}

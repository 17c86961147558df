/*
 * Enumerates drawing-area identifiers as plain integers: 1 through 48 each name one area, and 0 is
 * shared by three names so code can refer to the zero slot as a delete-all marker, as area 0 or as
 * the lower bound.
 */
namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum DrawAreaT
    {
        DeleteFigureDrawTypeAll = 0 ,
        AreaId1 = 1 ,
        AreaId2 = 2 ,
        AreaId3 = 3 ,
        AreaId4 = 4 ,
        AreaId5 = 5 ,
        AreaId6 = 6 ,
        AreaId7 = 7 ,
        AreaId8 = 8 ,
        AreaId9 = 9 ,
        AreaId10 = 10 ,
        AreaId11 = 11 ,
        AreaId12 = 12 ,
        AreaId13 = 13 ,
        AreaId14 = 14 ,
        AreaId15 = 15 ,
        AreaId16 = 16 ,
        AreaId17 = 17 ,
        AreaId18 = 18 ,
        AreaId19 = 19 ,
        AreaId20 = 20 ,
        AreaId21 = 21 ,
        AreaId22 = 22 ,
        AreaId23 = 23 ,
        AreaId24 = 24 ,
        AreaId25 = 25 ,
        AreaId26 = 26 ,
        AreaId27 = 27 ,
        AreaId28 = 28 ,
        AreaId29 = 29 ,
        AreaId30 = 30 ,
        AreaId31 = 31 ,
        AreaId32 = 32 ,
        AreaId33 = 33 ,
        AreaId34 = 34 ,
        AreaId35 = 35 ,
        AreaId36 = 36 ,
        AreaId37 = 37 ,
        AreaId38 = 38 ,
        AreaId39 = 39 ,
        AreaId40 = 40 ,
        AreaId41 = 41 ,
        AreaId42 = 42 ,
        AreaId43 = 43 ,
        AreaId44 = 44 ,
        AreaId45 = 45 ,
        AreaId46 = 46 ,
        AreaId47 = 47 ,
        AreaId48 = 48 ,
        // Names the code uses besides the members above
        AreaId0 = DeleteFigureDrawTypeAll,
        /// <summary>
        /// AreaIdMin, AreaId0 and DeleteFigureDrawTypeAll all equal 0, so comparing against any of
        /// them is equivalent, and ToString on 0 may return any one of the three names.
        /// </summary>
        AreaIdMin = DeleteFigureDrawTypeAll
    }
}

/*
 * Drawing-mode choice of detection area: NOTHING is -1, ALL is 0, and AreaId1 to AreaId100 follow
 * as 1 to 100, so each AreaIdN equals N.
 */
namespace GarsaVik.AiOnsiteOfflineCommonLib.Enum
{
    /// <summary>
    /// 描画モード区分
    /// </summary>
    public enum DetectorDrawAreaT
    {
        /// <summary>
        /// Only NOTHING has an explicit value, and each later member counts up by one from it.
        /// Inserting a member here shifts every later value and breaks the AreaIdN = N match.
        /// </summary>
        NOTHING = -1, ALL, AreaId1, AreaId2, AreaId3, AreaId4, AreaId5, AreaId6, AreaId7, AreaId8, AreaId9, AreaId10
        , AreaId11, AreaId12, AreaId13, AreaId14, AreaId15, AreaId16, AreaId17, AreaId18, AreaId19, AreaId20
        , AreaId21, AreaId22, AreaId23, AreaId24, AreaId25, AreaId26, AreaId27, AreaId28, AreaId29, AreaId30
        , AreaId31, AreaId32, AreaId33, AreaId34, AreaId35, AreaId36, AreaId37, AreaId38, AreaId39, AreaId40
        , AreaId41, AreaId42, AreaId43, AreaId44, AreaId45, AreaId46, AreaId47, AreaId48, AreaId49, AreaId50
        , AreaId51, AreaId52, AreaId53, AreaId54, AreaId55, AreaId56, AreaId57, AreaId58, AreaId59, AreaId60
        , AreaId61, AreaId62, AreaId63, AreaId64, AreaId65, AreaId66, AreaId67, AreaId68, AreaId69, AreaId70
        , AreaId71, AreaId72, AreaId73, AreaId74, AreaId75, AreaId76, AreaId77, AreaId78, AreaId79, AreaId80
        , AreaId81, AreaId82, AreaId83, AreaId84, AreaId85, AreaId86, AreaId87, AreaId88, AreaId89, AreaId90
        , AreaId91, AreaId92, AreaId93, AreaId94, AreaId95, AreaId96, AreaId97, AreaId98, AreaId99, AreaId100
    }
}

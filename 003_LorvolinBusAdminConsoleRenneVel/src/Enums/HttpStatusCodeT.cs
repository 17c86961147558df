/*
 * Pairs HTTP status code strings, plus a catch-all "OTHER", with R entries through an EnumExtend
 * attribute, and several codes share one entry.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum HttpStatusCodeT
    {
        [EnumExtend("401", R.HTTP_401)] HTTP_401,
        [EnumExtend("404", R.HTTP_404)] HTTP_404,
        [EnumExtend("503", R.HTTP_503)] HTTP_503,
        /// <summary>
        /// 400 resolves to the HTTP_404 entry, while 403, 409, 500 and OTHER below resolve to
        /// HTTP_503.
        /// </summary>
        [EnumExtend("400", R.HTTP_404)] HTTP_400,
        [EnumExtend("403", R.HTTP_503)] HTTP_403,
        [EnumExtend("409", R.HTTP_503)] HTTP_409,
        [EnumExtend("500", R.HTTP_503)] HTTP_500,
        [EnumExtend("OTHER", R.HTTP_503)] HTTP_OTHER,
        [EnumExtend("200", R.HTTP_200)] HTTP_200,
        /// <summary>
        /// 204 reuses the HTTP_200 entry.
        /// </summary>
        [EnumExtend("204", R.HTTP_200)] HTTP_204
    }
}

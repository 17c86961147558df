/*
 * Tags each HTTP status case with its code text and a System.Net HttpStatusCode through EnumExtend
 * attributes. The enum's own integer values are ordinals 0 to 10 in declaration order, not the
 * status numbers.
 */
using System;
using System.Net;
using GarsaVik.AiOnsiteCommonLib.Common;

namespace GarsaVik.AiOnsiteCommonLib.Enum
{
    /// <summary>
    /// Http伝送状態区分
    /// </summary>
    public enum HttpStatusCodeT
    {
        [EnumExtend("401", HttpStatusCode.Unauthorized, "")]
        HTTP_401 = 0,
        [EnumExtend("404", HttpStatusCode.NotFound, "")]
        HTTP_404 = 1,
        [EnumExtend("503", HttpStatusCode.ServiceUnavailable, "")]
        HTTP_503 = 2,
        [EnumExtend("400", HttpStatusCode.BadRequest, "")]
        HTTP_400 = 3,
        [EnumExtend("403", HttpStatusCode.Forbidden, "")]
        HTTP_403 = 4,
        [EnumExtend("409", HttpStatusCode.Conflict, "")]
        HTTP_409 = 5,
        [EnumExtend("500", HttpStatusCode.InternalServerError, "")]
        HTTP_500 = 6,
        /// <summary>
        /// OTHER is the catch-all text and gets InternalServerError, the same status as HTTP_500.
        /// </summary>
        [EnumExtend("OTHER", HttpStatusCode.InternalServerError, "")]
        HTTP_OTHER = 7,
        [EnumExtend("200", HttpStatusCode.OK, "")]
        HTTP_200 = 8,
        /// <summary>
        /// HTTP_204 carries HttpStatusCode.OK, just as HTTP_200 does.
        /// </summary>
        [EnumExtend("204", HttpStatusCode.OK, "")]
        HTTP_204 = 9,
        [EnumExtend("408", HttpStatusCode.RequestTimeout, "")]
        HTTP_408 = 10,
    }
}

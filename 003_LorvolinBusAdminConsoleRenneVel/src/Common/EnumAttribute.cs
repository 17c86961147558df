using System.Collections.Generic;
using System.Linq;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Common
{
    /// <summary>
    /// Marks an enum member with its camera value (Value), its text id (LanId), the camera types
    /// that offer it (CameraType) and the CGI requests whose values it lists (CgiReqList).
    /// The enum files name the arguments in three spellings, so each spelling has its constructor.
    /// It is the fuller form of EnumExtendAttribute, so lookups by EnumExtendAttribute find it too.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Field, AllowMultiple = false)]
    public class EnumAttribute : EnumExtendAttribute
    {
        /// <summary>
        /// Value sent to / read from the camera
        /// </summary>
        public new string Value { get { return base.Value; } set { base.Value = value; } }

        /// <summary>
        /// Camera types that offer this member
        /// </summary>
        public CameraTypeT CameraType { get; set; }

        /// <summary>
        /// CGI requests that take this enum's values
        /// </summary>
        public List<CgiReqT> CgiReqList { get; set; }

        public EnumAttribute()
        {
            CgiReqList = new List<CgiReqT>();
        }

        /// <summary>
        /// [Enum("1", 60001, CameraTypeT.All_Camera, request, request, ...)] and cgi: request
        /// </summary>
        public EnumAttribute(string value, int languagekey, CameraTypeT cameratype, params CgiReqT[] cgi)
            : base(value, languagekey)
        {
            Value = value;
            CameraType = cameratype;
            CgiReqList = cgi == null ? new List<CgiReqT>() : cgi.ToList();
        }

        /// <summary>
        /// [Enum(value: "1", languagekey: 60001, cameratype: ..., cgireq: new CgiReqT[] { ... })]
        /// </summary>
        public EnumAttribute(string value, long languagekey, CameraTypeT cameratype, CgiReqT[] cgireq)
            : this(value, (int)languagekey, cameratype, cgireq)
        {
        }

        /// <summary>
        /// [Enum("1", tStrID: 60001, arrCameraTypes: ..., arrCgiReqEnums: new[] { ... })]
        /// </summary>
        public EnumAttribute(string value, uint tStrID, CameraTypeT arrCameraTypes, CgiReqT[] arrCgiReqEnums)
            : this(value, (int)tStrID, arrCameraTypes, arrCgiReqEnums)
        {
        }
    }
}

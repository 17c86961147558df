using System;

namespace GarsaVik.AiOnsiteOfflineCommonLib.Common
{
    /// <summary>
    /// Learning Parameter Attribute
    /// </summary>
    public class OnsiteExtendAttribute : Attribute
    {
        /// <summary>
        /// Cgi key
        /// </summary>
        public String Cgi { get; set; }

        /// <summary>
        /// Default cgi val
        /// </summary>
        public String CgiDefaultVal { get; set; }

        /// <summary>
        /// constructor
        /// </summary>
        public OnsiteExtendAttribute()
        { }

        /// <summary>
        /// constructor
        /// </summary>
        public OnsiteExtendAttribute(String cgi, String cgiDefaultVal)
        {
            // Cgi names the parameter key, and CgiDefaultVal is its value when none is set.
            Cgi = cgi;
            CgiDefaultVal = cgiDefaultVal;
        }
    }
}

/*
 * Plain data holders for an admin console: a row of area settings kept as strings, a CGI request
 * paired with a value, and a fixed table that maps a detection object and drawing type to their
 * CGI requests. GetAreaPercentAivmdData is the only way into that table, matching on both keys at
 * once.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using System.Collections.Generic;
using System;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Data
{
    public class TableData
    {
        public string AreaSetting { get; set; }
        public string AreaObject { get; set; }

        public string AreaMode { get; set; }

        public string AreaDirection { get; set; }
        public string AreaDierctionImage { get; set; }

        public TableData()
        {

        }

    }

    public class CgiParmData
    {
        public CgiReqT CgiReq { get; set; }
        public string Value { get; set; }

        /// <summary>
        /// The value defaults to an empty string, so a caller that passes only the request gets
        /// Value "" rather than null.
        /// </summary>
        public CgiParmData(CgiReqT cgiReq, string value = "")
        {
            CgiReq = cgiReq;
            Value = value;
        }

        /// <summary>
        /// Falls back to CgiReqT.Empty and string.Empty, so a default instance has neither property
        /// null.
        /// </summary>
        public CgiParmData()
        {
            CgiReq = CgiReqT.Empty;
            Value = string.Empty;
        }
    }

    public class AreaPercentAivmdData
    {
        /// <summary>
        /// Four entries, one for each pairing of Human or Vehicle with Det_Area or Det_Line; each
        /// array lists the Set_ request first and the Detect_ request second.
        /// </summary>
        private static List<AreaPercentAivmdData> AreaPercentAivmdList = new List<AreaPercentAivmdData>
        {
            /* Object Human-Detect Area */
            new AreaPercentAivmdData(DetectionObjectT.DetectionObject_Human, DrawingTypeT.DrawingType_Det_Area, new CgiReqT[]{
                CgiReqT.Set_area_percent_aivmd_human,
                CgiReqT.Detect_area_percent_aivmd_human
            }),
            /* Object Human-Line detect */
            new AreaPercentAivmdData(DetectionObjectT.DetectionObject_Human, DrawingTypeT.DrawingType_Det_Line, new CgiReqT[]{
                CgiReqT.Set_line_percent_aivmd_human,
                CgiReqT.Detect_line_percent_aivmd_human
            }),
            /* Object Vehicle-Detect Area */
            new AreaPercentAivmdData(DetectionObjectT.DetectionObject_Vehicle, DrawingTypeT.DrawingType_Det_Area, new CgiReqT[]{
                CgiReqT.Set_area_percent_aivmd_vehicle,
                CgiReqT.Detect_area_percent_aivmd_vehicle
            }),
            /* Object Vehicle-Line detect */
            new AreaPercentAivmdData(DetectionObjectT.DetectionObject_Vehicle, DrawingTypeT.DrawingType_Det_Line, new CgiReqT[]{
                CgiReqT.Set_line_percent_aivmd_vehicle,
                CgiReqT.Detect_line_percent_aivmd_vehicle
            })
        };
        public DetectionObjectT DetectionObject { get; set; }
        public DrawingTypeT DrawingType { get; set; }
        public CgiReqT[] CgiReqArray { get; set; }

        public AreaPercentAivmdData(DetectionObjectT detectionObject, DrawingTypeT drawingType, CgiReqT[] cgiReqArray)
        {
            DetectionObject = detectionObject;
            DrawingType = drawingType;
            CgiReqArray = cgiReqArray;
        }

        public static AreaPercentAivmdData GetAreaPercentAivmdData(DetectionObjectT detectionObject, DrawingTypeT drawingType)
        {
            // List.Find returns the first entry matching both keys, or null when none does, such
            // as for any drawing type other than Det_Area or Det_Line, so callers must check for
            // null before reading CgiReqArray.
            return AreaPercentAivmdList.Find(item => item.DetectionObject == detectionObject && item.DrawingType == drawingType);
        }
    }

}

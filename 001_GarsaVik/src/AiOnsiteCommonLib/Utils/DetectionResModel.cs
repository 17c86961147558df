/*
 * Shapes that JavaScriptSerializer fills from the pipe replies: JsonData for COD replies,
 * OotJsonData adding Description and Status for OOT replies, and DetectionResData for each
 * detected object.
 */
using GarsaVik.AiOnsiteCommonLib.Enum;
using System.Collections.Generic;

namespace GarsaVik.AiOnsiteCommonLib.Utils
{
    internal class JsonData
    {
        public string Version { get; set; }
        public string Result { get; set; }
        public List<DetectionResData> Object { get; set; }
    }

    internal class OotJsonData: JsonData  
    {
        public string Description { get; set; }
        public string Status { get; set; }

    }

    public class DetectionResData
    {
        /// <summary>
        /// Stays -1 when the reply gives none; LibraryUtils.UpdateCodData matches records on this
        /// value.
        /// </summary>
        public int DetIndex { get; set; } = -1;
        public ObjectLabelT ObjectLabel { get; set; }

        /// <summary>
        /// Numeric label, which the readers cast to ObjectLabelT.
        /// </summary>
        public int  Label { get; set; }
        /// <summary>
        /// Raw score as received; GetDetectionData and GetCodData scale it by 100.
        /// </summary>
        public double Score { get; set; }

        public double ShowScore { get; set; }

        public double Xmax { get; set; }

        public double Xmin { get; set; }

        public double Ymax { get; set; }
        public double Ymin { get; set; }

        public double Upshot_score { get; set; }

        public double Upshot_xmim { get; set; }

        public double Upshot_ymin { get; set; }

        public double Upshot_xmax { get; set; }

        public double Upshot_ymax { get; set; }
        public string Description { get; set; }
    }
}

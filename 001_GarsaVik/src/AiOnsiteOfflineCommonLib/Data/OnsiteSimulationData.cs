using GarsaVik.AiOnsiteOfflineCommonLib.Enum;

namespace GarsaVik.AiOnsiteOfflineCommonLib.Data
{
    /// <summary>
    /// Settings of a detection simulation: the score thresholds (0-100) per object type and per
    /// new label, the IoU thresholds for the false-positive and lost-report checks, and what the
    /// canvas shows.
    /// </summary>
    public class OnsiteSimulationData
    {
        public bool IsShowIcon { get; set; }
        public bool IsShowFalsePositive { get; set; }
        /// <summary>
        /// Target of the labels: 1 person, 2 car, 3 two-wheeler.
        /// </summary>
        public int LabelTarget { get; set; }
        public LearnModelT LearnModel { get; set; }

        public int HumanScore { get; set; }
        public int CarScore { get; set; }
        public int MotorcyclesScore { get; set; }
        public int NewLabelScore1 { get; set; }
        public int NewLabelScore2 { get; set; }
        public int NewLabelScore3 { get; set; }
        public int NewLabelScore4 { get; set; }
        public int NewLabelScore5 { get; set; }

        public double FalsePositiveUpshotIouValue { get; set; }
        public double FalsePositiveIouBodyValue { get; set; }
        public double FalsePositiveCarIouValue { get; set; }
        public double FalsePositiveMotorcyclesIouValue { get; set; }
        public double LostReportBodyIouValue { get; set; }
        public double LostReportCarIouValue { get; set; }
        public double LostReportMotorcyclesIouValue { get; set; }
    }
}

/*
 * Plain containers for a list of detection-object rows: each row keeps a number, a name, a delete
 * flag and two int-keyed combo-box sources, each with its own selected index stored separately
 * from the source.
 */
using System.Collections.Generic;

namespace GarsaVik.AiOnsiteOfflineCommonLib.Data
{

    public class DetObjectDataList
    {
        public List<DetObjectData> DetObjectDatas { get; set; }
        /// <summary>
        /// The constructor leaves DetObjectDatas null until a list is assigned.
        /// </summary>
        public DetObjectDataList()
        {

        }
    }

    public class DetObjectData
    {
        public string No { get; set; }
        /// <summary>
        /// 临界值/检测物体
        /// </summary>
        public Dictionary<int, string> DetFunctionComboxSource { get; set; }
        public int DetFunctionComboxIndex { get; set; }
        public string Name { get; set; }
        public Dictionary<int, string> DetObjectComboxSource { get; set; }
        public int DetObjectComboxIndex { get; set; }
        public bool IsDelete { get; set; }
    }
}

using System.Runtime.Serialization;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel
{
    /// <summary>
    /// 区域设置 JsonData集合
    /// </summary>
    [DataContract]
    public class AI_VMDAreaJsonData
    {
        /// <summary>
        /// 区域设置检测目标名称
        /// </summary>
        [DataMember]
        public string prefName { get; set; }
        /// <summary>
        /// 区域设置检测目标类型
        /// </summary>
        [DataMember]
        public string prefType { get; set; }
        /// <summary>
        /// 区域设置检测目标的初始值
        /// </summary>
        [DataMember]
        public string defaultValue { get; set; }
        /// <summary>
        /// 区域设置检测目标勾选状态集合的bit值
        /// </summary>
        [DataMember]
        public string value { get; set; }
    }
}

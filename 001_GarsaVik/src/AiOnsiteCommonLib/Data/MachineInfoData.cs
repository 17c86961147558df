using GarsaVik.AiOnsiteCommonLib.Enum;

namespace GarsaVik.AiOnsiteCommonLib.Data
{
    public class MachineInfoData
    {
        /// <summary>
        /// キー
        /// </summary>
        public string Key { get; private set; }

        /// <summary>
        /// 値
        /// </summary>
        public string Value { get; private set; }

        /// <summary>
        /// 値(液晶画面でヒット箇所描画に使用)
        /// </summary>
        public object OtherValue { get; private set; }

        /// <summary>
        /// constractor
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public MachineInfoData(string key, string value, object otherValue = null)
        {
            this.Key = key;
            this.Value = value;
            // OtherValue is optional and stays null when omitted. All three values are fixed once
            // constructed because the setters are private.
            this.OtherValue = otherValue;
        }
    }
}

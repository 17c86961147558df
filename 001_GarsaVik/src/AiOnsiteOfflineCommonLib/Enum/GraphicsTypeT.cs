namespace GarsaVik.AiOnsiteOfflineCommonLib.Enum
{
    /// <summary>
    /// センサナイン学習で使用する、矩形ラベルの名前空間
    /// </summary>

    public enum GraphicsTypeT
    {
        /// <summary>
        /// Nothing is 0, so NewLabel1 to NewLabel5 take values 5 to 9; inserting a member before
        /// them renumbers the new labels.
        /// </summary>
        Nothing = 0,
        Upshot,
        Body,
        Motorcycles,
        Car,
        /// <summary> 矩形ラベル1 </summary>
        NewLabel1,
        /// <summary> 矩形ラベル2 </summary>
        NewLabel2,
        /// <summary> 矩形ラベル3 </summary>
        NewLabel3,
        /// <summary> 矩形ラベル4 </summary>
        NewLabel4,
        /// <summary> 矩形ラベル5 </summary>
        NewLabel5
    }
}

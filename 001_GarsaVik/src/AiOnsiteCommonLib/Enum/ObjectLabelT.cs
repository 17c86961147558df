namespace GarsaVik.AiOnsiteCommonLib.Enum
{
    /// <summary>
    /// 検知対象ラベル区分
    /// </summary>
    public enum ObjectLabelT
    {
        /// <summary>
        /// Members after FACE number on implicitly, so inserting one shifts every later value.
        /// </summary>
        FACE = 0,
        UPSHOT,
        BODY,
        BIKE,
        CAR,
        PYLOON,
        ONLY_BIKE,
        OTHER,
        ANIMAL,
        // Labels of the self-trained model
        Pedestrians,
        Riders,
        People,
        Cars,
        Tricycles
    }
}

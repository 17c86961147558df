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
        // The same detector labels under the names the detection check (002) keeps them by: the
        // persons (whole body, or the upper body a rider shows), the cars, and the cycles.
        Pedestrians = BODY,
        Riders = UPSHOT,
        People = BODY,
        Cars = CAR,
        Tricycles = BIKE
    }
}

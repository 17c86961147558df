using System.ComponentModel;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Defines the sensor type
    /// </summary>
    public enum SensorTypeT
    {
        /// <summary>
        /// Same as sensor id IMX334
        /// </summary>
        [Description("IMX334")]
        SENSOR_TYPE_1 = 1,

        /// <summary>
        /// Same as sensor id IMX335
        /// </summary>
        [Description("IMX335")]
        SENSOR_TYPE_2 = 2,

        /// <summary>
        /// Same as sensor id IMX462
        /// </summary>
        [Description("IMX462")]
        SENSOR_TYPE_3 = 3,

        /// <summary>
        /// Same as sensor id IMX678
        /// </summary>
        [Description("IMX678")]
        SENSOR_TYPE_4 = 4,

        /// <summary>
        /// Same as sensor id IMX715
        /// </summary>
        [Description("IMX715")]
        SENSOR_TYPE_5 = 5,
    }
}

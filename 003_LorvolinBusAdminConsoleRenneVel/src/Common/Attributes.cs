/*
 * Defines attributes that attach data to their targets: one carries a string and a language id,
 * and two map a single camera mask-area column or row value to an ordered list of view column or
 * row values passed as trailing constructor arguments.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using System;
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Common
{
    /// <summary>
    /// Attribute Class Connect Enum
    /// </summary>
    public class EnumExtendAttribute: BaseEnumAttribute
    {
        /// <summary>
        /// Value
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// The parameterless form leaves Value null and does not set LanId.
        /// </summary>
        public EnumExtendAttribute()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="value">Value</param>
        /// <param name="lanId">Language Id</param>
        public EnumExtendAttribute(string value, int lanId)
        {
            Value = value;
            // LanId is inherited from BaseEnumAttribute rather than declared here.
            LanId = lanId;
        }
    }

    public class MaskAreaColumnAttribute : Attribute{
        public MaskAreaCameraColumnT CameraColumnData { get; set; }
        public List<MaskAreaColumnT> ViewColumnDatas { get; set; }

        public MaskAreaColumnAttribute(MaskAreaCameraColumnT cameraColumn, params MaskAreaColumnT[] viewColumns)
        {
            this.CameraColumnData = cameraColumn;
            // Copies the params entries into a fresh list in argument order, so giving no view
            // columns yields an empty list rather than null.
            this.ViewColumnDatas = new List<MaskAreaColumnT>();
            foreach(var viewColumn in viewColumns){
                this.ViewColumnDatas.Add(viewColumn);
            }
        }
    }

    public class MaskAreaRowAttribute : Attribute
    {
        public MaskAreaCameraRowT CameraRowData { get; set; }
        public List<MaskAreaRowT> ViewRowDatas { get; set; }

        public MaskAreaRowAttribute(MaskAreaCameraRowT cameraRow, params MaskAreaRowT[] viewRows)
        {
            this.CameraRowData = cameraRow;
            // Copies the rows the same way as the columns: order follows the arguments, and zero
            // rows gives an empty list.
            this.ViewRowDatas = new List<MaskAreaRowT>();
            foreach (var viewRow in viewRows)
            {
                this.ViewRowDatas.Add(viewRow);
            }
        }
    }
}

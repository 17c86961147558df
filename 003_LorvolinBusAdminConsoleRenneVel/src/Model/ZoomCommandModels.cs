using System;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Model
{
    /// <summary>
    /// One zoom / focus / pan-tilt operation, built by ZoomOrFocusCommandExecuteHelper.CreateFocusModel
    /// from the ZoomFocusProcessType attribute of a ZoomFocusProcessTypeT member: the attribute names
    /// the model type, its fixed Value ("up", "down", "reset", "-2", ...) and the types of the
    /// further arguments the caller passes.
    /// </summary>
    public class ZoomCommandModel
    {
        public ZoomCommandModel()
        {
        }

        public ZoomCommandModel(string value)
        {
            Value = value;
        }

        /// <summary>
        /// The operation this model was built for
        /// </summary>
        public ZoomFocusProcessTypeT ZoomFocusProcessType { get; set; }

        /// <summary>
        /// Fixed value of the operation (from the attribute), or the value the caller passed
        /// </summary>
        public string Value { get; set; }
    }

    /// <summary>
    /// Pan / tilt of the extra zoom area: press state and the pan and tilt values
    /// </summary>
    public class PanAndTiltModel : ZoomCommandModel
    {
        public PanAndTiltModel(bool isLongPress, int panValue, int tiltValue)
        {
            IsLongPress = isLongPress;
            PanValue = panValue;
            TiltValue = tiltValue;
        }

        public PanAndTiltModel(bool isLongPress, int panValue, int tiltValue, Action afterAction)
            : this(isLongPress, panValue, tiltValue)
        {
            AfterAction = afterAction;
        }

        public bool IsLongPress { get; set; }
        public int PanValue { get; set; }
        public int TiltValue { get; set; }
        public Action AfterAction { get; set; }
    }

    /// <summary>
    /// Extra zoom click (up / down / reset)
    /// </summary>
    public class ExZoomClickSetZoomCommandModel : ZoomCommandModel
    {
        public ExZoomClickSetZoomCommandModel(string value) : base(value)
        {
        }

        public ExZoomClickSetZoomCommandModel(string value, bool isLongPress) : base(value)
        {
            IsLongPress = isLongPress;
        }

        public bool IsLongPress { get; set; }
    }

    /// <summary>
    /// Extra zoom long press (up / down)
    /// </summary>
    public class ExZoomLongPressSetExZoomCommandModel : ZoomCommandModel
    {
        public ExZoomLongPressSetExZoomCommandModel(string value) : base(value)
        {
        }
    }

    /// <summary>
    /// Zoom to the value the caller passes
    /// </summary>
    public class ZoomExecuteSetVZoomCommandModel : ZoomCommandModel
    {
        public ZoomExecuteSetVZoomCommandModel(string value) : base(value)
        {
        }
    }

    /// <summary>
    /// Zoom click (up / down / reset)
    /// </summary>
    public class ZoomClickSetVZoomCommandModel : ZoomCommandModel
    {
        public ZoomClickSetVZoomCommandModel(string value) : base(value)
        {
        }
    }

    /// <summary>
    /// Zoom long press: speed "-2" / "2", "0" stops
    /// </summary>
    public class ZoomLongPressSetVZoomCommandModel : ZoomCommandModel
    {
        public ZoomLongPressSetVZoomCommandModel(string value) : base(value)
        {
        }
    }

    /// <summary>
    /// Manual focus click (near / far / reset)
    /// </summary>
    public class ClickBackFocusCommandModel : ZoomCommandModel
    {
        public ClickBackFocusCommandModel(string value) : base(value)
        {
        }
    }

    /// <summary>
    /// Manual focus long press: speed "-2" / "2", "0" stops
    /// </summary>
    public class LongPressBackFocusCommandModel : ZoomCommandModel
    {
        public LongPressBackFocusCommandModel(string value) : base(value)
        {
        }
    }

    /// <summary>
    /// Auto focus area reset
    /// </summary>
    public class ResetSetAbfAreaCommandModel : ZoomCommandModel
    {
    }

    /// <summary>
    /// Auto focus run
    /// </summary>
    public class ExecuteBackFocusCommandModel : ZoomCommandModel
    {
    }

    /// <summary>
    /// Auto focus run on the area the caller passes (four ints, in the caller's order)
    /// </summary>
    public class ExecuteSetAbfAreaCommandModel : ZoomCommandModel
    {
        public ExecuteSetAbfAreaCommandModel(int area1, int area2, int area3, int area4)
        {
            Area = new[] { area1, area2, area3, area4 };
        }

        public int[] Area { get; set; }
    }
}

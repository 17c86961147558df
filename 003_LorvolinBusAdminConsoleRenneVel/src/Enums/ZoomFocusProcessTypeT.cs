/*
 * Lists the zoom and focus actions of one screen, each tagged with a ZoomFocusProcessType
 * attribute that pairs an optional string with a command model type and, for some members, further
 * types such as bool, int or string. Values past the first are implicit, so inserting or
 * reordering members renumbers every later one.
 */
namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    using Lorvolin.Bus.AdminConsole.RenneVel.Model;

    /// <summary>
    /// ZoomFocus画面実行処理タイプ。
    /// </summary>
    public enum ZoomFocusProcessTypeT
    {
        /// <summary>
        /// Value 0, shared with ExcuteLongPressPanOrTilt at the end; both names compare equal, but
        /// only this field carries the attribute, so reflecting on the alias's field finds none.
        /// </summary>
        [ZoomFocusProcessType(typeof(PanAndTiltModel), typeof(bool), typeof(int), typeof(int))]
        ExZoomFocusPanAndTilt = 0,
        /// <summary>
        /// Click pairs differ only in their string, "down" or "up", on the same model type; the
        /// extra-zoom clicks also list a bool type.
        /// </summary>
        [ZoomFocusProcessType("down", typeof(ExZoomClickSetZoomCommandModel), typeof(bool))]
        ExZoomFocusClickMinus,
        [ZoomFocusProcessType("up", typeof(ExZoomClickSetZoomCommandModel), typeof(bool))]
        ExZoomFocusClickPlus,
        [ZoomFocusProcessType("down", typeof(ExZoomLongPressSetExZoomCommandModel))]
        ExZoomFocusLongPressMinus,
        [ZoomFocusProcessType("up", typeof(ExZoomLongPressSetExZoomCommandModel))]
        ExZoomFocusLongPressPlus,
        [ZoomFocusProcessType("reset", typeof(ExZoomClickSetZoomCommandModel))]
        ExZoomFocusReset,
        [ZoomFocusProcessType(typeof(ZoomExecuteSetVZoomCommandModel), typeof(string))]
        ZoomFocusExecute,
        [ZoomFocusProcessType("down", typeof(ZoomClickSetVZoomCommandModel))]
        ZoomFocusClickMinus,
        [ZoomFocusProcessType("up", typeof(ZoomClickSetVZoomCommandModel))]
        ZoomFocusClickPlus,
        /// <summary>
        /// Long-press members pass "-2" or "2", and the matching mouse-up member passes "0" on the
        /// same model type.
        /// </summary>
        [ZoomFocusProcessType("-2", typeof(ZoomLongPressSetVZoomCommandModel))]
        ZoomFocusLongPressMinus,
        [ZoomFocusProcessType("2", typeof(ZoomLongPressSetVZoomCommandModel))]
        ZoomFocusLongPressPlus,
        [ZoomFocusProcessType("0", typeof(ZoomLongPressSetVZoomCommandModel))]
        ZoomFocusMouseUp,
        [ZoomFocusProcessType("reset", typeof(ZoomClickSetVZoomCommandModel))]
        ZoomFocusReset,
        [ZoomFocusProcessType("near", typeof(ClickBackFocusCommandModel))]
        ManualFocusClickNear,
        [ZoomFocusProcessType("far", typeof(ClickBackFocusCommandModel))]
        ManualFocusClickFar,
        [ZoomFocusProcessType("-2", typeof(LongPressBackFocusCommandModel))]
        ManualFocusLongPressNear,
        [ZoomFocusProcessType("2", typeof(LongPressBackFocusCommandModel))]
        ManualFocusLongPressFar,
        [ZoomFocusProcessType("0", typeof(LongPressBackFocusCommandModel))]
        ManualFocusMouseUp,
        [ZoomFocusProcessType("reset", typeof(ClickBackFocusCommandModel))]
        ManualFocusReset,
        [ZoomFocusProcessType(typeof(ResetSetAbfAreaCommandModel))]
        AutoFocusReset,
        [ZoomFocusProcessType(typeof(ExecuteBackFocusCommandModel))]
        AutoFocusExecute,
        /// <summary>
        /// Lists four int types after the model type, where AutoFocusExecute lists none; this is
        /// the last member with its own value, 21.
        /// </summary>
        [ZoomFocusProcessType(typeof(ExecuteSetAbfAreaCommandModel), typeof(int), typeof(int), typeof(int), typeof(int))]
        AutoFocusExecuteManual,
        /// <summary>
        /// The joystick's ExZoomFocusPanAndTilt under the name the extra-zoom page sends with its values
        /// </summary>
        ExcuteLongPressPanOrTilt = ExZoomFocusPanAndTilt,
    }
}

using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Represents the possible values for photo direction.
    /// </summary>
    public enum SceneDirectionT
    {
        /// <summary>
        /// Default error value for photo direction.
        /// </summary>
        DefaultErrorValue,

        /// <summary>
        /// A value indicating that the photo is taken from the front.
        /// </summary>
        [BaseEnum(tStrID: 62021 )]
        TakenFront,

        /// <summary>
        /// A value indicating that the photo is taken from the behind.
        /// </summary>
        [BaseEnum(tStrID: 62022)]
        TakenBehind
    }
}

namespace Lorvolin.Bus.AdminConsole.RenneVel.Model
{
    /// <summary>
    /// One box drawn on the live view: its id, line type, colour and corners, as LiveControl passes
    /// them to the camera view's BoxOperation. Written from its callers.
    /// </summary>
    public class BoxModel
    {
        public int Id { get; set; }

        public int LineType { get; set; }

        public int LineColor { get; set; }

        public int PostTopLeftX { get; set; }

        public int PostTopLeftY { get; set; }

        public int PosBottomRightX { get; set; }

        public int PosBottomRightY { get; set; }
    }
}

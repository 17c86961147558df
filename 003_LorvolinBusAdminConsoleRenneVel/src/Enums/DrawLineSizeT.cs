namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum DrawLineSizeT
    {
        /// <summary>
        /// Each member's value equals its line size, from 1 to 5.
        /// </summary>
        Size_NumberOne = 1,
        Size_NumberTwo = 2,
        Size_NumberThree = 3,
        Size_NumberFour = 4,
        Size_NumberFive = 5,
        // Names the code uses besides the members above
        None = -1
    }
}

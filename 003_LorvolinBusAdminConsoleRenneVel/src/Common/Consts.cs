using System.Linq;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Common
{
    /// <summary>
    /// Zoom step tables: slider position -> zoom factor, one table a lens (chosen by the lens's
    /// optical maximum: EL_930 3.1, EL_690 2.3, EL_600 2.0, 1050 2.5). The
    /// cameras' own step tables are not in the first commit, so each table runs from x1.0 to the
    /// lens's optical maximum in steps of 0.1 (the values the camera reports as VZOOM / 100).
    /// </summary>
    public static class Consts
    {
        public static readonly double[] CONST_EL_930_ZOOM_VALUE_ARRAY = Steps(3.1);

        public static readonly double[] CONST_EL_690_ZOOM_VALUE_ARRAY = Steps(2.3);

        public static readonly double[] CONST_EL_600_ZOOM_VALUE_ARRAY = Steps(2.0);

        public static readonly double[] CONST_1050_ZOOM_VALUE_ARRAY = Steps(2.5);

        private static double[] Steps(double max)
        {
            int count = (int)System.Math.Round((max - 1.0) * 10) + 1;
            return Enumerable.Range(0, count).Select(i => (10 + i) / 10.0).ToArray();
        }
    }
}

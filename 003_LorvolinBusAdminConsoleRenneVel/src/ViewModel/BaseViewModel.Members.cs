using System.Collections.Generic;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    /// <summary>
    /// Members of BaseViewModel that its pieces and the pages call but no piece declares: the area
    /// coordinate helpers over EnlargeThumbnailViewModel's CoordinateList (edited positions) and
    /// CoordinateListInit (positions the page sends). An area N holds the two points at 2(N-1), 2(N-1)+1.
    /// </summary>
    public abstract partial class BaseViewModel
    {
        private const int POINTS_OF_AREA = 2;

        /// <summary>
        /// Copies the edited position of the area starting at index into the positions the page sends
        /// (two points, or four when isAllPos)
        /// </summary>
        public void EditSendPosFigureDraw(int index, DrawAreaT area, bool isAllPos = false)
        {
            EnlargeThumbnailViewModel vm = EnlargeThumbnailViewModel;
            if (vm == null || vm.CoordinateList == null || vm.CoordinateListInit == null)
            {
                return;
            }
            int count = isAllPos ? POINTS_OF_AREA * 2 : POINTS_OF_AREA;
            for (int i = index; i < index + count && i < vm.CoordinateList.Count && i < vm.CoordinateListInit.Count; i++)
            {
                vm.CoordinateListInit[i] = (int[])vm.CoordinateList[i].Clone();
            }
        }

        /// <summary>
        /// Copies every edited area position into the positions the page sends
        /// </summary>
        public void SetPageAllPos()
        {
            EnlargeThumbnailViewModel vm = EnlargeThumbnailViewModel;
            if (vm == null || vm.CoordinateList == null)
            {
                return;
            }
            var list = new List<int[]>();
            foreach (int[] pos in vm.CoordinateList)
            {
                list.Add((int[])pos.Clone());
            }
            vm.CoordinateListInit = list;
        }

        /// <summary>
        /// Resets the edited position of an area (1 to 16) to zero after it was deleted on the camera
        /// </summary>
        public void SetInitAreaXY(EnlargeThumbnailViewModel vm, DrawAreaT area, string pageId)
        {
            if (vm == null || vm.CoordinateList == null)
            {
                return;
            }
            int start = ((int)area - 1) * POINTS_OF_AREA;
            for (int i = start; i >= 0 && i < start + POINTS_OF_AREA && i < vm.CoordinateList.Count; i++)
            {
                vm.CoordinateList[i] = new int[vm.CoordinateList[i].Length];
            }
        }
    }
}

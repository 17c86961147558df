using System.Collections.Generic;
using System.Linq;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    /// <summary>
    /// Members of BaseViewModel that only the AI pages (Expansion/) call and no piece declares:
    /// the AI figure tables of EnlargeThumbnailViewModel (16 areas of up to 16 points each in
    /// CoordinateList, the start and point count of each area in CoordinateListAIVMDCount, its
    /// figure type in CoordinateLineType) and the figure positions read from the camera view.
    /// </summary>
    public abstract partial class BaseViewModel
    {
        private const int AI_AREA_COUNT = 16;
        private const int AI_POINTS_OF_AREA = 16;

        /// <summary>
        /// Colour the AI areas are drawn in (0xFF0000, as the VMD area page draws them).
        /// </summary>
        private const int AI_AREA_COLOR = 16711680;

        /// <summary>
        /// Drops the AI figure tables; InitDataForAiVMD builds them again.
        /// </summary>
        public void ClearInitDataForAiVMD(EnlargeThumbnailViewModel vm)
        {
            if (vm == null)
            {
                return;
            }
            vm.CoordinateList = null;
            vm.CoordinateListInit = null;
            vm.CoordinateAIVMDList = null;
            vm.CoordinateListAIVMDCount = null;
            vm.CoordinateLineType = null;
        }

        /// <summary>
        /// Builds empty AI figure tables (all points zero, no points counted) where there are none.
        /// </summary>
        public void InitDataForAiVMD(EnlargeThumbnailViewModel vm, string pageId)
        {
            if (vm == null)
            {
                return;
            }
            if (vm.CoordinateList == null || vm.CoordinateList.Count < AI_AREA_COUNT * AI_POINTS_OF_AREA)
            {
                vm.CoordinateList = Enumerable.Range(0, AI_AREA_COUNT * AI_POINTS_OF_AREA).Select(i => new int[2]).ToList();
            }
            if (vm.CoordinateListAIVMDCount == null || vm.CoordinateListAIVMDCount.Count < AI_AREA_COUNT)
            {
                vm.CoordinateListAIVMDCount = Enumerable.Range(0, AI_AREA_COUNT).Select(i => new int[] { i * AI_POINTS_OF_AREA, 0 }).ToList();
            }
            if (vm.CoordinateLineType == null || vm.CoordinateLineType.Count < AI_AREA_COUNT)
            {
                vm.CoordinateLineType = Enumerable.Range(0, AI_AREA_COUNT).Select(i => DrawLineTypeT.FigureDrawType_NotDetection).ToList();
            }
            vm.CoordinateListInit = vm.CoordinateList;
        }

        /// <summary>
        /// The figure of an area as the camera view holds it: entry 0 the figure type, entry 1 the
        /// point count, then the points.
        /// </summary>
        public List<int[]> GetPosByAiVMD(DrawAreaT area)
        {
            return DrawGraphicsHelper.GetFigureDrawImageEditPos(GetMacAddress(), (int)area);
        }

        /// <summary>
        /// Keeps the moved figure of an area in the AI figure tables.
        /// </summary>
        public void SaveMovePos(DrawAreaT area)
        {
            EnlargeThumbnailViewModel vm = EnlargeThumbnailViewModel;
            int index = (int)area - 1;
            if (vm == null || index < 0 || index >= AI_AREA_COUNT)
            {
                return;
            }
            InitDataForAiVMD(vm, string.Empty);
            List<int[]> pos = GetPosByAiVMD(area);
            List<int[]> points = pos.Count > 2 ? pos.Skip(2).Take(AI_POINTS_OF_AREA).ToList() : new List<int[]>();
            int start = index * AI_POINTS_OF_AREA;
            for (int i = 0; i < AI_POINTS_OF_AREA; i++)
            {
                vm.CoordinateList[start + i] = i < points.Count ? (int[])points[i].Clone() : new int[2];
            }
            vm.CoordinateListAIVMDCount[index] = new int[] { start, points.Count };
            if (pos.Count > 0)
            {
                vm.CoordinateLineType[index] = DrawGraphicsHelper.PosTypeToDrawLineType(pos[0][0]);
            }
        }

        /// <summary>
        /// Draws an area from the AI figure tables with the line style; an area without points is
        /// removed from the view.
        /// </summary>
        public void InitLiveControlByArea(DrawLineStyleT lineStyle, DrawAreaT area)
        {
            EnlargeThumbnailViewModel vm = EnlargeThumbnailViewModel;
            int index = (int)area - 1;
            if (vm == null || vm.CoordinateList == null || vm.CoordinateListAIVMDCount == null || vm.CoordinateLineType == null
                || index < 0 || index >= vm.CoordinateListAIVMDCount.Count || index >= vm.CoordinateLineType.Count)
            {
                return;
            }
            int start = vm.CoordinateListAIVMDCount[index][0];
            int count = vm.CoordinateListAIVMDCount[index][1];
            if (count <= 0)
            {
                DrawGraphicsHelper.DeleteFigureDraw(GetMacAddress(), area);
                return;
            }
            List<int[]> points = vm.CoordinateList.Skip(start).Take(count).ToList();
            DrawGraphicsHelper.DrawGrapics(GetMacAddress(), EditBoxModelFigureDraw(points, AI_AREA_COLOR, (int)lineStyle, area, vm, vm.CoordinateLineType[index]));
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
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
        /// Pages whose areas InitAreaXY builds from the camera's corner parameters
        /// </summary>
        private static readonly string[] CORNER_AREA_PAGES = { "VMD_AREA", "VIQS_AREA", "SCD_AREA" };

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
        /// Puts the position the page sends of an area (1 to 16) back into its edited position after an
        /// area was deleted on the camera (PsAPIClear cleared the deleted area's, the others keep theirs);
        /// zero where there is none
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
                vm.CoordinateList[i] = vm.CoordinateListInit != null && i < vm.CoordinateListInit.Count
                    ? (int[])vm.CoordinateListInit[i].Clone() : new int[vm.CoordinateList[i].Length];
            }
        }

        /// <summary>
        /// Line style of an area: solid while its detection is on, dashed while off
        /// </summary>
        public int GetLineStyle(bool? isOn)
        {
            return (int)(isOn == true ? DrawLineStyleT.LineType_0 : DrawLineStyleT.LineType_1);
        }

        /// <summary>
        /// Stores the area's line style and sets it on the drawing control
        /// </summary>
        public void RefreshLineStyle(DrawAreaT area, DrawLineStyleT lineStyle = DrawLineStyleT.LineType_0)
        {
            EnlargeThumbnailViewModel vm = EnlargeThumbnailViewModel;
            if (vm == null)
            {
                return;
            }
            int index = (int)area - 1;
            if (vm.LineStyleList != null && index >= 0 && index < vm.LineStyleList.Length)
            {
                vm.LineStyleList[index] = lineStyle;
            }
            DrawGraphicsHelper.SetLineStyle(GetMacAddress(), area, lineStyle);
        }

        /// <summary>
        /// Puts the area's rectangle (the two points from index of the positions the page sends, taken
        /// first from the area's figure in the live view where it has one) into the four coordinate
        /// parameters (upper-left X, Y, bottom-right X, Y) and adds them to the list sent to the camera
        /// </summary>
        public void SetCgiListFigureDraw(int index, CgiReqT[] cgiReqs, DrawAreaT area, bool isAllPos, ref List<CgiParamModel> cgiParamList)
        {
            EnlargeThumbnailViewModel vm = EnlargeThumbnailViewModel;
            if (vm == null || vm.CoordinateListInit == null || cgiReqs == null || cgiReqs.Length < 4 || index + 1 >= vm.CoordinateListInit.Count)
            {
                return;
            }
            List<int[]> figure = DrawGraphicsHelper.GetFigureDrawImageEditPos(GetMacAddress(), (int)area).Skip(1).ToList();
            if (figure.Count >= POINTS_OF_AREA)
            {
                vm.CoordinateListInit[index] = new int[] { figure.Min(point => point[0]), figure.Min(point => point[1]) };
                vm.CoordinateListInit[index + 1] = new int[] { figure.Max(point => point[0]), figure.Max(point => point[1]) };
            }
            int[] upLeft = vm.CoordinateListInit[index];
            int[] bottomRight = vm.CoordinateListInit[index + 1];
            int[] values = { upLeft[0], upLeft[1], bottomRight[0], bottomRight[1] };
            for (int i = 0; i < 4; i++)
            {
                CgiParamModel model = CgiParamMgr.GetCgiParamModelByIndex(cgiReqs[i]);
                if (model == null)
                {
                    continue;
                }
                model.SetValue = values[i].ToString();
                if (!cgiParamList.Contains(model))
                {
                    cgiParamList.Add(model);
                }
            }
        }

        /// <summary>
        /// Resets the edited and sent positions of an area (all areas for DeleteFigureDrawTypeAll) to zero;
        /// on the VMD, VIQS and scene change pages builds them (two points an area) from the camera's
        /// corner parameters, and the line styles of the areas
        /// </summary>
        public void InitAreaXY(EnlargeThumbnailViewModel vm, string pageId, DrawAreaT area = DrawAreaT.DeleteFigureDrawTypeAll)
        {
            if (vm == null)
            {
                return;
            }
            if (CORNER_AREA_PAGES.Contains(pageId))
            {
                // The page's requests list its areas' corners in area order: upper-left X, Y, bottom-right X, Y
                List<int> corners = GetCgiReqAllList().Where(cgiReq => cgiReq.ToString().Contains("UpLeft") || cgiReq.ToString().Contains("BottomRight"))
                    .Select(cgiReq => GetValueByCgiReq(cgiReq).ToTypeDef<int>()).ToList();
                vm.CoordinateList = Enumerable.Range(0, corners.Count / 2).Select(i => new int[] { corners[2 * i], corners[2 * i + 1] }).ToList();
                vm.CoordinateListInit = vm.CoordinateList.Select(point => (int[])point.Clone()).ToList();
                vm.LineStyleList = new DrawLineStyleT[(int)DrawAreaT.AreaId16];
                return;
            }
            foreach (List<int[]> list in new[] { vm.CoordinateList, vm.CoordinateListInit })
            {
                if (list == null)
                {
                    continue;
                }
                int start = area == DrawAreaT.DeleteFigureDrawTypeAll ? 0 : ((int)area - 1) * POINTS_OF_AREA;
                int end = area == DrawAreaT.DeleteFigureDrawTypeAll ? list.Count : start + POINTS_OF_AREA;
                for (int i = System.Math.Max(0, start); i < end && i < list.Count; i++)
                {
                    list[i] = new int[list[i].Length];
                }
            }
        }

        /// <summary>
        /// Drawing data of one area from its points (thumbnail coordinates, converted to the live view's)
        /// </summary>
        public DrawGraphicsData EditBoxModelFigureDraw(List<int[]> points, int color, int lineStyle, DrawAreaT area, EnlargeThumbnailViewModel vm, DrawLineTypeT lineType)
        {
            var pos = new List<int>();
            if (points != null)
            {
                foreach (int[] point in points)
                {
                    pos.Add(vm != null ? vm.VMDAreaThumbToLiveX(point[0]) : point[0]);
                    pos.Add(vm != null ? vm.VMDAreaThumbToLiveY(point[1]) : point[1]);
                }
            }
            return new DrawGraphicsData()
            {
                FigureDrawEnable = DrawFigureEnableT.FigureDrawEnableOn,
                FigureDrawType = lineType,
                AreaId = new List<DrawAreaT> { area },
                Pos = new List<string> { DrawGraphicsHelper.EditPos(pos.ToArray(), lineType) },
                LineStyle = new List<DrawLineStyleT> { (DrawLineStyleT)lineStyle },
                LineColor = new List<DrawColorT> { (DrawColorT)color },
                EnlargeThumbnailViewModel = vm,
            };
        }

        /// <summary>
        /// Draws every area of the page (two points an area) with the line style, area 1 over the whole
        /// picture (the all-area button), or clears them
        /// </summary>
        public void AllAreaExecute(string pageId, EnlargeThumbnailViewModel vm, DrawLineStyleT lineStyle, bool isDraw)
        {
            if (vm == null || vm.CoordinateListInit == null)
            {
                return;
            }
            if (isDraw && vm.CoordinateListInit.Count >= POINTS_OF_AREA)
            {
                vm.CoordinateListInit[0] = new int[] { 0, 0 };
                vm.CoordinateListInit[1] = new int[] { vm.CurGridWidth, vm.CurGridHeight };
            }
            for (int index = 0, area = 1; index + 1 < vm.CoordinateListInit.Count; index += POINTS_OF_AREA, area++)
            {
                if (!isDraw)
                {
                    DrawGraphicsHelper.DeleteFigureDraw(GetMacAddress(), (DrawAreaT)area);
                    continue;
                }
                var points = new List<int[]> { vm.CoordinateListInit[index], vm.CoordinateListInit[index + 1] };
                DrawGraphicsHelper.DrawGrapics(GetMacAddress(), EditBoxModelFigureDraw(points, (int)DrawColorT.Color_Blue, (int)lineStyle, (DrawAreaT)area, vm, DrawLineTypeT.FigureDrawType_Rectangle));
            }
        }
    }
}

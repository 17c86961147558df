/*
 * Carries drawing settings: the figure and line type, the target areas, and detection options such
 * as color, size and track time. Every property is a plain read-write wrapper over a private
 * field, with no checks or side effects. Enums start at None, flags at false, and every reference,
 * including all four lists, at null until assigned.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Data
{
    public class DrawGraphicsData
    {
        /// <summary>
        /// Only stored here; nothing in this class creates, checks or disposes the control.
        /// </summary>
        AxIPROPSAPIONVIFLib.AxipropsapionvifCtrl axiCtrl = null;
        DrawFigureEnableT figureDrawEnable = DrawFigureEnableT.None;
        DrawLineTypeT figureDrawType = DrawLineTypeT.None;
        List<DrawAreaT> areaId = null;
        /// <summary>
        /// Shares its enum type with intelligentViewCommand but is stored separately, so setting
        /// one leaves the other unchanged.
        /// </summary>
        DrawAttributeDetectionT intelligentViewCommonType = DrawAttributeDetectionT.None;
        bool isIntelligentView = false;
        DrawAttributeDetectionT intelligentViewCommand = DrawAttributeDetectionT.None;
        /// <summary>
        /// Each Is flag is kept apart from the value after it and the class never syncs them, so a
        /// false flag can sit beside a non-None value.
        /// </summary>
        bool isIntelligentViewColor = false;
        DrawColorT intelligentViewColor = DrawColorT.None;
        bool isIntelligentViewSize = false;
        DrawLineSizeT intelligentViewSize = DrawLineSizeT.None;
        bool isIntelligentViewTrackTime = false;
        DrawTrackTimeT intelligentViewTrackTimeValue = DrawTrackTimeT.None;
        bool isFigureAreaIDEnable = false;
        DrawFigureAreaEnableT onFigureAreaIDEnable = DrawFigureAreaEnableT.None;
        /// <summary>
        /// Positions are kept as strings, so no parsing or format check happens here.
        /// </summary>
        List<string> pos = null;
        EnlargeThumbnailViewModel enlargeThumbnailViewModel = null;
        /// <summary>
        /// lineStyle and lineColor are separate lists; nothing here keeps their lengths matched or
        /// ties an index in one to the other.
        /// </summary>
        List<DrawLineStyleT> lineStyle = null;
        List<DrawColorT> lineColor = null;

        public AxIPROPSAPIONVIFLib.AxipropsapionvifCtrl AxiCtrl { get => axiCtrl; set => axiCtrl = value; }
        public DrawFigureEnableT FigureDrawEnable { get => figureDrawEnable; set => figureDrawEnable = value; }

        public DrawLineTypeT FigureDrawType { get => figureDrawType; set => figureDrawType = value; }

        /// <summary>
        /// Setters replace the list reference outright, so the caller's list is shared rather than
        /// copied.
        /// </summary>
        public List<DrawAreaT> AreaId { get => areaId; set => areaId = value; }

        public DrawAttributeDetectionT IntelligentViewCommonType { get => intelligentViewCommonType; set => intelligentViewCommonType = value; }

        public bool IsIntelligentView { get => isIntelligentView; set => isIntelligentView = value; }

        public DrawAttributeDetectionT IntelligentViewCommand { get => intelligentViewCommand; set => intelligentViewCommand = value; }

        public bool IsIntelligentViewColor { get => isIntelligentViewColor; set => isIntelligentViewColor = value; }

        public DrawColorT IntelligentViewColor { get => intelligentViewColor; set => intelligentViewColor = value; }

        public bool IsIntelligentViewSize { get => isIntelligentViewSize; set => isIntelligentViewSize = value; }

        public DrawLineSizeT IntelligentViewSize { get => intelligentViewSize; set => intelligentViewSize = value; }

        public bool IsIntelligentViewTrackTime { get => isIntelligentViewTrackTime; set => isIntelligentViewTrackTime = value; }

        public DrawTrackTimeT IntelligentViewTrackTimeValue { get => intelligentViewTrackTimeValue; set => intelligentViewTrackTimeValue = value; }

        public bool IsFigureAreaIDEnable { get => isFigureAreaIDEnable; set => isFigureAreaIDEnable = value; }

        public DrawFigureAreaEnableT OnFigureAreaIDEnable { get => onFigureAreaIDEnable; set => onFigureAreaIDEnable = value; }

        public List<string> Pos { get => pos; set => pos = value; }

        public EnlargeThumbnailViewModel EnlargeThumbnailViewModel { get => enlargeThumbnailViewModel; set => enlargeThumbnailViewModel = value; }

        public List<DrawLineStyleT> LineStyle { get => lineStyle; set => lineStyle = value; }

        public List<DrawColorT> LineColor { get => lineColor; set => lineColor = value; }
    }
}

/*
 * Turns toolbar button tags into the drawing mode of the enlarged thumbnail view, switches the
 * received video bitrate display on or off, and looks up the angle-of-view offset data. The
 * draw-mode and offset lookups both work through the page view model returned by
 * GetCurrentViewModel, so the result depends on which page is currently active.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using System;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    public partial class EnlargeThumbnailViewModel : WindowBaseViewModel
    {
        /// <summary >
        /// 描画の状態を更新する
        /// </summary>
        public void RefreshLineTypeByBtn(string tag)
        {
            // A null or empty tag leaves BtnDrawType as it was, but the current value is still
            // pushed to the page below.
            if(!string.IsNullOrEmpty(tag))
            {
                // Tags hold the enum's integer value as text, so each branch compares the tag with
                // that integer converted to a string.
                if(Convert.ToString( (int)DrawLineTypeT.FigureDrawType_Line ).Equals( tag ))
                {
                    BtnDrawType = DrawLineTypeT.FigureDrawType_Line;
                }
                else if(Convert.ToString( (int)DrawLineTypeT.FigureDrawType_Detection ).Equals( tag ))
                {
                    BtnDrawType = DrawLineTypeT.FigureDrawType_Detection;
                }
                else if(Convert.ToString( (int)DrawLineTypeT.FigureDrawType_NotDetection ).Equals( tag ))
                {
                    BtnDrawType = DrawLineTypeT.FigureDrawType_NotDetection;
                }
                else if(Convert.ToString( (int)DrawLineTypeT.FigureDrawType_Vertices ).Equals( tag ))
                {
                    // For vertices, the active page decides the actual draw type instead of using
                    // the tag's enum member.
                    BtnDrawType = GetCurrentViewModel().GetBtnDrawType4VerticeByPage( );
                }
                else if(Convert.ToString( (int)DrawLineTypeT.FigureDrawType_DirectionArrowOutATowWayInB ).Equals( tag ))
                {
                    // If the toggle is unchecked, BtnDrawType keeps its previous value.
                    if(AI_LineCountPageViewModel.ToggleButtonChecked)
                    {
                        BtnDrawType = DrawLineTypeT.FigureDrawType_DirectionArrowOutATowWayInB;
                    }
                }
                else
                {
                    // Any tag that matches none of the values falls back to selection mode.
                    BtnDrawType = DrawLineTypeT.FigureDrawType_SelectGraphics;
                }
            }
            GetCurrentViewModel().SetFigureDrawTypeByPage(BtnDrawType);
        }

        /// <summary>
        /// 動画コーデック情報を表示有無切換
        /// </summary>
        public void SetShowVideoKbps()
        {
            if(IsKbsToggleButtonChecked)
            {
                // The setting is applied to the device identified by GetMacAddress.
                DrawGraphicsHelper.SetVideoRcvBitRateEnable( GetMacAddress( ), EnableT.On );
            }
            else
            {
                DrawGraphicsHelper.SetVideoRcvBitRateEnable( GetMacAddress( ), EnableT.Off );
            }
        }

        /// <summary >
        /// 各ページの画角情報を取得する
        /// </summary>
        public PosOffsetModel GetPosOffsetModel()
        {
            // The lookup key is the runtime type of the page view model, not an instance.
            var pageType = GetCurrentViewModel( ).GetType( );
            return ImageModeInfoMgrBase.Instance.GetPosOffsetModel(pageType);
        }
    }
}

/*
 * Handles the AI VMD quadrilateral areas 1 to 16 on the enlarged thumbnail for the selected AI
 * tab. Each position read goes the same way: the canvas is cleared and redrawn with areas 1 to 16,
 * the points come from GetPosByAiVMD, and they are packed into one string. SavePosData stores that
 * string in ExpandRAMData under a key chosen by tab and area number. SetKentiByAiVMD goes the
 * other way: it loads stored coordinates for every area that is not marked deleted on the current
 * tab, redraws them all and restores the earlier figure draw type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandCommon;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel
{
    public sealed partial class AI_VMDAreaPageViewModel : BaseViewModel
    {
        #region STR
        ///<summary>
        /// Intruder Time判断
        /// </summary>
        private static readonly string STR_INTRUDER_TIME =
            RenneVel.CgiParam.CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.intruder_time).SetParam;

#endregion
        #region 坐标位置操作

        /// <summary>
        /// 获取位置坐标
        /// </summary>
        /// <param name="area"></param>
        private void GetKentiByAiVMD(DrawAreaT area)
        {
            try
            {
                // Each step is inside a try block. Any exception is only logged, so a failed read
                // leaves the stored value unchanged.
                GetMacAddress();
                //清空画面,并只绘制指定坐标的四边形(id=1~16)
                EnlargeThumbnailViewModel.ReDrawImagePosFigureDrawAiVMD(true, DrawAreaT.AreaId1, DrawAreaT.AreaId16);

                // Reads and stores the position only after the redraw above.
                SavePosData(area);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }


        /// <summary>
        /// 保存AI_VMD 坐标
        /// </summary>
        /// <param name="area"></param>
        private string SavePosData(DrawAreaT area)
        {
            // The string stays empty unless at least four point entries come back, and an empty
            // string is still stored.
            string posStr = string.Empty;

            List<int[]> pos = new List<int[]>();
            pos = GetPosByAiVMD(area);

            if (pos != null && pos.Count >= 4)
            {
                // Format: entry 0 gives its first value in decimal and entry 1 gives its first
                // value through ToHexStr. Every later entry adds x and y, each zero-padded to four
                // digits. For example, points (10,200) and (30,400) add "00100200" and "00300400".
                for (int posIndex = 0; posIndex < pos.Count; posIndex++)
                {
                    if (posIndex == 0)
                    {
                        posStr = Convert.ToString(pos[posIndex][0]);
                    }
                    else if (posIndex == 1)
                    {
                        posStr = posStr + pos[posIndex][0].ToHexStr();
                    }
                    else
                    {
                        posStr = posStr + Convert.ToString(pos[posIndex][0]).PadLeft(4, '0');
                        posStr = posStr + Convert.ToString(pos[posIndex][1]).PadLeft(4, '0');
                    }
                }
            }

            // Tab 0 writes keys with the "c1_" prefix and tab 1 writes keys with the "c2_" prefix.
            // For any other tab index nothing is stored, but the string is still returned.
            if (this.TabSelectedIndexAI == 0 )
            {
                // Areas 1 to 8 are detection figures. Higher numbers are masks renumbered from 1,
                // so area 11 is written as "c1_mask_fig3" on tab 0.
                if ((int)area <= 8)
                {
                    ExpandRAMData.Instance.SetExpandRAMDataValue(GetMacAddress(), "c1_det_fig" + ((int)area), posStr);
                }
                else
                {
                    ExpandRAMData.Instance.SetExpandRAMDataValue(GetMacAddress(), "c1_mask_fig" + ((int)area - 8), posStr);
                }
            }
            else if (this.TabSelectedIndexAI == 1 )
            {
                if ((int)area <= 8)
                {
                    ExpandRAMData.Instance.SetExpandRAMDataValue(GetMacAddress(), "c2_det_fig" + ((int)area), posStr);
                }
                else
                {
                    ExpandRAMData.Instance.SetExpandRAMDataValue(GetMacAddress(), "c2_mask_fig" + ((int)area - 8), posStr);
                }
            }

            return posStr;
        }

        /// <summary>
        /// 取得四边形的坐标
        /// </summary>
        /// <param name="iNo"></param>
        private void GetNewKentiByAiVMD(int iNo)
        {
            try
            {
                // Numbers above 32 are ignored.
                if (iNo > 32)
                {
                    return;
                }

                string mac = GetMacAddress();

                List<int[]> pos = new List<int[]>();
                int newNum = 0;
                // Numbers 17 to 32 fold onto areas 1 to 16, so 20 reads area 4.
                if (iNo > 16)
                {
                    newNum = iNo - 16;
                }
                else
                {
                    newNum = iNo;
                }
                //清空画面,并只绘制指定坐标的四边形(id=1~16)
                EnlargeThumbnailViewModel.ReDrawImagePosFigureDrawAiVMD(true, DrawAreaT.AreaId1, DrawAreaT.AreaId16);
                pos = GetPosByAiVMD((DrawAreaT)newNum);
                string posStr = string.Empty;

                if (pos != null && pos.Count >= 4)
                {
                    // Same packing as in SavePosData.
                    for (int posIndex = 0; posIndex < pos.Count; posIndex++)
                    {
                        if (posIndex == 0)
                        {
                            posStr = Convert.ToString(pos[posIndex][0]);
                        }
                        else if (posIndex == 1)
                        {
                            posStr = posStr + pos[posIndex][0].ToHexStr();
                        }
                        else
                        {
                            posStr = posStr + Convert.ToString(pos[posIndex][0]).PadLeft(4, '0');
                            posStr = posStr + Convert.ToString(pos[posIndex][1]).PadLeft(4, '0');
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// 设置VMD的四边形到控制面板
        /// </summary>
        private void SetKentiByAiVMD()
        {
            try
            {
                // The current draw type is saved here and restored at the end, because closing and
                // redrawing the graphics in between changes it.
                DrawLineTypeT src = DrawGraphicsHelper.GetFigureDrawType(GetMacAddress());

                //保留图形画面
                DrawGraphicsHelper.CloseDrawGraphics(EnlargeThumbnailViewModel);

                //清除线
                GetEnlargeThumbnailViewMode().LineStyleList = null;

                // 描画4边形(ID:1~16)的坐标
                for (int i = 1; i <= 16; i++)
                {
                    // Areas listed in delGraphics for the current tab keep this empty list, so
                    // they are drawn with no coordinates.
                    List<int[]> pos = new List<int[]>();

                    if (!this.delGraphics[TabSelectedIndexAI].Contains((DrawAreaT)i))
                    {
                        pos = GetDetFlgXYInfo((DrawAreaT)i);
                    }

                    // CoordinateAIVMDList is replaced on each pass and InitAreaXY reads it right
                    // away, so the two lines must stay together and in this order.
                    EnlargeThumbnailViewModel.CoordinateAIVMDList = pos;

                    //初始化模式下，绘制的图形坐标；
                    InitAreaXY(EnlargeThumbnailViewModel, "AI_VMD", DrawAreaT.DeleteFigureDrawTypeAll);
                }

                //展现画面
                DrawAllArea();

                //修改连线
                SetAllLineStyle();

                DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(), src);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }
        #endregion

    }
}

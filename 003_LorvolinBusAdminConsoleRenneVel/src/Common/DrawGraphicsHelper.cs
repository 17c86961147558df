/*
 * Keeps one ActiveX video control (AxipropsapionvifCtrl) per device MAC address in a static
 * registry and forwards drawing, detection-overlay and display settings to the control registered
 * for a given MAC. Most methods look the control up through PsAPI and first call IsDrawGrapics,
 * which switches figure drawing on whenever it is not 1, so even a read can change the control's
 * state. Area coordinates travel as strings of the form "NN|x,y|x,y..." with an optional trailing
 * "|c" type code: EditPos builds them, and EditStringPosToList parses them back into int pairs and
 * may reorder rectangle corners. Nearly every public method catches exceptions, logs them with
 * LogHelper and returns 0, false, null or an empty collection. DrawGrapics applies a whole
 * DrawGraphicsData bundle in a fixed order that the enable and delete checks depend on.
 */
using AxIPROPSAPIONVIFLib;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Common
{
    /// <summary>
    /// All members are static, so the control registry and ViewMode are process-wide and shared by
    /// every caller of this class.
    /// </summary>
    public class DrawGraphicsHelper
    {
        /// <summary>
        /// Values may be null: PsAPI adds an entry for any unknown MAC even when no control is
        /// supplied, so a key being present does not mean a control exists.
        /// </summary>
        private static Dictionary<string, AxipropsapionvifCtrl> Axipropsapi { get; set; } = new Dictionary<string, AxipropsapionvifCtrl>();

        /// <summary>
        /// 关闭视频流
        /// </summary>
        /// <param name="mac">mac地址</param>
        public static void ClosePsAPI(string mac)
        {
            // Removing the key only drops the registry's reference to the control; nothing here
            // disposes or stops the control itself.
            if(Axipropsapi.ContainsKey(mac))
            {
                Axipropsapi.Remove(mac);
            }
        }
        /// <summary>
        /// 视频流控件 添加移除 返回api控件
        /// </summary>
        /// <param name="mac">mac地址</param>
        /// <param name="api">添加的API控件</param>
        public static AxipropsapionvifCtrl PsAPI(string mac,AxipropsapionvifCtrl api = null)
        {
            // A null or empty MAC returns null without touching the registry, so every caller's
            // null check treats it as "no stream".
            if (string.IsNullOrEmpty(mac))
            {
                return null;
            }
            // A lookup for an unknown MAC registers it with the given control, which is null by
            // default. For example, on an empty registry PsAPI("A") stores "A"->null and returns
            // null, and a later PsAPI("A", ctrl) replaces that entry with ctrl.
            if (!Axipropsapi.ContainsKey(mac))
            {
                Axipropsapi.Add(mac, api);
            }
            else
            {
                // Passing null for a MAC that is already present keeps the stored control, so the
                // one-argument form acts as a plain lookup once a control is registered.
                if (api != null)
                {
                    Axipropsapi[mac] = api;
                }
            }
            return Axipropsapi[mac];
        }

        /// <summary>
        /// 缩略图ViewModel
        /// </summary>
        public static EnlargeThumbnailViewModel ViewMode { get; set; } = null;

        /// <summary>
        /// 是否绘制视频流
        /// </summary>
        private static bool IsDrawGrapics(string mac)
        {
            // PsAPI is called again for each access, one dictionary lookup per call. Returns false
            // when no control is registered, which includes an empty MAC and a MAC whose entry
            // holds null.
            if (PsAPI(mac)== null)
            {
                return false;
            }
            // Forcing figure drawing on here means every method gated on IsDrawGrapics leaves
            // FigureDrawEnable on. IsPictures and GetMaxPictures therefore save the previous value
            // and restore it afterwards.
            if(PsAPI(mac).FigureDrawEnable != 1)
            {
                PsAPI(mac).FigureDrawEnable = (int)DrawFigureEnableT.FigureDrawEnableOn;
            }
            return true;
        }

        /// <summary>
        /// 当前是否存在视频流
        /// </summary>
        public static bool IsExistPsAPI(string mac)
        {
            // Unlike IsDrawGrapics, this check leaves FigureDrawEnable untouched, so
            // GetFigureDrawEnable and SetVideoRcvBitRateEnable can read or write without switching
            // drawing on.
            if (PsAPI(mac) == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 转向检测画圆
        /// </summary>
        /// <param name="mac">The mac.</param>
        /// <param name="radius">The radius.</param>
        /// <param name="lineDirection">The line direction.</param>
        /// <param name="direction">The direction. 0[right up]左上1[rightdown]右下2[upright]上右3[upleft]左上</param>
        public static long CircleFrameDraw(string mac, int radius, int radiusDetect, DrawLineDirectionT lineDirection, int direction = 3)
        {
            // errCode is never reassigned, so this method returns 0 whatever the control's
            // CircleFrameDraw call does.
            long errCode = 0;
            if (IsDrawGrapics(mac))
            {
                PsAPI(mac).CircleFrameDraw(radius, radiusDetect, (int)lineDirection, direction);
            }
            return errCode;
        }

        /// <summary>
        /// 方向指示器线的方向/线的类型变更
        /// </summary>
        /// <param name="mac">The mac.</param>
        /// <param name="lineType">1把出判进到箭头方向 2把出判出到箭头方向 3把出判进Z型</param>
        public static long SetLineDirectionChg(string mac, DrawAreaT area, DrawLineTypeT lineType)
        {
            // As in CircleFrameDraw, the control's return value is not captured, so the result is
            // 0 in every case.
            long errCode = 0;
            if (IsDrawGrapics(mac))
            {
                PsAPI(mac).SetLineDirectionChg((int)area, (int)lineType);
            }
            return errCode;

        }

        /// <summary>
        /// 位置类型转换为绘制线类型
        /// </summary>
        public static DrawLineTypeT PosTypeToDrawLineType(int type)
        {
            // This is the reverse of the codes EditPos appends: 2 maps to InBToOutA and 3 to
            // OutATowWayInB. Code 1, along with any other value, falls through to this OutAToInB
            // default.
            DrawLineTypeT lineType = DrawLineTypeT.FigureDrawType_DirectionArrowOutAToInB;
            switch (type)
            {
                case 2:
                    lineType = DrawLineTypeT.FigureDrawType_DirectionArrowInBToOutA;
                    break;
                case 3:
                    lineType = DrawLineTypeT.FigureDrawType_DirectionArrowOutATowWayInB;
                    break;
            }
            return lineType;
        }

        /// <summary>
        /// 绘图控件时【指定区域绘制的类型】获取设备当前某个区域的方向指示器
        /// </summary>
        public static Dictionary<DrawLineTypeT, List<int[]>> GetFigureDrawImageEditPosByDirectionArrow(string mac, int areaId)
        {
            string pos = string.Empty;
            var list = new Dictionary<DrawLineTypeT, List<int[]>>();
            try
            {
                // When no control is registered the position string is empty, and the method
                // returns an empty dictionary without parsing anything.
                pos = GetFigureDrawImagePos(mac, (DrawAreaT)areaId);
                if (!string.IsNullOrEmpty(pos))
                {
                    var arrowList = EditStringPosToList(pos, mac);
                    // EditStringPosToList turns the count prefix into {NN, 0}, and this entry is
                    // removed here. For example, "02|10,20|30,40|2" parses to
                    // [2,0],[10,20],[30,40],[2,0]; once both ends are removed, the key InBToOutA
                    // maps to [10,20],[30,40].
                    int d = arrowList[0][0];
                    arrowList.RemoveAt(0);
                    // After the count is removed, the last entry's x is the arrow type code (1, 2
                    // or 3, as written by EditPos); it is taken off the list passed on.
                    // Errors, including empty lists, are logged and give an empty dictionary.
                    int type = arrowList[arrowList.Count - 1][0];
                    arrowList.RemoveAt(arrowList.Count - 1);
                    // Only one key is ever added, so the dictionary holds either nothing or a
                    // single line type with its point list.
                    list.Add(PosTypeToDrawLineType(type), arrowList);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return list;
        }

        /// <summary>
        /// M_E_D_S_P_I_OP_I_REV_E_I_L_P_G-005-005
        /// </summary>
        public static void GetAngle(double y, double x)
        {
            // Atan2 returns an angle in (-π, π]. Negative results are shifted by 2π so the angle
            // lies in [0, 2π) before conversion to degrees. For example, y=-1 and x=0 give -π/2,
            // then 3π/2, then 270.
            var theta = Math.Atan2(y, x);
            if (theta > -Math.PI && theta < 0)
                theta += 2 * Math.PI;
            var theta_final = theta * 180 / Math.PI;
        }

        /// <summary>
        /// 设置移动物体检知
        /// </summary>
        /// <param name="mac">The mac.</param>
        /// <param name="mask">1：停止检知；2：解除停止检知</param>
        public static int SetHMMask(string mac, AxipropsapionvifCtrl axipropsapiCtrl, EnableT mask)
        {
            int errCode = 0;
            // There are two routes. The control registered for the MAC is used first, and that
            // route also switches figure drawing on through IsDrawGrapics. If the MAC is empty or
            // unregistered, the control passed in directly is used. With neither available the
            // result is 0. The mask enum is passed as the decimal string of its integer value.
            if (!string.IsNullOrEmpty(mac) && IsDrawGrapics(mac))
            {
                errCode = PsAPI(mac).SetHMMask(((int)mask).ToString());
            }
            else if (axipropsapiCtrl != null)
            {
                errCode = axipropsapiCtrl.SetHMMask(((int)mask).ToString());
            }
            return errCode;
        }

        /// <summary>
        /// 给移动物体检知改变目标图片
        /// </summary>
        public static int AddAnalyticsTargetFile(string mac, AxipropsapionvifCtrl axipropsapiCtrl, DrawAnalyticsTargetT analyticsTarget, string fileName)
        {
            int errCode = 0;
            // Uses the same registered-then-direct fallback as SetHMMask. The control's return
            // code is passed back unchanged, and the result is 0 when no control is available.
            if (!string.IsNullOrEmpty(mac) && IsDrawGrapics(mac))
            {
                errCode = PsAPI(mac).AddAnalyticsTargetFile((int)analyticsTarget, fileName);
            }
            else if (axipropsapiCtrl != null)
            {
                errCode = axipropsapiCtrl.AddAnalyticsTargetFile((int)analyticsTarget, fileName);
            }
            return errCode;
        }

        /// <summary>
        /// 清除移动物体检知图片文件
        /// </summary>
        /// <param name="mac">The mac.</param>
        /// <param name="analyticsTarget">The analytics target.</param>
        public static int ClearAnalyticsTargetFile(string mac, AxipropsapionvifCtrl axipropsapiCtrl, DrawAnalyticsTargetT analyticsTarget)
        {
            int errCode = 0;
            // Clears the target image for a single analytics target, using the same control
            // selection as AddAnalyticsTargetFile.
            if (!string.IsNullOrEmpty(mac) && IsDrawGrapics(mac))
            {
                errCode = PsAPI(mac).ClearAnalyticsTargetFile((int)analyticsTarget);
            }
            else if (axipropsapiCtrl != null)
            {
                errCode = axipropsapiCtrl.ClearAnalyticsTargetFile((int)analyticsTarget);
            }
            return errCode;
        }

        /// <summary>
        /// 移动物体检知【清除画面中的图片】
        /// </summary>
        public static void ClearImage(string mac, AxipropsapionvifCtrl axipropsapiCtrl)
        {
            // Has no return value; when no control is reachable by either route, the call does
            // nothing.
            if (!string.IsNullOrEmpty(mac) && IsDrawGrapics(mac))
            {
                PsAPI(mac).ClearImage();
            }
            else if (axipropsapiCtrl != null)
            {
                axipropsapiCtrl.ClearImage();
            }
        }

        /// <summary>
        /// 移动物体检知【绘制自定义图像】
        /// </summary>
        public static int DrawAnalyticsimage(string mac, AxipropsapionvifCtrl axipropsapiCtrl, DrawAnalyticsTargetT analyticsTarget, string jpegfilename)
        {
            int errCode = 0;
            // The JPEG file name is handed straight to the control's DrawAnalyticsImage, and its
            // return code comes back unchanged.
            if (!string.IsNullOrEmpty(mac) && IsDrawGrapics(mac))
            {
                errCode = PsAPI(mac).DrawAnalyticsImage((int)analyticsTarget, jpegfilename);
            }
            else if (axipropsapiCtrl != null)
            {
                errCode = axipropsapiCtrl.DrawAnalyticsImage((int)analyticsTarget, jpegfilename);
            }
            return errCode;
        }

        /// <summary>
        /// 设置移动物体检知时的范围
        /// </summary>
        public static void SetHMRange(string mac, AxipropsapionvifCtrl axipropsapiCtrl, int range)
        {
            // Writes the HMRange property on whichever control is selected; with neither control
            // available the value is silently dropped.
            if (!string.IsNullOrEmpty(mac) && IsDrawGrapics(mac))
            {
                PsAPI(mac).HMRange = range;
            }
            else if (axipropsapiCtrl != null)
            {
                axipropsapiCtrl.HMRange = range;
            }
        }

        /// <summary>
        /// 获取移动物体检知时的范围
        /// </summary>
        public static int GetHMRange(string mac, AxipropsapionvifCtrl axipropsapiCtrl)
        {
            int range = 0;
            // Reads the range back, or returns 0 when no control is reachable. A returned 0 is
            // therefore ambiguous between "no control" and a range of 0.
            if (!string.IsNullOrEmpty(mac) && IsDrawGrapics(mac))
            {
                range = PsAPI(mac).HMRange;
            }
            else if (axipropsapiCtrl != null)
            {
                range = axipropsapiCtrl.HMRange;
            }
            return range;
        }

        /// <summary>
        /// 设置/获取实时分辨率【模式】
        /// </summary>
        /// <param name="mac">The mac.</param>
        /// <param name="decResolution">0：标准画质 1：高画质 2：SD优先</param>
        public static int DecResolutionMode(string mac, DrawDecResolutionModeT decResolution)
        {
            int errode = 0;
            if (IsDrawGrapics(mac))
            {
                // In C# an assignment expression yields the assigned value, so errode becomes
                // (int)decResolution rather than a status from the control. It is 0 only when no
                // control is registered.
                errode = PsAPI(mac).DecResolutionMode = (int)decResolution;
            }
            return errode;
        }

        /// <summary>
        /// 对图片进行操作
        /// </summary>
        public static int BitmapOperation(string mac, int id, EnableT command, string fileName, int xPosition, int yPosition, int maskColor, int transmissivity)
        {
            int errCode = 0;
            if (IsDrawGrapics(mac))
            {
                // Unlike most setters here, this returns the control's own result from
                // BitmapOperationEx, with the EnableT command converted to its integer value.
                errCode = PsAPI(mac).BitmapOperationEx(id, (int)command, fileName, xPosition, yPosition, maskColor, transmissivity);
            }
            return errCode;

        }

        /// <summary>
        /// 设置/获取视频流中是否显示音频级别
        /// </summary>
        /// <param name="mac">The mac.</param>
        /// <param name="enable">0:表示是不显示视频流中的音频级别图像 / 1:表示是显示视频流中的音频级别图像</param>
        public static int SetOnAudioDetectEnable(string mac, EnableT enable)
        {
            int errCode = 0;
            try
            {
                // There is no existence check here: when no control is registered, PsAPI returns
                // null, the property access throws, the exception is logged and the result is 0.
                // Otherwise the result is the assigned enable value.
                errCode = PsAPI(mac).OnAudioDetectEnable = (int)enable;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return errCode;
        }

        /// <summary>
        /// 设置/获取码率独立显示的可否
        /// </summary>
        /// <param name="mac">The mac.</param>
        /// <param name="enable">0:不显示接收码率 / 1:显示接收码率</param>
        public static int SetVideoRcvBitRateEnable(string mac, EnableT enable)
        {
            int errCode = 0;
            try
            {
                if (IsExistPsAPI(mac))
                {
                    // Guarded by IsExistPsAPI rather than IsDrawGrapics, so changing the bit-rate
                    // display does not switch figure drawing on. The result is the assigned value.
                    errCode = PsAPI(mac).VideoRcvBitRateEnable = (int)enable;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return errCode;
        }

        /// <summary>
        /// 设置/获取鼠标左键点击时事件激活可否
        /// </summary>
        /// <param name="mac">The mac.</param>
        /// <param name="enable">0:无效 / 1:有效</param>
        public static int SetMouseUpEnable(string mac, EnableT enable)
        {
            int errCode = 0;
            try
            {
                if (IsDrawGrapics(mac))
                {
                    // The result is the assigned enable value, not a status read back from the
                    // control.
                    errCode = PsAPI(mac).MouseUpEnable = (int)enable;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return errCode;
        }

        /// <summary>
        /// 设置/获取鼠标左键被按下时事件激活可否
        /// </summary>
        /// <param name="mac">The mac.</param>
        /// <param name="enable">0:不激活 / 1:激活</param>
        public static int SetMouseDownEnable(string mac, EnableT enable)
        {
            int errCode = 0;
            try
            {
                if (IsDrawGrapics(mac))
                {
                    // Same pattern as SetMouseUpEnable, but for the mouse-down event. DrawGrapics
                    // turns both events on at the end of its sequence.
                    errCode = PsAPI(mac).MouseDownEnable = (int)enable;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return errCode;
        }

        /// <summary>
        /// 当前区域是否存在图片标签
        /// </summary>
        public static bool IsPictures(string mac, DrawAreaT area = DrawAreaT.AreaId16, DrawAreaT startArea = DrawAreaT.AreaId1)
        {
            bool isPictures = false;
            List<int[]> posInt = new List<int[]>();
            try
            {
                // The drawing state is captured before IsDrawGrapics can force it on, so it can be
                // restored at the end. If no control is registered, this line throws, the
                // exception is logged, and the method returns false.
                DrawFigureEnableT figureType = (DrawFigureEnableT)PsAPI(mac).FigureDrawEnable;
                if (IsDrawGrapics(mac))
                {
                    // Scans areas from startArea to area inclusive, 1 through 16 by default, and
                    // stops at the first area that holds points.
                    for (int i = (int)startArea; i <= (int)area; i++)
                    {
                        posInt = GetFigureDrawImageEditPos(mac, i);
                        // The first parsed entry is the count prefix {NN, 0}, so a value above 0
                        // means the area stores at least one point. A stored "00" parses to [0,0]
                        // and does not count.
                        if (posInt.Count > 0 && posInt[0][0] > 0)
                        {
                            isPictures = true;
                            break;
                        }
                    }
                }
                // Restoring through SetFigureDrawEnable also sets OnFigureAreaIDEnable to the same
                // value, so the area-ID display can change even if it differed from the drawing
                // state before the call.
                SetFigureDrawEnable(mac, figureType);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return isPictures;
        }

        /// <summary>
        /// 存在图片标签的区域个数
        /// </summary>
        public static int GetMaxPictures(string mac)
        {
            int Count = 0;
            List<int[]> posInt = new List<int[]>();
            try
            {
                // Same save-and-restore pattern as IsPictures, but it always counts across all 16
                // areas instead of stopping at the first match.
                DrawFigureEnableT figureType = (DrawFigureEnableT)PsAPI(mac).FigureDrawEnable;
                if (IsDrawGrapics(mac))
                {
                    for (int i = 1; i <= 16; i++)
                    {
                        posInt = GetFigureDrawImageEditPos(mac, i);
                        if (posInt.Count > 0 && posInt[0][0] > 0)
                        {
                            Count++;
                        }
                    }
                }
                SetFigureDrawEnable(mac, figureType);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return Count;
        }

        /// <summary>
        /// 获取码率独立显示的可否
        /// </summary>
        /// <param name="mac">The mac.</param>
        public static int GetVideoRcvBitRateEnable(string mac)
        {
            int errCode = 0;
            try
            {
                // Unlike the matching setter, this getter goes through IsDrawGrapics, so reading
                // the value also switches figure drawing on.
                if (IsDrawGrapics(mac))
                {
                    errCode = PsAPI(mac).VideoRcvBitRateEnable;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return errCode;
        }


        /// <summary>
        /// 设置文本标签的显示位置，大小等
        /// </summary>
        public static int SetTitleOperation(string mac, int id, int command, string text, int xPosition, int yPosition, int align, string font, int fontSize, int foreColor, int borderColor, int style)
        {
            int errCode = 0;
            try
            {
                //divParamLen为文本显示分割符"|"的个数，对图形design package 11个，对文本行　mixing package 19个
                //比如对于文本行的时间显示标签的格式是：
                //time|0|2007-10-07 16:19:21|10|10|0|System|12|16777215|16777215|0
                //DLL中[byDesignInfo: ST_DESIGN_INFO]结构：
                //time|2007-10-07 16:19:21|10|10|0|System|12|16777215|16777215|0

                if (IsDrawGrapics(mac))
                {
                    // Forwards every argument to the control's TitleOperation unchanged and
                    // returns its result, or 0 when no control is registered.
                    errCode = PsAPI(mac).TitleOperation(id, command, text, xPosition, yPosition, align, font, fontSize, foreColor, borderColor, style);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return errCode;
        }
        /// <summary>
        /// 设置文本标签的显示位置，大小等
        /// </summary>
        public static int SetSetTitleOperationEx(string mac, int id, int command, string text, int xPosition, int yPosition, int align, string font, int fontSize, int foreColor, int borderColor, int style,int transmissivity)
        {
            int errCode = 0;
            try
            {
                //divParamLen为文本显示分割符"|"的个数，对图形design package 11个，对文本行　mixing package 19个
                //比如对于文本行的时间显示标签的格式是：
                //time|0|2007-10-07 16:19:21|10|10|0|System|12|16777215|16777215|0
                //DLL中[byDesignInfo: ST_DESIGN_INFO]结构：
                //time|2007-10-07 16:19:21|10|10|0|System|12|16777215|16777215|0

                if (IsDrawGrapics(mac))
                {
                    // Same as SetTitleOperation, with an extra transmissivity argument sent
                    // through TitleOperationEx.
                    errCode = PsAPI(mac).TitleOperationEx(id, command, text, xPosition, yPosition, align, font, fontSize, foreColor, borderColor, style, transmissivity);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return errCode;
        }
        /// <summary>
        /// 将坐标数组转换为可编辑的坐标字符串
        /// </summary>
        public static string EditPos(int[] pos, DrawLineTypeT? drawType = null)
        {
            StringBuilder sb = new StringBuilder();
            if (pos != null && pos.Length >= 2)
            {
                // The prefix is the number of x,y pairs, zero-padded to two digits: {10,20,30,40}
                // becomes "02|10,20|30,40". Each loop pass consumes two elements through the extra
                // i++, so the array length is expected to be even; with an odd length the second
                // read runs past the end and throws.
                sb.Append((pos.Length / 2).ToString().PadLeft(2, '0'));
                for (int i = 0; i < pos.Length; i++)
                {
                    sb.Append("|");
                    sb.Append(pos[i]);
                    sb.Append(",");
                    i++;
                    sb.Append(pos[i]);
                }
            }
            // The type code is appended after the points as "|1", "|2" or "|3". Any other line
            // type appends nothing. With a null or short array and a type given, the result is
            // just the code, for example "|1".
            if (drawType != null && drawType.HasValue)
            {
                switch (drawType)
                {
                    case DrawLineTypeT.FigureDrawType_DirectionArrowOutAToInB:
                        sb.Append("|");
                        sb.Append("1");
                        break;
                    case DrawLineTypeT.FigureDrawType_DirectionArrowInBToOutA:
                        sb.Append("|");
                        sb.Append("2");
                        break;
                    case DrawLineTypeT.FigureDrawType_DirectionArrowOutATowWayInB:
                        sb.Append("|");
                        sb.Append("3");
                        break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// WPF根据实时画面 通过Json的信息来编辑坐标
        /// </summary>
        public static string EditPosByJson(List<int[]> jsonPos, EnlargeThumbnailViewModel viewMode)
        {
            string editPos = string.Empty;
            // At least three entries are required, because the first two are discarded and at
            // least one point must remain; with fewer, the result is an empty string.
            if (jsonPos == null || jsonPos.Count < 3)
            {
                return editPos;
            }
            // RemoveRange changes the caller's list in place, so the caller's list loses its first
            // two entries after this call.
            jsonPos.RemoveRange(0, 2);
            int[] pos = new int[jsonPos.Count * 2];
            int j = 0;
            for(int i = 0; i < jsonPos.Count; i++)
            {
                // Each remaining entry is converted from thumbnail coordinates to live-image
                // coordinates through the view model and flattened into x,y order. For example,
                // five entries give three points and a "03|..." string with no type code.
                pos[j++] = viewMode.VMDAreaThumbToLiveX(jsonPos[i][0]);
                pos[j++] = viewMode.VMDAreaThumbToLiveY(jsonPos[i][1]);
            }
            editPos = DrawGraphicsHelper.EditPos(pos);
            return editPos;
        }

        /// <summary>
        /// Applies one DrawGraphicsData bundle to a device. The order matters: the enable state is
        /// set first, then optional area-ID and intelligent-view settings, then positions, draw
        /// type, line style and colors, and finally both mouse events are turned on.
        /// </summary>
        public static void DrawGrapics(string mac, DrawGraphicsData data)
        {
            // A non-null control must already be registered for the MAC. Otherwise the method
            // returns here, and data.AxiCtrl is never stored.
            if (data == null || !IsDrawGrapics(mac))
            {
                return;
            }
            // Replaces the registered control with data.AxiCtrl when that is non-null; a null
            // AxiCtrl keeps the existing one.
            PsAPI(mac, data.AxiCtrl);
            // Setting the enable state first matters, because SetFigureDrawImagePos writes
            // positions only when OnFigureAreaIDEnable is 1, and SetFigureDrawEnable sets that
            // flag to the same value.
            SetFigureDrawEnable(mac, data.FigureDrawEnable);
            try
            {
                //枠　表示ID
                if (data.IsFigureAreaIDEnable)
                {
                    // Can override the area-ID flag just set by SetFigureDrawEnable, which in turn
                    // decides whether the position writes below take effect.
                    SetOnFigureAreaIDEnable(mac, data.OnFigureAreaIDEnable);
                }

                // All four intelligent-view settings use data.IntelligentViewCommonType. Each one
                // is applied only when its Is... flag is set, and they check only that a control
                // exists.
                if (data.IsIntelligentView)
                {
                    SetIntelligentView(mac, data.IntelligentViewCommonType, data.IntelligentViewCommand);
                }

                if (data.IsIntelligentViewColor)
                {
                    SetIntelligentViewColor(mac, data.IntelligentViewCommonType, data.IntelligentViewColor);
                }

                if (data.IsIntelligentViewSize)
                {
                    SetIntelligentViewSize(mac, data.IntelligentViewCommonType, data.IntelligentViewSize);
                }

                if (data.IsIntelligentViewTrackTime)
                {
                    SetIntelligentViewTrackTime(mac, data.IntelligentViewCommonType, data.IntelligentViewTrackTimeValue);
                }

                //3.27　动态图像实际显示坐标的取得请求
                SetFigureDrawImagePos(mac, data.AreaId, data.Pos);

                //9.7　绘制图形时的种类设定请求 
                SetFigureDrawType(mac, data.FigureDrawType);

                //绘制图线种类变更请求　9.9　绘制图线种类变更请求 
                SetLineStyle(mac, data.AreaId, data.LineStyle);

                // Colors are applied per area by index, so the color list must be at least as long
                // as data.AreaId.
                if (data.LineColor!= null && data.LineColor.Count>0)
                {
                    //区域线的种类变更请求 9.13　图线的种类变更请求 
                    SetAreaLineColor(mac, data.AreaId, data.LineColor);
                }
                //设置鼠标左键点击时事件激活 　9.16　鼠标左键点击时有效无效的设定获取请求 
                SetMouseUpEnable(mac, EnableT.On);

                //9.17　鼠标左键被按下时有效无效的设定获取请求 
                SetMouseDownEnable(mac, EnableT.On);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// 画面被按指定倍数进行数码放大显示
        /// </summary>
        public static int SetDigitalZoom(string mac, double zoomNumber)
        {
            int errCode = 0;
            if (IsDrawGrapics(mac))
            {
                // The zoom factor is scaled by 100 and converted to int, so 1.5 becomes 150. The
                // method returns that scaled value, not a status from the control.
                errCode = PsAPI(mac).DigitalZoom = Convert.ToInt32(zoomNumber * 100);
            }
            return errCode;
        }

        //9.13　图线种类的变更请求
        /// <summary>
        /// 设置绘制类型
        /// </summary>
        /// <param name="mac">The mac.</param>
        /// <param name="areaId">The area identifier.</param>
        /// <param name="lineStyle">The line style.</param>
        public static List<object[]> SetLineStyle(string mac, List<DrawAreaT> areaId, List<DrawLineStyleT> lineStyle)
        {
            // Returns one {DrawAreaT, result} pair per area. lineStyle is indexed in step with
            // areaId, so it must have at least as many entries; this overload has no try/catch.
            List<object[]> result = new List<object[]>();
            if (IsDrawGrapics(mac) && areaId != null && lineStyle != null)
            {
                for (int i = 0; i < areaId.Count; i++)
                {
                    result.Add(new object[] { areaId[i], PsAPI(mac).SetAreaID((int)areaId[i], (int)lineStyle[i]) });
                }
            }
            return result;
        }

        //9.9　绘制图线种类变更请求
        /// <summary>
        /// 设置绘制类型
        /// </summary>
        /// <param name="mac">The mac.</param>
        /// <param name="areaId">The area identifier.</param>
        /// <param name="lineStyle">The line style.</param>
        public static int SetLineStyle(string mac, DrawAreaT areaId, DrawLineStyleT lineStyle)
        {
            int errode = 0;
            if (IsDrawGrapics(mac))
            {
                // Returns the control's SetAreaID result for a single area, or 0 when no control
                // is registered.
                errode = PsAPI(mac).SetAreaID((int)areaId, (int)lineStyle);
            }
            return errode;
        }

        /// <summary>
        /// 移动检知进行Axipropsapioncif赋值【取消/关闭绘制】
        /// </summary>
        /// <param name="enlargeThumbnailViewModel">The enlarge thumbnail view model.</param>
        public static void CloseDrawGraphics(EnlargeThumbnailViewModel enlargeThumbnailViewModel)
        {
            try
            {
                // GetFigureDrawEnable reads FigureDrawEnable without forcing it on, so a device
                // whose drawing is already off is left untouched.
                if (GetFigureDrawEnable(enlargeThumbnailViewModel.GetMacAddress()) == DrawFigureAreaEnableT.OnFigureAreaIDEnableOn)
                {
                    // The areas are deleted before drawing is switched off, because
                    // DeleteFigureDraw acts only while drawing reads as on; reversing the order
                    // would make these deletions do nothing.
                    for (int i = 1; i <= 16; i++)
                    {
                        DeleteFigureDraw(enlargeThumbnailViewModel.MacAddress, (DrawAreaT)i);
                    }
                    SetOnFigureAreaIDEnable(enlargeThumbnailViewModel.MacAddress, DrawFigureAreaEnableT.OnFigureAreaIDEnableOff);
                    // Both the area-ID display and figure drawing end up off. The Off path in
                    // SetFigureDrawEnable clears the area IDs before it clears drawing.
                    SetFigureDrawEnable(enlargeThumbnailViewModel.MacAddress, DrawFigureEnableT.FigureDrawEnableOff);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// Accepts only area counts 1 through 8, and writes only when the value changes. The result
        /// is the new value, or 0 when the count is out of range, unchanged, or no control is
        /// registered.
        /// </summary>
        public static int SetFigureMaxAreaID(string mac, DrawAreaT maxAreaId)
        {
            int errode = 0;
            int t = (int)maxAreaId;
            if (IsDrawGrapics(mac) && t >= 1 && t <= 8)
            {
                if (PsAPI(mac).FigureMaxAreaID != t)
                {
                    errode = PsAPI(mac).FigureMaxAreaID = t;
                }
            }
            return errode;
        }

        /// <summary>
        /// Returns the control's FigureMaxAreaID, or 0 when no control is registered; the check
        /// also switches drawing on.
        /// </summary>
        public static int GetFigureMaxAreaID(string mac)
        {
            int errode = 0;
            if (IsDrawGrapics(mac))
            {
                errode = PsAPI(mac).FigureMaxAreaID;
            }
            return errode;
        }

        /// <summary>
        /// Like the list overload of SetLineStyle: the colors are paired with the areas by index
        /// and each control result is returned beside its area.
        /// </summary>
        public static List<object[]> SetAreaLineColor(string mac, List<DrawAreaT> areaId, List<DrawColorT> color)
        {
            List<object[]> result = new List<object[]>();
            if (IsDrawGrapics(mac) && areaId != null && color != null)
            {
                for (int i = 0; i < areaId.Count; i++)
                {
                    result.Add(new object[] { areaId[i], PsAPI(mac).SetAreaLineColor((int)areaId[i], (int)color[i]) });
                }
            }
            return result;
        }

        /// <summary>
        /// 设置证书需要校验
        /// </summary>
        /// <param name="mac">The mac.</param>
        /// <param name="certificate">The certificate.</param>
        public static int SetCertificateVerifyEnable(string mac, DrawServiceCertificateT certificate)
        {
            int certificateState = 0;

            IsDrawGrapics(mac);
            return certificateState;
        }

        /// <summary>
        /// 设置人脸检知帧
        /// </summary>
        /// <param name="mac">The mac.</param>
        /// <param name="type">The type.</param>
        /// <param name="time">The track time.</param>
        public static int SetIntelligentViewTrackTime(string mac, DrawAttributeDetectionT type, DrawTrackTimeT time)
        {
            int mask = 0;
            try
            {
                // The intelligent-view setters and getters check only that a control exists, so
                // unlike IsDrawGrapics they never switch figure drawing on. Each one returns the
                // control's result, or 0 on a missing control or a logged exception.
                if (PsAPI(mac) != null)
                {
                    mask = PsAPI(mac).SetIntelligentViewTrackTime((int)type, (int)time);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return mask;
        }

        /// <summary>
        /// 获取人脸检知帧
        /// </summary>
        /// <param name="mac">The mac.</param>
        /// <param name="type">The type.</param>
        public static int GetIntelligentViewTrackTime(string mac, DrawAttributeDetectionT type)
        {
            int mask = 0;
            try
            {
                if (PsAPI(mac) != null)
                {
                    mask = PsAPI(mac).GetIntelligentViewTrackTime((int)type);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return mask;
        }

        /// <summary>
        /// 设置/取得镜头／检知帧的线条的粗细
        /// </summary>
        /// <param name="mac">The mac.</param>
        /// <param name="type">The type.</param>
        /// <param name="size">The size.</param>
        public static int SetIntelligentViewSize(string mac, DrawAttributeDetectionT type, DrawLineSizeT size)
        {
            int mask = 0;
            try
            {
                if (PsAPI(mac) != null)
                {
                    mask = PsAPI(mac).SetIntelligentViewSize((int)type, (int)size);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return mask;
        }

        /// <summary>
        /// 获取镜头／检知帧的线条的粗细
        /// </summary>
        /// <param name="mac">The mac.</param>
        /// <param name="type">The type.</param>
        public static int GetIntelligentViewSize(string mac, DrawAttributeDetectionT type)
        {
            int mask = 0;
            try
            {
                if (PsAPI(mac) != null)
                {
                    mask = PsAPI(mac).GetIntelligentViewSize((int)type);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return mask;
        }

        /// <summary>
        /// 设置/取得检知帧的色彩的设定
        /// </summary>
        /// <param name="mac">The mac.</param>
        /// <param name="type">The type.</param>
        /// <param name="color">The color.</param>
        public static int SetIntelligentViewColor(string mac, DrawAttributeDetectionT type, DrawColorT color)
        {
            int mask = 0;
            try
            {
                if (PsAPI(mac) != null)
                {
                    mask = PsAPI(mac).SetIntelligentViewColor((int)type, (int)color);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return mask;
        }

        /// <summary>
        /// 获取检知帧的色彩的设定
        /// </summary>
        /// <param name="mac">The mac.</param>
        /// <param name="type">The type.</param>
        public static int GetIntelligentViewColor(string mac, DrawAttributeDetectionT type)
        {
            int mask = 0;
            try
            {
                if (PsAPI(mac) != null)
                {
                    mask = PsAPI(mac).GetIntelligentViewColor((int)type);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return mask;
        }

        /// <summary>
        /// Sets the display command for one detection type. DrawGrapics, SetAiExpandDetectionFrame
        /// and SetDetAreaView all use this method.
        /// </summary>
        public static int SetIntelligentView(string mac, DrawAttributeDetectionT type, DrawAttributeDetectionT command)
        {
            int mask = 0;
            try
            {
                if (PsAPI(mac) != null)
                {
                    mask = PsAPI(mac).SetIntelligentView((int)type, (int)command);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return mask;
        }

        /// <summary>
        /// Returns the current display command for one detection type. SetAiExpandDetectionFrame
        /// compares it against the wanted command to skip types that are already in that state.
        /// </summary>
        public static int GetIntelligentView(string mac, DrawAttributeDetectionT type)
        {
            int mask = 0;
            try
            {
                if (PsAPI(mac) != null)
                {
                    mask = PsAPI(mac).GetIntelligentView((int)type);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return mask;
        }

        /// <summary>
        /// 获取指定区域的坐标列表
        /// </summary>
        public static List<int[]> GetFigureDrawImageEditPos(string mac, int areaId)
        {
            // Returns the parsed entries, including the {NN, 0} count prefix first and any {code,
            // 0} type entry last. An empty or missing position string gives an empty list.
            string pos = string.Empty;
            try
            {
                pos = GetFigureDrawImagePos(mac, (DrawAreaT)areaId);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return EditStringPosToList(pos, mac);
        }

        /// <summary>
        /// 获取指定区域编号的矩形坐标 area为指定区域编号 GetFigureDrawImagePos(mac, area).Split('|').Select(x => Convert.ToInt32(x)).ToArray()转为需要的编辑数组
        /// </summary>
        /// <param name="mac">The mac.</param>
        /// <param name="areaId">The area identifier.</param>
        public static string GetFigureDrawImagePos(string mac, DrawAreaT? areaId, int areaIdInt = 0)
        {
            string pos = string.Empty;
            try
            {
                if (IsDrawGrapics(mac))
                {
                    // A non-zero areaIdInt takes precedence over areaId. For example, (mac, null,
                    // 3) queries area 3, while (mac, x) with the default 0 uses (int)x. With
                    // neither set, the result is an empty string.
                    if (areaIdInt == 0 && areaId.HasValue)
                    {
                        areaIdInt = (int)areaId;
                    }
                    if (areaIdInt != 0)
                    {
                        pos = PsAPI(mac).GetFigureDrawImagePos(areaIdInt);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return pos;
        }


        public static int SetFigureDrawImagePos(string mac, List<DrawAreaT> areaId, List<string> pos)
        {
            int errode = 0;
            try
            {
                if (IsDrawGrapics(mac) && pos != null && areaId != null && pos.Count == areaId.Count && IsDrawGrapics(mac))
                {
                    // Positions are written only while area IDs are enabled; otherwise the method
                    // returns 0 without touching any area.
                    if (PsAPI(mac).OnFigureAreaIDEnable == 1)
                    {
                        int err = 0;
                        for (int i = 0; i < pos.Count; i++)
                        {
                            // Each area is cleared first, so a "00" string, or one whose points
                            // are all 0,0, leaves that area empty. Only the last non-zero error
                            // code is returned.
                            DeleteFigureDraw(mac, areaId[i]);
                            if (!pos[i].Equals("00") && CheckPos(pos[i]))
                            {
                                err = PsAPI(mac).SetFigureDrawImagePos((int)areaId[i], pos[i]);
                                if (err != 0)
                                {
                                    errode = err;
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return errode;
        }

        /// <summary>
        /// 设置指定区域编号的矩形坐标 区域编号1,2,3,4,5,6,7,8
        /// </summary>
        /// <param name="mac">The mac.</param>
        /// <param name="areaId">The area identifier.</param>
        public static int SetFigureDrawImagePos(string mac, DrawAreaT areaId, string pos)
        {
            int errode = 0;
            try
            {
                if (IsDrawGrapics(mac) && pos != null)
                {
                    // Single-area version of the list overload: it clears the area, then writes
                    // the new position only if it holds a non-zero point.
                    if (PsAPI(mac).OnFigureAreaIDEnable == 1)
                    {
                        int err = 0;
                        DeleteFigureDraw(mac, areaId);
                        if (!pos.Equals("00") && CheckPos(pos))
                        {
                            err = PsAPI(mac).SetFigureDrawImagePos((int)areaId, pos);
                            if (err != 0)
                            {
                                errode = err;
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return errode;
        }

        /// <summary>
        /// Returns true when any entry after the count prefix has a non-zero x or y, so
        /// "02|0,0|0,0" gives false and "02|0,0|5,0" gives true. A trailing type code has no comma,
        /// but since it is 1 to 3 the || stops at its first operand, so any string with a type code
        /// passes.
        /// </summary>
        private static bool CheckPos(string pos)
        {
            bool Is0 = false;
            if (pos != null)
            {
                if (pos.Length > 0)
                {
                    string[] split = pos.Split('|');
                    string[] xyValue;
                    for (int i = 1; i < split.Length; i++)
                    {
                        xyValue = split[i].Split(',');
                        if (Convert.ToInt32(xyValue[0]) != 0 || Convert.ToInt32(xyValue[1]) != 0)
                        {
                            Is0 = true;
                            break;
                        }
                    }
                }
            }
            return Is0;
        }

        /// <summary>
        /// 根据矩形规则如下方法重新矫正坐标
        /// </summary>
        private static List<int[]> EditPostByRectangleRule(ref List<int[]> res)
        {
            // Bubble sort by x, then by y for equal x. The count prefix {NN, 0} is sorted along
            // with the points, so it stays first only while no point has an x below the count.
            int[] temp = null;
            for (int i = 0; i < res.Count - 1; ++i)
            {
                for (int j = 0; j < res.Count - 1 - i; j++)
                {
                    if (res[j][0] > res[j + 1][0] || (res[j][0] == res[j + 1][0] && res[j][1] > res[j + 1][1]))
                    {
                        temp = res[j + 1];
                        res[j + 1] = res[j];
                        res[j] = temp;
                    }
                }
            }
            // At least five entries are needed, since indexes 0 to 4 are read. The sorted entries
            // are rearranged as 0,1,3,4,2 and returned, while res is rebuilt as an axis-aligned
            // rectangle from corners 1 and 3. For example, [4,0],[10,10],[50,10],[50,40],[10,40]
            // sorts to [4,0],[10,10],[10,40],[50,10],[50,40], and res becomes
            // [4,0],[10,10],[50,10],[50,40],[10,40].
            List<int[]> list = new List<int[]>();
            list.Add(res[0]);
            list.Add(res[1]);
            list.Add(res[3]);
            list.Add(res[4]);
            list.Add(res[2]);
            res.Clear();
            res.Add(new int[] { list[0][0], list[0][1] });
            res.Add(new int[] { list[1][0], list[1][1] });
            res.Add(new int[] { list[3][0], list[1][1] });
            res.Add(new int[] { list[3][0], list[3][1] });
            res.Add(new int[] { list[1][0], list[3][1] });

            return list;
        }

        private static List<int[]> EditStringPosToList(string pos, string mac)
        {
            List<int[]> posInt = new List<int[]>();
            if (!string.IsNullOrEmpty(pos))
            {
                try
                {
                    string[] posList = pos.Split('|');
                    string[] posSplit = null;
                    foreach (string item in posList)
                    {
                        // Items without a comma, such as the count prefix or a type code, become
                        // {value, 0}. If parsing fails partway, the entries read so far are kept
                        // and the error is logged.
                        if(item.Contains(','))
                        {
                            posSplit = item.Split(',');
                            posInt.Add(new int[] { Convert.ToInt32(posSplit[0]), Convert.ToInt32(posSplit[1]) });
                        }
                        else
                        {
                            posInt.Add(new int[] { Convert.ToInt32(item), 0 });
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex);
                }
                // The rectangle rule runs only when the control's current draw type is Rectangle
                // and at least five entries were parsed, that is, a prefix plus four corners.
                // GetFigureDrawType also switches drawing on as a side effect.
                if (GetFigureDrawType(mac) == DrawLineTypeT.FigureDrawType_Rectangle && posInt.Count >= 5 && !pos.Equals("00"))
                {
                    // This is a shallow copy made before sorting. Sorting swaps entries only
                    // inside posInt, so backupList keeps the original order for the (0,0) case
                    // below.
                    List<int[]> backupList = new List<int[]>(posInt);
                    List<int[]> list = EditPostByRectangleRule(ref posInt);
                    if (list[0][0] == 0 && list[0][1] == 0)
                    {
                        return backupList;
                    }
                    // This correction runs only when the rebuilt corners do not line up
                    // vertically. With the worked rectangle above, 10 equals 10 and 50 equals 50,
                    // so the list is returned as it is.
                    if (list[1][0] != list[4][0] || list[2][0] != list[3][0])
                    {
                        // Looks for the entry with a non-zero y whose x and y are both the
                        // smallest so far, starting below 1000,1000, and for the entry with the
                        // largest y that differs from it in both coordinates. Points with x or y
                        // of 1000 or more can never become the first corner.
                        int[] temp = new int[] { 1000, 1000 };
                        int[] temp2 = new int[2];
                        foreach (int[] tempPos in list)
                        {
                            if (tempPos[1] != 0)
                            {
                                if (tempPos[0] < temp[0] && tempPos[1] < temp[1])
                                {
                                    temp = tempPos;
                                }
                                if (tempPos[1] > temp2[1] && temp[0] != tempPos[0] && temp[1] != tempPos[1])
                                {
                                    temp2 = tempPos;
                                }
                            }
                        }
                        list[1] = temp;
                        list[3] = temp2;

                        // Rebuilds the five entries from the chosen corners, then sorts them again
                        // through EditPostByRectangleRule, which rewrites posInt in place; its
                        // returned list is not used.
                        posInt.Clear();
                        posInt.Add(new int[] { list[0][0], list[0][1] });
                        posInt.Add(new int[] { list[1][0], list[1][1] });
                        posInt.Add(new int[] { list[3][0], list[1][1] });
                        posInt.Add(new int[] { list[3][0], list[3][1] });
                        posInt.Add(new int[] { list[1][0], list[3][1] });
                        EditPostByRectangleRule(ref posInt);
                    }

                }
            }
            return posInt;
        }

        public static void SetFigureDrawEnable(string mac, DrawFigureEnableT enable)
        {
            try
            {
                if (IsDrawGrapics(mac))
                {
                    // Both flags end up holding the same integer. When switching off, the area IDs
                    // are cleared before drawing; when switching on, drawing is enabled before the
                    // area IDs. Each property is written only if it differs. Because IsDrawGrapics
                    // has just forced drawing on, the Off path always writes Off again.
                    if (enable == DrawFigureEnableT.FigureDrawEnableOff)
                    {
                        if (PsAPI(mac).OnFigureAreaIDEnable != (int)enable)
                        {
                            PsAPI(mac).OnFigureAreaIDEnable = (int)enable;
                        }
                        if (PsAPI(mac).FigureDrawEnable != (int)enable)
                        {
                            PsAPI(mac).FigureDrawEnable = (int)enable;
                        }
                    }
                    else
                    {
                        if (PsAPI(mac).FigureDrawEnable != (int)enable)
                        {
                            PsAPI(mac).FigureDrawEnable = (int)enable;
                        }
                        if (PsAPI(mac).OnFigureAreaIDEnable != (int)enable)
                        {
                            PsAPI(mac).OnFigureAreaIDEnable = (int)enable;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// 获取事件发生的区域个数     FigureDrawEnableOff = 0 未发生 FigureDrawEnableOn = 1  发生
        /// </summary>
        public static DrawFigureAreaEnableT GetFigureDrawEnable(string mac)
        {
            DrawFigureAreaEnableT drawFigureArea = DrawFigureAreaEnableT.OnFigureAreaIDEnableOff;
            try
            {
                // IsExistPsAPI keeps this read from switching drawing on. The FigureDrawEnable
                // value is returned as DrawFigureAreaEnableT, and the result defaults to Off when
                // no control exists or the read fails.
                if (IsExistPsAPI(mac))
                {
                    drawFigureArea = (DrawFigureAreaEnableT)PsAPI(mac).FigureDrawEnable;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return drawFigureArea;
        }

        public static void SelectedGraphics(string mac)
        {
            try
            {
                if (IsDrawGrapics(mac))
                {
                    // Writes the raw draw type 4, and only when the control's current type
                    // differs.
                    if (PsAPI(mac).FigureDrawType != 4)
                    {
                        PsAPI(mac).FigureDrawType = 4;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// 设置绘制图标种类 DrawArea id
        /// </summary>
        public static void SetFigureDrawType(string mac, DrawLineTypeT type)
        {
            try
            {
                if (IsDrawGrapics(mac))
                {
                    // Writes only on change. DrawGrapics calls this after setting positions, and
                    // it also switches drawing on through IsDrawGrapics.
                    if (PsAPI(mac).FigureDrawType != (int)type)
                    {
                        PsAPI(mac).FigureDrawType = (int)type;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// 获取绘制图标种类 DrawArea id
        /// </summary>
        public static DrawLineTypeT GetFigureDrawType(string mac)
        {
            // The result defaults to Detection when no control is registered or the read fails.
            // This affects EditStringPosToList, which applies its rectangle rule only when the
            // type reads Rectangle.
            DrawLineTypeT figureDrawType = DrawLineTypeT.FigureDrawType_Detection;
            try
            {
                if (IsDrawGrapics(mac))
                {
                    figureDrawType = (DrawLineTypeT)PsAPI(mac).FigureDrawType;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return figureDrawType;
        }
        /// <summary>
        /// 获取绘制图标种类
        /// </summary>
        public static object[] GetFigureDrawTypeAiVMDByPos(string mac, DrawAreaT area)
        {
            // Returns {line type, point count, points}. The count prefix is removed only when more
            // than two entries were parsed, and a stored type code stays in the list and counts as
            // a point.
            object[] obj = new object[3];
            DrawLineTypeT lineType = DrawLineTypeT.FigureDrawType_Line;
            var posInt = GetFigureDrawImageEditPos(mac, (int)area);
            DrawLineTypeT currentTodo = GetFigureDrawType(mac);
            if (posInt.Count > 2)
            {
                posInt.RemoveAt(0);
            }
            // Areas above 8 are reported as NotDetection. Otherwise, when the current type is Line
            // the result stays Line; for other types, two points give Line and any other count
            // gives Detection. For example, "02|10,20|30,40" gives Line with a count of 2, but
            // "02|10,20|30,40|1" leaves three entries and gives Detection.
            if ((int)area > 8)
            {
                lineType = DrawLineTypeT.FigureDrawType_NotDetection;
            }
            else if (currentTodo != DrawLineTypeT.FigureDrawType_Line)
            {
                if (GetPosCount(posInt) == 2)
                {
                    lineType = DrawLineTypeT.FigureDrawType_Line;
                }
                else
                {
                    lineType = DrawLineTypeT.FigureDrawType_Detection;
                }
            }
            obj[0] = lineType;
            obj[1] = GetPosCount(posInt);
            obj[2] = posInt;
            return obj;
        }

        /// <summary>
        /// 获取当前区域的点
        /// </summary>
        private static int GetPosCount(List<int[]> pos)
        {
            // Lists with zero or one entry count as 0, so a lone point is treated the same as no
            // points.
            int len = 0;
            if (pos != null && pos.Count > 1)
            {
                len = pos.Count;
            }
            return len;
        }

        /// <summary>
        /// 是否表示区域ID DrawFigureAreaEnableT
        /// </summary>
        public static void SetOnFigureAreaIDEnable(string mac, DrawFigureAreaEnableT type)
        {
            try
            {
                if (IsDrawGrapics(mac))
                {
                    // Writes the flag unconditionally, unlike SetFigureDrawEnable, so it can leave
                    // OnFigureAreaIDEnable out of step with FigureDrawEnable.
                    PsAPI(mac).OnFigureAreaIDEnable = (int)type;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        public static int DeleteFigureDraw(string mac, DrawAreaT areaId)
        {
            int del = 0;
            try
            {
                // Deletes only while FigureDrawEnable, read through GetFigureDrawEnable, equals
                // OnFigureAreaIDEnableOn. The result is the control's return value, or 0 when
                // skipped or on a logged error.
                if (IsDrawGrapics(mac) && GetFigureDrawEnable(mac) == DrawFigureAreaEnableT.OnFigureAreaIDEnableOn)
                {
                    del = PsAPI(mac).DeleteFigureDraw((int)areaId);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return del;
        }

        /// <summary>
        /// AI VMD 人物检知
        /// </summary>
        public static List<int> SetAiDetection(string mac, DrawAttributeDetectionT[] detection, BaseViewModel viewModel, bool isOn)
        {
            List<int> list = new List<int>();
            return list;
        }

        /// <summary>
        /// 设置Age、gender Attribute Detection【动画效果】
        /// </summary>
        private static List<int> SetAiExpandDetectionFrame(string mac, DrawAttributeDetectionT[] detection, DrawAttributeDetectionT command, DrawColorT? color)
        {
            // For each detection type whose current command differs from the wanted one, the color
            // is set first when given, and then the command. Only those changes add a result, so
            // types already in the wanted state add nothing to the list.
            List<int> err = new List<int>();
            if (detection != null)
            {
                foreach (DrawAttributeDetectionT i in detection)
                {
                    if (GetIntelligentView(mac, i) != (int)command)
                    {
                        if (color != null && color.HasValue)
                        {
                            SetIntelligentViewColor(mac, i, color.Value);
                        }
                        err.Add(SetIntelligentView(mac, i, command));
                    }
                }
            }
            return err;
        }

        private static List<int> SetAiExpandDetectionFrame(string mac, DrawAttributeDetectionT[] detection, DrawAttributeDetectionT command, DrawColorT?[] color)
        {
            List<int> err = new List<int>();
            if (detection != null)
            {
                for (int i = 0; i < detection.Length; ++i)
                {
                    // Colors are matched to detection types by index, and a null entry skips the
                    // color for that type. The color array must be at least as long as detection,
                    // or the indexing throws.
                    if (GetIntelligentView(mac, detection[i]) != (int)command)
                    {
                        if (color != null && color[i] != null && color[i].HasValue)
                        {
                            SetIntelligentViewColor(mac, detection[i], color[i].Value);
                        }
                        err.Add(SetIntelligentView(mac, detection[i], command));
                    }
                }
            }
            return err;
        }

        /// <summary>
        /// 检知区域显示检知帧（动画色彩显示）
        /// </summary>
        public static void SetDetAreaView(string mac, MaskAreaSettingShowT aiVmdFlg)
        {
            DrawAttributeDetectionT cmd = DrawAttributeDetectionT.IntelligentViewCommand_NotShow;
            // There are three groups: six AI VMD types for flags 1 and 2, the moving-object count
            // for flag 3, and three congestion types for flag 4. The selected group gets
            // Show_NoCharacter. Each block also runs when cmd equals 0, so whether unselected
            // groups are sent NotShow depends on that enum member's value.
            if (aiVmdFlg == MaskAreaSettingShowT.MaskAreaSettingShow_1 || aiVmdFlg == MaskAreaSettingShowT.MaskAreaSettingShow_2 || cmd == 0)
            {
                if (aiVmdFlg == MaskAreaSettingShowT.MaskAreaSettingShow_1 || aiVmdFlg == MaskAreaSettingShowT.MaskAreaSettingShow_2)
                {
                    cmd = DrawAttributeDetectionT.IntelligentViewCommand_Show_NoCharacter;
                }
                SetIntelligentView(mac, DrawAttributeDetectionT.CommonType_AiVMD_AttributeDetection, cmd);
                SetIntelligentView(mac, DrawAttributeDetectionT.CommonType_AiVMD_IntruderDetection, cmd);
                SetIntelligentView(mac, DrawAttributeDetectionT.CommonType_AiVMD_StagnationDetection, cmd);
                SetIntelligentView(mac, DrawAttributeDetectionT.CommonType_AiVMD_DirectionDetection, cmd);
                SetIntelligentView(mac, DrawAttributeDetectionT.CommonType_AiVMD_LineCrossDetection, cmd);
                SetIntelligentView(mac, DrawAttributeDetectionT.CommonType_AiVMD_DetectionTrajectory, cmd);
                // Resetting cmd after each block keeps a Show command from carrying into the next
                // group's condition or calls.
                cmd = DrawAttributeDetectionT.IntelligentViewCommand_NotShow;
            }
            if ((aiVmdFlg == MaskAreaSettingShowT.MaskAreaSettingShow_3 || cmd == 0))
            {
                if (aiVmdFlg == MaskAreaSettingShowT.MaskAreaSettingShow_3)
                {
                    cmd = DrawAttributeDetectionT.IntelligentViewCommand_Show_NoCharacter;
                }
                SetIntelligentView(mac, DrawAttributeDetectionT.CommonType_MovingObjectCount, cmd);
                cmd = DrawAttributeDetectionT.IntelligentViewCommand_NotShow;
            }
            if ((aiVmdFlg == MaskAreaSettingShowT.MaskAreaSettingShow_4 || cmd == 0))
            {
                if (aiVmdFlg == MaskAreaSettingShowT.MaskAreaSettingShow_4)
                {
                    cmd = DrawAttributeDetectionT.IntelligentViewCommand_Show_NoCharacter;
                }
                SetIntelligentView(mac, DrawAttributeDetectionT.CommonType_Congestion_In_Area, cmd);
                SetIntelligentView(mac, DrawAttributeDetectionT.CommonType_Congestion_Alarm_In_Area, cmd);
                SetIntelligentView(mac, DrawAttributeDetectionT.CommonType_Congestion_Outside_Area, cmd);
                cmd = DrawAttributeDetectionT.IntelligentViewCommand_NotShow;
            }
        }

        /// <summary>
        /// 图像刷新使许可
        /// </summary>
        /// <param name="mac">The mac.</param>
        /// <param name="enable">The enable.</param>
        public static int SetOnImageRefresh(string mac, EnableT enable)
        {
            int errCode = 0;
            try
            {
                if (IsDrawGrapics(mac))
                {
                    // Returns the assigned enable value. The setting is applied only when a
                    // control is registered, and that check also switches drawing on.
                    errCode = PsAPI(mac).OnImageRefreshEnable = (int)enable;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return errCode;
        }

        public static Image GetBitmapImage(string mac)
        {
            Image image = null;
            try
            {
                if (IsDrawGrapics(mac))
                {
                    // Returns the control's current frame as an Image, or null when no control is
                    // registered or the call throws.
                    image = PsAPI(mac).GetBitmapImage();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return image;
        }
    }
}

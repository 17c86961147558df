/*
 * Attribute that carries a pan step, a tilt step and a loop flag, all copied unchanged by the
 * constructor. The three constants name the step values +1, -1 and 0.
 */
using System;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// 扩展枚举，方便PTZ滚轮放大缩小
    /// </summary>
    public class ExZoomPanTiltValueAttribute : Attribute
    {
        public ExZoomPanTiltValueAttribute(bool isLoop, int pan, int tilt)
        {
            IsLoop = isLoop;
            PanValue = pan;
            TiltValue = tilt;
        }

        public int PanValue { get; set; }

        public int TiltValue { get; set; }

        public bool IsLoop { get; set; }

        public const int ParamValue_Plus1 = 1;

        public const int ParamValue_Minus1 = -1;

        public const int ParamValue_Zero = 0;
    }
}

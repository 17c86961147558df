/*
 * Derives every size value for one H.264 size once, in the constructor, through extension methods
 * on the size and ratio enums. These values are the size's display string, its pixel size as a
 * point, its image ratio, and the width and height fitted to that ratio. All properties have
 * private setters, so an instance does not change after construction.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using System;
using System.Windows;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Data
{
    /// <summary>
    /// 画像サイズ用データ
    /// </summary>
    public class ImageSizeData
    {
        #region property
        /// <summary>
        /// H.264サイズ
        /// </summary>
        public H264SizeT H264Size { get; private set; }

        /// <summary>
        /// H.264サイズ（文字列）
        /// </summary>
        public string H264SizeStr { get; private set; }

        /// <summary>
        /// H.264サイズ（座標）
        /// </summary>
        public Point H264SizePoint { get; private set; }

        /// <summary>
        /// 実際の横幅
        /// </summary>
        public double RealWidth { get; private set; }

        /// <summary>
        /// 実際の縦幅
        /// </summary>
        public double RealHeight { get; private set; }

        /// <summary>
        /// 実際の縦横幅
        /// </summary>
        public Tuple<double, double> RealWidthHeightTuple { get; private set; }

        /// <summary>
        /// 画像比率
        /// </summary>
        public ImageRatioT ImageRatio { get; private set; }

        /// <summary>
        /// 画像比による縦横幅値
        /// </summary>
        public Tuple<double, double> RatioWidthHeightTuple { get; private set; }

        /// <summary>
        /// 画像比による横幅
        /// </summary>
        public double RatioWidth { get; private set; }

        /// <summary>
        /// 画像比による縦幅
        /// </summary>
        public double RatioHeight { get; private set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="size">H.264サイズ</param>
        public ImageSizeData(H264SizeT size)
        {
            H264Size = size;
            H264SizeStr = size.ToStr();
            H264SizePoint = size.ToPoint();
            ImageRatio = size.ToImageRatio();

            // H.264サイズの値
            RealWidth = H264SizePoint.X;
            // The real width and height are the point's X and Y, also kept together as a tuple.
            RealHeight = H264SizePoint.Y;
            RealWidthHeightTuple = new Tuple<double, double>(RealWidth, RealHeight);

            // 画像フレームの値
            RatioWidthHeightTuple = ImageRatio.ToRatioTuple(size);
            RatioWidth = RatioWidthHeightTuple.Item1;
            RatioHeight = RatioWidthHeightTuple.Item2;
        }
        #endregion
    }
}

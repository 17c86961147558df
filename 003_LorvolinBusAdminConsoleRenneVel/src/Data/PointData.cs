using System.Windows;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Data
{
    /// <summary>
    /// オーバーレイ情報のポイントデータを取得するクラス（マウス位置も含む）
    /// </summary>
    public class PointData
    {
        #region public property
        /// <summary>
        /// X座標
        /// </summary>      
        public double X { get; set; }

        /// <summary>
        /// Y座標
        /// </summary>        
        public double Y { get; set; }


        /// <summary>
        /// X座標 割合
        /// </summary>      
        public double XPercent { get; set; }

        /// <summary>
        /// Y座標　割合
        /// </summary>        
        public double YPercent { get; set; }
        #endregion


        #region コンストラクター
        /// <summary>
        /// PointData クラスの新しいインスタンス
        /// </summary>
        /// <param name="point">座標</param>
        public PointData(Point point, double? width = null, double? height = null)
        {
            X = point.X;
            Y = point.Y;

            // The percentages are set only when both the width and height are given. Otherwise
            // they stay at 0. For example, X=320 with width=640 gives 0.5. A zero width gives
            // Infinity or NaN.
            if (width.HasValue && height.HasValue)
            {
                XPercent = X / width.Value;
                YPercent = Y / height.Value;
            }
        }
        #endregion
    }
}

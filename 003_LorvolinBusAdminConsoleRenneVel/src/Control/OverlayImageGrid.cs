/*
 * Lets the user drag a fixed-size rectangle inside the grid and reports the rectangle's top-left
 * corner as fractions of the grid's width and height. Start takes a normalized top-left corner and
 * a normalized size, converts them to pixels (stored as a center and a size), hooks up mouse and
 * resize handling, and stores the callback. A left-button press inside the rectangle shows a
 * four-line border that follows the pointer, with the rectangle kept inside the grid. Releasing
 * the button sends the new normalized top-left to the callback. Stop unhooks everything. OnLoaded
 * has to run before Start, because it creates the background and the lines that Start and the
 * handlers use.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Shapes;
using System.Timers;
using System.Windows.Threading;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{
    /// <summary>
    /// Gridをオーバーラップコントロールに変換
    /// </summary>
    public class OverlayImageGrid : Grid
    {
        #region フィールド
        /// <summary>
        /// 枠線色
        /// </summary>
        private Color borderColor = Colors.Red;
        /// <summary>
        /// 枠線の太さはとりあえず2にしておく。
        /// </summary>
        private double borderThickness = 2;
        #endregion
        #region プロパティ
        /// <summary>
        /// 有効/無効
        /// </summary>
        private bool isEnable;
        /// <summary>
        /// 初期化完了
        /// </summary>
        private bool isInitialize;
        /// <summary>
        /// 枠ライン
        /// </summary>
        private Line[] lines;
        /// <summary>
        /// マウスダウン
        /// </summary>
        private bool isMouseDown;
        /// <summary>
        /// マウスポイント
        /// </summary>
        private Point mdPoint;
        /// <summary>
        /// オフセット
        /// </summary>
        private Point dPoint;
        /// <summary>
        /// エリアサイズ
        /// </summary>
        private Size size;
        /// <summary>
        /// 中心
        /// </summary>
        private Point center;
        /// <summary>
        /// Outer border extent in pixels: the area size plus one border thickness, recomputed on
        /// every UpdateBorder.
        /// </summary>
        private double pw;
        private double ph;
        /// <summary>
        /// Full-size background that catches mouse input over the whole grid while a session is
        /// active.
        /// </summary>
        private Rectangle rectBG;

        /// <summary>
        /// 座標取得コールバック
        /// </summary>
        private Action<Point> updateCoordinate;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OverlayImageGrid()
            : base()
        {
            // The background and border lines are created on Loaded, not in the constructor, and
            // Start dereferences the background, so Start must come after loading.
            this.Loaded += this.OnLoaded;
        }
        #endregion

        #region イベント
        /// <summary>
        /// 読み込み完了
        /// </summary>
        /// <param name="sender">The target.</param>
        /// <param name="e">The RoutedEventArgs instance containing the event data.</param>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Sized from Width/Height here; Start and OnSizeChanged resize it again later.
            rectBG = new Rectangle();
            rectBG.Width = this.Width;
            rectBG.Height = this.Height;
            // The alpha is 0, so nothing is drawn, but a non-null brush still takes hit tests in
            // WPF. Mouse events therefore reach the grid everywhere on it, not only on the thin
            // lines.
            rectBG.Fill = new SolidColorBrush(Color.FromArgb(0, 255, 255, 1));
            this.Children.Add(rectBG);
            // Collapsed until Start makes it visible, so the grid ignores clicks outside a
            // session.
            rectBG.Visibility = Visibility.Collapsed;

            this.CreateBorder();
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 枠を作成
        /// </summary>
        private void CreateBorder()
        {
            SolidColorBrush brush = new SolidColorBrush(this.borderColor);

            // Index order matters to UpdateBorder: 0 is the top line, 1 the right, 2 the bottom
            // and 3 the left.
            this.lines = new Line[4];

            for (int i = 0; i < this.lines.Length; i++)
            {
                this.lines[i] = new Line();
                this.lines[i].Stroke = brush;
                this.lines[i].StrokeThickness = borderThickness;
                // Hidden rather than Collapsed; EnableBorder shows the lines only while a drag is
                // in progress.
                this.lines[i].Visibility = Visibility.Hidden;
                this.Children.Add(this.lines[i]);
            }
        }

        /// <summary>
        /// 枠線を更新
        /// </summary>
        private void UpdateBorder()
        {            
            // Example: size 100x50, center (60,40), thickness 2 gives pw=102 and ph=52. The top
            // line is drawn at y=14 from x=8 to x=112, and the right line at x=111 from y=13 to
            // y=67.
            pw = this.size.Width + this.borderThickness;
            ph = this.size.Height + this.borderThickness;

            // Horizontal lines are lengthened by half a thickness at each end and vertical lines
            // likewise, so the thick strokes overlap at the corners instead of leaving notches.
            this.lines[0].X1 = this.center.X - ((pw + this.borderThickness) * 0.5);
            this.lines[0].Y1 = this.center.Y - (ph * 0.5);
            this.lines[0].X2 = this.center.X + ((pw + this.borderThickness) * 0.5);
            this.lines[0].Y2 = this.center.Y - (ph * 0.5);

            this.lines[1].X1 = this.center.X + (pw * 0.5);
            this.lines[1].Y1 = this.center.Y - ((ph + this.borderThickness) * 0.5);
            this.lines[1].X2 = this.center.X + (pw * 0.5);
            this.lines[1].Y2 = this.center.Y + ((ph + this.borderThickness) * 0.5);

            this.lines[2].X1 = this.center.X - ((pw + this.borderThickness) * 0.5);
            this.lines[2].Y1 = this.center.Y + (ph * 0.5);
            this.lines[2].X2 = this.center.X + ((pw + this.borderThickness) * 0.5);
            this.lines[2].Y2 = this.center.Y + (ph * 0.5);

            this.lines[3].X1 = this.center.X - (pw * 0.5);
            this.lines[3].Y1 = this.center.Y - ((ph + this.borderThickness) * 0.5);
            this.lines[3].X2 = this.center.X - (pw * 0.5);
            this.lines[3].Y2 = this.center.Y + ((ph + this.borderThickness) * 0.5);

        }

        /// <summary>
        /// 枠線の表示
        /// </summary>
        /// <param name="enable">The enable.</param>
        private void EnableBorder(bool enable)
        {
            Visibility visibility = enable ? Visibility.Visible : Visibility.Hidden;

            for (int i = 0; i < this.lines.Length; i++)
            {
                this.lines[i].Visibility = visibility;
            }
        }

        /// <summary>
        /// ヒットチェック
        /// </summary>
        /// <param name="point">The point.</param>
        /// <returns>The System.Boolean.</returns>
        private bool HitTest(Point point)
        {

            // Bounds are inclusive. Example: size 100x50, center (60,40) accepts x from 10 to 110
            // and y from 15 to 65.
            double hw = this.size.Width * 0.5;
            double hh = this.size.Height * 0.5;

            if ((Math.Abs(point.X - this.center.X) <= hw) && (Math.Abs(point.Y - this.center.Y) <= hh))
            {
                return true;
            }

            return false;
        }

        #region イベント
        /// <summary>
        /// マウスダウン
        /// </summary>
        /// <param name="sender">The target.</param>
        /// <param name="e">The MouseButtonEventArgs instance containing the event data.</param>
        private void OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            // Does nothing before Start and after Stop, when isEnable is false.
            if (!this.isEnable)
            {
                return;
            }
            ((UIElement)e.Source).CaptureMouse();

            // Capture is taken before the hit test, so even a press outside the rectangle keeps
            // the mouse captured until button-up releases it. While captured, move and up events
            // keep arriving after the pointer leaves the grid.
            this.mdPoint = e.GetPosition((e.Source as FrameworkElement));

            if (!HitTest(this.mdPoint))
            {
                return;
            }

            this.isMouseDown = true;
            this.EnableBorder(this.isMouseDown);
            this.UpdateBorder();

            // The center at press time; OnMouseMove adds the pointer's offset from mdPoint to it,
            // so the rectangle keeps its offset from the grab point.
            this.dPoint = this.center;
        }
        /// <summary>
        /// マウスアップ
        /// </summary>
        /// <param name="sender">The target.</param>
        /// <param name="e">The MouseButtonEventArgs instance containing the event data.</param>
        private void OnMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!this.isEnable)
            {
                return;
            }
            ((UIElement)e.Source).ReleaseMouseCapture();

            // The callback fires only when the press landed inside the rectangle, because only
            // then was isMouseDown set.
            if (this.isMouseDown && this.updateCoordinate != null)
            {
                //左上の座標を計算
                CalcCoordinate();
            }

            this.isMouseDown = false;
            this.EnableBorder(this.isMouseDown);
        }

        /// <summary>
        /// 左上の座標を計算
        /// </summary>
        private void CalcCoordinate()
        {
            // Example: Width 400, size.Width 100, center.X 150 gives p.X = (150-50)/400 = 0.25.
            Point p = new Point();

            p.X = (this.center.X - (size.Width * 0.5)) / this.Width;
            p.Y = (this.center.Y - (size.Height * 0.5)) / this.Height;

            this.updateCoordinate(p);
        }

        /// <summary>
        /// マウス移動
        /// </summary>
        /// <param name="sender">The target.</param>
        /// <param name="e">The MouseEventArgs instance containing the event data.</param>
        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            if (this.isMouseDown && this.isEnable)
            {
                Point p = e.GetPosition((e.Source as FrameworkElement));
                // Candidate center is the center at press time plus the pointer's total movement
                // since the press.
                Point np = this.dPoint + (p - mdPoint);

                // Each axis is clamped on its own: when the rectangle would cross an edge, the
                // center is pinned so that the rectangle touches that edge. Example: Width 400,
                // size.Width 100, np.X 20 gives center.X 50.
                if (np.X - (this.size.Width * 0.5) >= 0 && np.X + (this.size.Width * 0.5) <= this.Width)
                {
                    this.center.X = np.X;
                }
                else if (np.X - (this.size.Width * 0.5) < 0)
                {
                    this.center.X = this.size.Width * 0.5;
                }
                else if (np.X + (this.size.Width * 0.5) > this.Width)
                {
                    this.center.X = this.Width - (this.size.Width * 0.5);
                }

                if (np.Y - (this.size.Height * 0.5) >= 0 && np.Y + (this.size.Height * 0.5) <= this.Height)
                {
                    this.center.Y = np.Y;
                }
                else if (np.Y - (this.size.Height * 0.5) < 0)
                {
                    this.center.Y = this.size.Height * 0.5;
                }
                else if (np.Y + (this.size.Height * 0.5) > this.Height)
                {
                    this.center.Y = this.Height - (this.size.Height * 0.5);
                }


                this.UpdateBorder();
            }
        }
        #endregion


        /// <summary>
        /// m-x,max-x,min-y,max-y
        /// </summary>
        /// <param name="minx">The minx.</param>
        /// <param name="maxx">The maxx.</param>
        /// <param name="miny">The miny.</param>
        /// <param name="maxy">The maxy.</param>
        public void AreaDetection(out double minx, out double maxx, out double miny, out double maxy)
        {
            // Valid range for the normalized top-left corner at the current size. The minimum is
            // always 0. Example: Width 400, size.Width 100 gives maxx = 300/400 = 0.75.
            minx = 0;

            maxx = (this.Width - this.size.Width);
            maxx /= this.Width;
            miny = 0;

            maxy = (this.Height - this.size.Height);
            maxy /= this.Height;
        }

        /// <summary>
        /// 位置をセット
        /// </summary>
        /// <param name="center">The center.</param>
        public void SetPosition(Point center)
        {
            // Despite its parameter name, the argument is treated as the top-left corner: half the
            // size is added to get the stored center, so SetSize must be called before this.
            this.center.X = center.X + (size.Width * 0.5);
            this.center.Y = center.Y + (size.Height * 0.5);
        }

        /// <summary>
        /// サイズをセット
        /// </summary>
        /// <param name="size">The size.</param>
        public void SetSize(Size size)
        {
            this.size.Width = size.Width;
            this.size.Height = size.Height;
        }

        /// <summary>
        /// 開始
        /// </summary>
        /// <param name="leftTopPoint">The leftTopPoint.</param>
        /// <param name="size">The size.</param>
        /// <param name="updateCoordinate">The updateCoordinate.</param>
        public void Start(Point leftTopPoint, Size size, Action<Point> updateCoordinate)
        {
            // Example: Width 400, Height 300, leftTopPoint (0.25,0.1), size (0.25,0.5) gives a
            // pixel size of 100x150 and a center of (150,105).
            rectBG.Width = this.Width;
            rectBG.Height = this.Height;

            this.SetSize(new Size(this.Width * size.Width, this.Height * size.Height));
            this.SetPosition(new Point(this.Width * leftTopPoint.X, this.Height * leftTopPoint.Y));
            this.isEnable = true;

            // A repeated Start before Stop updates the size and position but returns here. It
            // neither subscribes a second time nor replaces the callback stored by the first
            // Start.
            if (this.isInitialize)
            {
                return;
            }

            this.MouseLeftButtonDown += this.OnMouseLeftButtonDown;
            this.MouseLeftButtonUp += this.OnMouseLeftButtonUp;
            this.MouseMove += this.OnMouseMove;

            this.SizeChanged += this.OnSizeChanged;

            this.updateCoordinate = updateCoordinate;
            this.isInitialize = true;
            // Showing the background is what lets the grid receive clicks across its whole area.
            rectBG.Visibility = Visibility.Visible;
        }

        /// <param name="sender">The target.</param>
        /// <param name="e">The SizeChangedEventArgs instance containing the event data.</param>
        private void OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Keeps the rectangle in the same proportions and place. Example: a width going from
            // 400 to 800 turns size.Width 100 into 200 and center.X 150 into 300.
            rectBG.Width = e.NewSize.Width;
            rectBG.Height = e.NewSize.Height;

            this.SetSize(new Size((e.NewSize.Width * (this.size.Width / e.PreviousSize.Width)),(e.NewSize.Height * (this.size.Height / e.PreviousSize.Height))));
            this.center.X = e.NewSize.Width * (this.center.X / e.PreviousSize.Width);
            this.center.Y = e.NewSize.Height * (this.center.Y / e.PreviousSize.Height);
        }

        /// <summary>
        /// 停止
        /// </summary>
        public void Stop()
        {
            // Clearing isInitialize means the next Start subscribes again and takes its new
            // callback. Removing a handler that is not attached does nothing.
            this.isEnable = false;
            this.MouseLeftButtonDown -= this.OnMouseLeftButtonDown;
            this.MouseLeftButtonUp -= this.OnMouseLeftButtonUp;
            this.MouseMove -= this.OnMouseMove;
            this.SizeChanged -= this.OnSizeChanged;
            this.updateCoordinate = null;
            this.isInitialize = false;

            rectBG.Visibility = Visibility.Collapsed;
        }
        #endregion
    }
}

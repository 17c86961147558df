// STAND-IN, not product code: the "detection" of the engine stand-ins. It reads the image and
// reports each connected region whose colour differs clearly from the top-left pixel (the
// background) as one object: its bounding box in image pixels and how much of that box it fills.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace PipeStandIn
{
    public class ImageObject
    {
        public int Xmin { get; set; }
        public int Ymin { get; set; }
        public int Xmax { get; set; }
        public int Ymax { get; set; }
        /// <summary>Share of the bounding box the region fills, 0-1 (1 for a filled rectangle).</summary>
        public double Fill { get; set; }
        public int Width => Xmax - Xmin + 1;
        public int Height => Ymax - Ymin + 1;
    }

    public static class ImageObjects
    {
        /// <summary>Colour distance (sum over R, G, B) from the background that counts as an object.</summary>
        public const int Threshold = 96;

        public static List<ImageObject> Find(string file)
        {
            var found = new List<ImageObject>();
            using (var bitmap = new Bitmap(file))
            {
                int w = bitmap.Width, h = bitmap.Height;
                // Large images are sampled on a grid of about 480 cells across.
                int step = Math.Max(1, Math.Max(w, h) / 480);
                int gw = (w + step - 1) / step, gh = (h + step - 1) / step;
                var background = bitmap.GetPixel(0, 0);
                var mask = new bool[gw, gh];
                for (int y = 0; y < gh; y++)
                {
                    for (int x = 0; x < gw; x++)
                    {
                        var p = bitmap.GetPixel(x * step, y * step);
                        mask[x, y] = Math.Abs(p.R - background.R) + Math.Abs(p.G - background.G) + Math.Abs(p.B - background.B) > Threshold;
                    }
                }
                var queue = new Queue<Point>();
                for (int y = 0; y < gh; y++)
                {
                    for (int x = 0; x < gw; x++)
                    {
                        if (!mask[x, y])
                        {
                            continue;
                        }
                        int minX = x, maxX = x, minY = y, maxY = y, cells = 0;
                        mask[x, y] = false;
                        queue.Enqueue(new Point(x, y));
                        while (queue.Count > 0)
                        {
                            var c = queue.Dequeue();
                            cells++;
                            minX = Math.Min(minX, c.X); maxX = Math.Max(maxX, c.X);
                            minY = Math.Min(minY, c.Y); maxY = Math.Max(maxY, c.Y);
                            foreach (var n in new[] { new Point(c.X + 1, c.Y), new Point(c.X - 1, c.Y), new Point(c.X, c.Y + 1), new Point(c.X, c.Y - 1) })
                            {
                                if (n.X >= 0 && n.Y >= 0 && n.X < gw && n.Y < gh && mask[n.X, n.Y])
                                {
                                    mask[n.X, n.Y] = false;
                                    queue.Enqueue(n);
                                }
                            }
                        }
                        // Specks of one to three cells are noise.
                        if (cells < 4)
                        {
                            continue;
                        }
                        found.Add(new ImageObject
                        {
                            Xmin = minX * step,
                            Ymin = minY * step,
                            Xmax = Math.Min(w - 1, maxX * step + step - 1),
                            Ymax = Math.Min(h - 1, maxY * step + step - 1),
                            Fill = (double)cells / ((maxX - minX + 1) * (maxY - minY + 1)),
                        });
                    }
                }
            }
            return found;
        }
    }
}

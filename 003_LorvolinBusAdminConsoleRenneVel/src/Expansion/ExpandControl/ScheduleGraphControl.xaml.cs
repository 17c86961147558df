/*
 * Two plain data holders with no logic. ActionScheduleInfo keeps a time range as separate start
 * and end hour and minute values plus a mode text. ActionScheduleGraphInfo carries ready-made
 * layout and display values for one graph entry.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandControl
{
    public class ActionScheduleInfo
    {
        public int StartHour { get; set; }
        public int StartMinute { get; set; }

        public int EndHour { get; set; }
        public int EndMinute { get; set; }

        public string Mode { get; set; }
    }
    public class ActionScheduleGraphInfo
    {
        /// <summary>
        /// The three GridLength values are ready to bind to grid column widths, so the caller works
        /// out the proportions.
        /// </summary>
        public GridLength Column1Width { get; set; }

        public GridLength Column2Width { get; set; }

        public GridLength Column3Width { get; set; }

        public Visibility Visibility { get; set; }

        public string Name { get; set; }

        public string Time { get; set; }

        public string Type { get; set; }

        public string Label { get; set; }

        public SolidColorBrush Color { get; set; }
    }
}

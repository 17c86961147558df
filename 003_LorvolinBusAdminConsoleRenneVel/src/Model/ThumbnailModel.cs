/*
 * Plain data for one saved still in the thumbnail list: the WPF Image to show, its date text,
 * tooltip, flags, capture time and folder, with no logic or change notification.
 */
using System;
using System.Windows.Controls;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Model
{
    /// <summary>
    /// One saved still picture in the thumbnail list.
    /// </summary>
    public class ThumbnailModel
    {
        public int ID { get; set; }
        public Image DispImage { get; set; }
        public string ImgDateTimeStr { get; set; }
        public string ToolTip { get; set; }
        public bool IsReadOnly { get; set; }
        public bool IsMulti { get; set; }
        public DateTime Time { get; set; }
        public string FolderPath { get; set; }
    }
}

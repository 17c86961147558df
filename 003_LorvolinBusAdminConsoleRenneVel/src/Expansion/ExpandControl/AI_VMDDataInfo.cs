/*
 * One row of the AI notice table, shown through WPF binding: five string columns plus a row brush.
 * Every setter stores the value and raises PropertyChanged with the property name, even when the
 * value is unchanged. Bound cells therefore refresh on each assignment.
 */
using System.ComponentModel;
using System.Windows.Media;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandControl
{
    /// <summary>
    /// 表格中一行数据
    /// </summary>
    public class AI_VMDDataInfo : INotifyPropertyChanged
    {
        private string listViewInfoIndex1;

        private string listViewInfoIndex2;

        private string listViewInfoIndex3;

        //AI画面関注信息表格倒数第二行。
        //存储组件endtimeStamp,该值的作用是参照该值删除在画面中已经消失组件
        private string listViewInfoIndex4;

        //AI画面関注信息表格倒数第一行。
        //存储组件对象Id, 存储该值的作用是在前端对实时已有画面组件进行更新
        private string listViewInfoIndex5;

        private System.Windows.Media.SolidColorBrush color;

        /// <summary>
        ///关注信息序号
        /// </summary>
        public string ListViewInfoIndex1
        {
            get { return listViewInfoIndex1; }
            set
            {
                listViewInfoIndex1 = value;
                // Each name string must match its property name exactly, or bound views will not
                // pick up the change.
                OnPropertyChanged("ListViewInfoIndex1");
            }
        }

        /// <summary>
        /// 关注信息时间
        /// </summary>
        public string ListViewInfoIndex2
        {
            get { return listViewInfoIndex2; }
            set
            {
                listViewInfoIndex2 = value;
                OnPropertyChanged("ListViewInfoIndex2");
            }
        }

        /// <summary>
        /// 关注信息检测类型
        /// </summary>
        public string ListViewInfoIndex3
        {
            get { return listViewInfoIndex3; }
            set
            {
                listViewInfoIndex3 = value;
                OnPropertyChanged("ListViewInfoIndex3");
            }
        }

        public string ListViewInfoIndex4
        {
            get { return listViewInfoIndex4; }
            set
            {
                listViewInfoIndex4 = value;
                OnPropertyChanged("ListViewInfoIndex4");
            }
        }

        public string ListViewInfoIndex5
        {
            get { return listViewInfoIndex5; }
            set
            {
                listViewInfoIndex5 = value;
                OnPropertyChanged("ListViewInfoIndex5");
            }
        }

        /// <summary>
        /// SolidColorBrush is a WPF object tied to the thread that created it unless frozen, so a
        /// brush built on a worker thread must be frozen before the UI binds it.
        /// </summary>
        public SolidColorBrush Color
        {
            get { return color; }
            set
            {
                color = value;
                OnPropertyChanged("Color");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// 通知属性变更
        /// </summary>
        /// <param name="info">属性名</param>
        public void OnPropertyChanged(string info)
        {
            // Copying the handler to a local first means a subscriber removed on another thread
            // between the check and the call cannot leave a null delegate to invoke.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            { handler(this, new PropertyChangedEventArgs(info)); }
        }
    }
}

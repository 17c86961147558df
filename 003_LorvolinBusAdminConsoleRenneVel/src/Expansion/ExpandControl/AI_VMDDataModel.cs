/*
 * Selection state of the AI notice panel. It holds three detection check boxes, a mode and a
 * direction chosen from int/string pairs, and an optional delete-info choice. Each setter raises
 * PropertyChanged by name for WPF binding. Copy pushes all six values from one instance into
 * another through those setters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandControl
{
    /// <summary>
    /// Ai画面关注信息
    /// </summary>
    [Serializable]
    public class AI_VMDDataModel : INotifyPropertyChanged
    {
        private bool accountCheck;

        private bool carCheck;

        private bool motorbikeCheck;

        /// <summary>
        /// KeyValuePair is a struct, so before any assignment the mode and direction read as key 0
        /// with null text rather than as no selection.
        /// </summary>
        private KeyValuePair<int, string> modoSelectedItem;

        private KeyValuePair<int, string> directionSelectedItem;

        /// <summary>
        /// Unlike the other two pairs, this one is nullable, so "no choice" can be told apart from
        /// a pair with key 0.
        /// </summary>
        private KeyValuePair<int, string>? deleteInfoSelectedItem;

        /// <summary>
        /// 人数统计
        /// </summary>
        public bool AccountCheck
        {
            get { return accountCheck; }
            set
            {
                accountCheck = value;
                OnPropertyChanged("AccountCheck");
            }
        }

        /// <summary>
        /// 汽车
        /// </summary>
        public bool CarCheck
        {
            get { return carCheck; }
            set
            {
                carCheck = value;
                OnPropertyChanged("CarCheck");
            }
        }

        /// <summary>
        /// 摩托车
        /// </summary>
        public bool MotorbikeCheck
        {
            get { return motorbikeCheck; }
            set
            {
                motorbikeCheck = value;
                OnPropertyChanged("MotorbikeCheck");
            }
        }

        /// <summary>
        /// 模式
        /// </summary>
        public KeyValuePair<int, string> ModoSelectedItem
        {
            get { return modoSelectedItem; }
            set
            {
                modoSelectedItem = value;
                OnPropertyChanged("ModoSelectedItem");
            }
        }

        /// <summary>
        /// 方向
        /// </summary>
        public KeyValuePair<int, string> DirectionSelectedItem
        {
            get { return directionSelectedItem; }
            set
            {
                directionSelectedItem = value;
                OnPropertyChanged("DirectionSelectedItem");
            }
        }

        /// <summary>
        /// 监视画面中删除已消失的信息
        /// </summary>
        public KeyValuePair<int, string>? DeleteInfoSelectedItem
        {
            get { return deleteInfoSelectedItem; }
            set
            {
                deleteInfoSelectedItem = value;
                OnPropertyChanged("DeleteInfoSelectedItem");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 通知属性变更
        /// </summary>
        /// <param name="info">属性名</param>
        public void OnPropertyChanged(string info)
        {
            // Reading the event into a local before the null check keeps a concurrent unsubscribe
            // from causing a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            { handler(this, new PropertyChangedEventArgs(info)); }
        }

        /// <summary>
        /// 位置复制
        /// </summary>
        /// <param name="old"></param>
        /// <param name="newAI_VMDDataModel"></param>
        public static void Copy(AI_VMDDataModel old, AI_VMDDataModel newAI_VMDDataModel)
        {
            // Copies through the target's setters, so the target raises six PropertyChanged events
            // in this order. The pairs are structs and are copied by value. A null argument causes
            // a NullReferenceException.
            newAI_VMDDataModel.AccountCheck = old.AccountCheck;
            newAI_VMDDataModel.CarCheck = old.CarCheck;
            newAI_VMDDataModel.MotorbikeCheck = old.MotorbikeCheck;
            newAI_VMDDataModel.ModoSelectedItem = old.ModoSelectedItem;
            newAI_VMDDataModel.DirectionSelectedItem = old.DirectionSelectedItem;
            newAI_VMDDataModel.DeleteInfoSelectedItem = old.DeleteInfoSelectedItem;
        }

    }
}

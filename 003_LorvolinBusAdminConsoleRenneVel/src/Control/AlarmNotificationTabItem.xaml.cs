using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{
    /// <summary>
    /// AlarmNotificationTabItem.xaml の相互作用ロジック
    /// </summary>
    public partial class AlarmNotificationTabItem : UserControl
    {
        #region プロパティ
        /// <summary>
        /// ページサイズフィールド
        /// </summary>
        private static readonly int PageSize = 8;

        /// <summary>
        /// プロパティのAdd、Get、Set用開始NOフィールド
        /// </summary>
        private static readonly int PropertyStartNo = 1;
        /// <summary>
        /// プレースホルダのフィールド
        /// </summary>
        private static readonly string FirstArgumentPlaceHolder = "{0}";

        /// <summary>
        /// CgiReqNameテンプレートのリスト
        /// </summary>
        public static List<string> CgiReqNameTemplates = new List<CgiReqT>()
        {
            CgiReqT.Notice1_onoff,
            CgiReqT.Notice1_self_onoff,
            CgiReqT.Notice1_addr,
            CgiReqT.Notice1_vmd_onoff,
            CgiReqT.Notice1_areano,
            CgiReqT.Notice1_orglive_onoff,
            CgiReqT.Notice1_orgvmdcam_onoff,
            CgiReqT.Notice1_orgvmdcamID
        }.Select(it => it.ToString().Replace(PropertyStartNo.ToString(), FirstArgumentPlaceHolder)).ToList();

        /// <summary>
        /// TabItemIndexの依存性プロパティ
        /// </summary>
        public static readonly DependencyProperty TabItemIndexProperty =
            DependencyProperty.Register("TabItemIndex", typeof(int), typeof(AlarmNotificationTabItem), new PropertyMetadata(0,null));
        /// <summary>
        /// PageIndexの依存性プロパティ
        /// </summary>
        public static readonly DependencyProperty PageIndexProperty =
            DependencyProperty.Register("PageIndex", typeof(int), typeof(AlarmNotificationTabItem), new PropertyMetadata(-1,SetPageIndexProperty));

        /// <summary>
        /// Each page shows PageSize entries, and this control is entry TabItemIndex on that page,
        /// so changing the page rebinds each field the page asks for to the keys of its global entry
        /// number.
        /// </summary>
        private static void SetPageIndexProperty(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AlarmNotificationTabItem itemNo = d as AlarmNotificationTabItem;
            //onoff
            itemNo.chxOnOff.IsChecked = false;
            itemNo.chxSelfOnOff.IsChecked = false;
            itemNo.chxOrgliveOnOff.IsChecked = false;

            // ページインデックス*ページサイズ+タブアイテムインデックス+初期ページナンバー
            int num = (itemNo.PageIndex * PageSize) + itemNo.TabItemIndex + PropertyStartNo;
            // If the formatted name does not match a CgiReqT member, Notice_equips is passed to
            // ToEnumDef as the fallback.
            itemNo.chxOnOff.CgiReq = string.Format(CgiReqNameTemplates[0], num).ToEnumDef(CgiReqT.Notice_equips);
            itemNo.chxSelfOnOff.CgiReq = string.Format(CgiReqNameTemplates[1], num).ToEnumDef(CgiReqT.Notice_equips);

            //addr
            itemNo.tbxAddr.CgiReq = string.Format(CgiReqNameTemplates[2], num).ToEnumDef(CgiReqT.Notice_equips);
            // The address field's mask is reset because the field now refers to a different entry.
            itemNo.tbxAddr.ResetMask();

            //vmd_onoff
            itemNo.cbxVmdOnOff.CgiReq = string.Format(CgiReqNameTemplates[3], num).ToEnumDef(CgiReqT.Notice_equips);

            //areano
            itemNo.cbxAreaNo.CgiReq = string.Format(CgiReqNameTemplates[4], num).ToEnumDef(CgiReqT.Notice_equips);

            // Slots 5..7 get their request only where the page asks for them
            // (AlarmProtocolNotificationPageViewModel.GetCgiReqAllList): on set every element hands
            // in its value, and the page sends only when they match its list.
            if (CameraInfoModelMgr.Instance.GetCameraModelInfo().IsNextMultiCamera())
            {
                itemNo.chxOrgliveOnOff.CgiReq = string.Format(CgiReqNameTemplates[5], num).ToEnumDef(CgiReqT.Notice_equips);

                if (!ImageModeInfoMgrBase.Instance.IsPanoramaOrQuadMode())
                {
                    //org_vmd_cam_onoff
                    itemNo.cbxOrgVmdCamOnOff.CgiReq = string.Format(CgiReqNameTemplates[6], num).ToEnumDef(CgiReqT.Notice_equips);

                    //orgvmdcamId
                    itemNo.cbxOrgVmdCamId.CgiReq = string.Format(CgiReqNameTemplates[7], num).ToEnumDef(CgiReqT.Notice_equips);
                }
            }
        }

        /// <summary>
        /// TabItemInedex
        /// </summary>
        public int TabItemIndex
        {
            get { return (int)GetValue(TabItemIndexProperty); }
            set { SetValue(TabItemIndexProperty, value); }
        }

        /// <summary>
        /// PageIndex
        /// </summary>
        public int PageIndex
        {
            get { return (int)GetValue(PageIndexProperty); }
            set { SetValue(PageIndexProperty, value); }
        }
        #endregion

        #region コンストラクタ
        public AlarmNotificationTabItem()
        {
            InitializeComponent();
        }
        #endregion
    }
}

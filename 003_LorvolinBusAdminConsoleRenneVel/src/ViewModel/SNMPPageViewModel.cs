/*
 * View model for a settings page covering the SNMP agent, the SNMPv2 MIB system, traps and alarms,
 * built by overriding the hooks of BaseViewModel. InitLanguageByPage fills the section label
 * properties from the language table, and GetCgiReqAllList names every CGI parameter the page
 * reads or writes. SetWindowRange fixes the view size, and IsSetValueChangedSuccess treats the
 * password request specially. Choosing an authentication method goes through its setter, which
 * recomputes the password length limit before bindings are notified.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    public class SNMPPageViewModel : BaseViewModel
    {
        /// <summary>
        /// Each label property below stores its value and raises OnPropertyChanged with its own
        /// property name, so a bound view refreshes its text when InitLanguageByPage assigns it.
        /// </summary>
        private string sNMPAgentSettingLabel;
        public string SNMPAgentSettingLabel
        {
            get => sNMPAgentSettingLabel;
            set
            {
                sNMPAgentSettingLabel = value;
                OnPropertyChanged("SNMPAgentSettingLabel");
            }
        }
        private string sNMPV2MIBSysytemSettingLabel;
        public string SNMPV2MIBSysytemSettingLabel
        {
            get => sNMPV2MIBSysytemSettingLabel;
            set
            {
                sNMPV2MIBSysytemSettingLabel = value;
                OnPropertyChanged("SNMPV2MIBSysytemSettingLabel");
            }
        }
        private string sNMPTrapSettingLabel;
        public string SNMPTrapSettingLabel
        {
            get => sNMPTrapSettingLabel;
            set
            {
                sNMPTrapSettingLabel = value;
                OnPropertyChanged("SNMPTrapSettingLabel");
            }
        }
        private string trapSettingLabel;
        public string TrapSettingLabel
        {
            get => trapSettingLabel;
            set
            {
                trapSettingLabel = value;
                OnPropertyChanged("TrapSettingLabel");
            }
        }
        private string genericTrapLabel;
        public string GenericTrapLabel
        {
            get => genericTrapLabel;
            set
            {
                genericTrapLabel = value;
                OnPropertyChanged("GenericTrapLabel");
            }
        }
        private string alarmLabel;
        public string AlarmLabel
        {
            get => alarmLabel;
            set
            {
                alarmLabel = value;
                OnPropertyChanged("AlarmLabel");
            }
        }
        private string sDMemoryCardLabel;
        public string SDMemoryCardLabel
        {
            get => sDMemoryCardLabel;
            set
            {
                sDMemoryCardLabel = value;
                OnPropertyChanged("SDMemoryCardLabel");
            }
        }

        /// <summary>
        /// Nullable so that no method can be selected. The setter updates PassWordMaxLength before
        /// raising its own change, so the new limit is already in place when listeners react to the
        /// new selection.
        /// </summary>
        private KeyValuePair<int, string>? setdataAuthMethodSelectedValue;
        public KeyValuePair<int, string>? SetdataAuthMethodSelectedValue
        {
            get => setdataAuthMethodSelectedValue;
            set
            {
                setdataAuthMethodSelectedValue = value;
                PassWordMaxLengthContorl();
                OnPropertyChanged("SetdataAuthMethodSelectedValue");
            }
        }

        /// <summary>
        /// Starts at 0 and is changed only by PassWordMaxLengthContorl. A null selection, or a
        /// method whose text contains neither MD5 nor SHA1, leaves the previous limit in place.
        /// </summary>
        private int passWordMaxLength;

        public int PassWordMaxLength
        {
            get => passWordMaxLength;
            set
            {
                passWordMaxLength = value;
                OnPropertyChanged("PassWordMaxLength");
            }
        }

        private double columnWidthBetweenTwoCards;

        public double ColumnWidthBetweenTwoCards
        {
            get => columnWidthBetweenTwoCards;
            set
            {
                columnWidthBetweenTwoCards = value;
                OnPropertyChanged("ColumnWidthBetweenTwoCards");
            }
        }

        public SNMPPageViewModel(EnlargeThumbnailViewModel enlargeThumbnailViewModel,Action<string,bool> setUpdateInfo) : base(enlargeThumbnailViewModel,setUpdateInfo)
        {

        }

        public override void InitInfoByCameraData(string mac)
        {
            // Setting the flag to false and then to true means a setter that reacts to changes
            // sees a transition even when the flag was already true.
            IsAllModify = false;
            IsAllModify = true;
        }

        public override void InitCommandByPage()
        {

        }

        public override bool IsSetValueChangedSuccess(string valueRet, CgiParamModel item)
        {
            // A set of the password is counted as successful whatever text came back. Every other
            // request is judged by the base class.
            if (item.CgiReq == CgiReqT.setdata_Inpassword)
            {
                return true;
            }
            return base.IsSetValueChangedSuccess(valueRet, item);
        }

        public override void SetWindowRange(object obj)
        {
            // The page uses a fixed size of 644 by 830 and a 10-unit gap between its two card
            // columns.
            SetViewWidth(644);
            SetViewHeight(830);
            ColumnWidthBetweenTwoCards = 10;
        }

        public override void InitLanguageByPage()
        {
            // The base labels are loaded first, and the page-specific labels are then read by
            // numeric id.
            base.InitLanguageByPage();
            SNMPAgentSettingLabel = CommonFunc.GetLanguageStr(63801);
            SNMPV2MIBSysytemSettingLabel = CommonFunc.GetLanguageStr(63823);
            SNMPTrapSettingLabel = CommonFunc.GetLanguageStr(63830);
            TrapSettingLabel = CommonFunc.GetLanguageStr(63838);
            GenericTrapLabel = CommonFunc.GetLanguageStr(63839);
            AlarmLabel = CommonFunc.GetLanguageStr(63850);
            SDMemoryCardLabel = CommonFunc.GetLanguageStr(63866);
        }

        public override List<CgiReqT> GetCgiReqAllList()
        {
            // The order runs agent settings (version, community, manager address, user, auth
            // method, encryption, password), then MIB system name, location and contact, then the
            // trap destination. After that comes one on/off and text pair per trap event.
            List<CgiReqT> cgiReqList = new List<CgiReqT>{
                CgiReqT.Snmp_ver,
                CgiReqT.Community,
                CgiReqT.Addr_manager,
                CgiReqT.setdata_Inuser_name,
                CgiReqT.setdata_Auth_method,
                CgiReqT.Encryption,
                CgiReqT.setdata_Inpassword,
                CgiReqT.Sysname,
                CgiReqT.Syslocation,
                CgiReqT.Syscontact,
                CgiReqT.Notification_onoff,
                CgiReqT.Notification_dst,
                CgiReqT.Notification_dstport,
                CgiReqT.Notification_community,
                CgiReqT.Incoldstart_onoff,
                CgiReqT.Coldstart_text,
                CgiReqT.Inlinkup_onoff,
                CgiReqT.Linkup_text,
                CgiReqT.Inautherr_onoff,
                CgiReqT.Autherr_text,
                CgiReqT.Interminal01_onoff,
                CgiReqT.Terminal01_text,
                CgiReqT.Interminal02_onoff,
                CgiReqT.Terminal02_text,
                CgiReqT.Interminal03_onoff,
                CgiReqT.Terminal03_text,
                CgiReqT.Invmd_onoff,
                CgiReqT.Vmd_text,
                CgiReqT.Audio_onoff,
                CgiReqT.Audio_text,
                CgiReqT.Incmd_onoff,
                CgiReqT.Cmd_text,
                CgiReqT.Insd_onoff,
                CgiReqT.Sd_text,
            };
            return cgiReqList;
        }

        public override List<CgiReqT> GetShowPageCgiList()
        {
            // Returns a new list, so a caller that changes it does not alter m_CgiReqCheckList.
            return new List<CgiReqT>(m_CgiReqCheckList);
        }

        public override bool IsSnmpNotifyAddChangedDic()
        {
            // This page always answers true to the base class's SNMP notify check.
            return true;
        }

        private void PassWordMaxLengthContorl()
        {
            // With no selection the limit is left unchanged.
            if (SetdataAuthMethodSelectedValue != null)
            {
                // Matching is a case-sensitive substring test, and MD5 is checked first. For
                // example, a method text containing "MD5" sets 16, a text containing "SHA1" sets
                // 20, and a text with both gives 16.
                if (SetdataAuthMethodSelectedValue.Value.Value.Contains("MD5"))
                {
                    PassWordMaxLength = 16;
                }
                else if (SetdataAuthMethodSelectedValue.Value.Value.Contains("SHA1"))
                {
                    PassWordMaxLength = 20;
                }
            }
        }
    }
}

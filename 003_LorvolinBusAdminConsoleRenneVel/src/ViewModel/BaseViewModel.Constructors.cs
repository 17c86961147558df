/*
 * Builds the shared starting state of an abstract view model that other partial files and
 * subclasses rely on, then hands off to InitViewParam and InitCommand. Each constructor first
 * fills five-slot tab error arrays, a fixed list of twenty request keys, an empty list for
 * parameter models and an empty change dictionary. It also builds an image-adjust priority map
 * trimmed to the keys that CgiParamMgr reports as supported. The two constructors differ only in
 * what they pass to InitCommand. The trailing virtual members are hooks with empty or minimal
 * defaults for subclasses to override.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    public abstract partial class BaseViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Takes no update callback, so InitCommand receives null. The priority map starts with 37
        /// keys: one FIRST, one SECOND, five THIRD, two FOURTH and twenty-eight FIFTH. Any key for
        /// which IsCgiSupport returns false is dropped by the Where before ToDictionary. For
        /// example, if only Dnr were unsupported, the map would hold 36 entries and Dnr would have
        /// no priority at all. A lookup for it would then miss rather than fall back to FIFTH.
        /// </summary>
        public BaseViewModel(EnlargeThumbnailViewModel vm)
        {
            // The three tab arrays share a length of five and a default of no error, meaning empty
            // text, empty title and Collapsed. Code that indexes one array by tab position relies
            // on the other two having the same length.
            tabControlErrorTextList = new string[] { "", "", "", "", "" };
            tabControlErrorTitleList = new string[] { "", "", "", "", "" };
            // Collapsed rather than Hidden keeps the error elements from taking any layout space
            // until a slot is set visible.
            tabControlErrorVisibilityList = new Visibility[] { Visibility.Collapsed, Visibility.Collapsed, Visibility.Collapsed, Visibility.Collapsed, Visibility.Collapsed };

            //TabControl2CgiList
            TabControl2CgiList = new List<CgiReqT>()
            {
                CgiReqT.odaddr1,
                CgiReqT.odpath1,
                CgiReqT.odport1,
                CgiReqT.odusr1,
                CgiReqT.odpass1,
                CgiReqT.odaddr2,
                CgiReqT.odpath2,
                CgiReqT.odport2,
                CgiReqT.odusr2,
                CgiReqT.odpass2,
                CgiReqT.odaddr3,
                CgiReqT.odpath3,
                CgiReqT.odport3,
                CgiReqT.odusr3,
                CgiReqT.odpass3,
                CgiReqT.odaddr4,
                CgiReqT.odpath4,
                CgiReqT.odport4,
                CgiReqT.odusr4,
                CgiReqT.odpass4
            };

            // Starts empty and is only created here. The key list above is ordered as five entries
            // per group (addr, path, port, usr, pass) for suffixes 1 to 4, so group n occupies
            // indices 5(n-1) through 5n-1.
            m_SetToCameraCgiParamModelList = new List<CgiParamModel>();

            //Reset (IP) 画像モードリスト
            m_ImageAdjustDic = new Dictionary<CgiReqT, ImageAdjustPriorityT>()
                {
                    { CgiReqT.IMG_MODE, ImageAdjustPriorityT.FIRST },
                    { CgiReqT.Sd, ImageAdjustPriorityT.SECOND },
                    { CgiReqT.Agc, ImageAdjustPriorityT.THIRD },
                    { CgiReqT.Alc_elc, ImageAdjustPriorityT.THIRD },
                    { CgiReqT.Contrast_auto, ImageAdjustPriorityT.THIRD },
                    { CgiReqT.Shutter, ImageAdjustPriorityT.THIRD },
                    { CgiReqT.Whitebalance, ImageAdjustPriorityT.THIRD },
                    { CgiReqT.BLCMASK, ImageAdjustPriorityT.FOURTH },
                    { CgiReqT.MASKAREA_WB_16, ImageAdjustPriorityT.FOURTH },
                    { CgiReqT.Sd_level, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Blc, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Blc_level, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Hlc_level, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Brightness, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Slowshutter, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Alc_elc_speed, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Black_white, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Black_white_level, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.AI_Black_white_level, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Black_white_time, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Ir_led_sync, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Ir_led_intensity, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Rvol, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Bvol, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Wb_speed, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Auto_adjust, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Face_priority_level, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Motion_priority_level, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Contrast_level, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Dark_revise_level, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Highlight_revise_level, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Fog_revise, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Fog_revise_level, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Chroma, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Sharpness, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Pedestal, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Dnr, ImageAdjustPriorityT.FIFTH }
                }
                .Where(p => CgiParamMgr.IsCgiSupport(p.Key))
                .ToDictionary(key => key.Key, value => value.Value);

            // Keyed by string rather than CgiReqT and begins empty, so a new instance reports no
            // changes.
            m_ChangedDic = new Dictionary<string, string>();

            // Runs only after every field above is assigned, so InitViewParam and anything it
            // calls see non-null collections and the already-filtered priority map.
            InitViewParam(vm);
            // Passing null here means no update-info callback is wired for instances built through
            // this constructor.
            InitCommand(null);
        }

        /// <summary>
        /// Identical setup to the first constructor except that setUpdateInfo is forwarded to
        /// InitCommand. Its string and bool arguments are supplied by whatever command code
        /// InitCommand wires.
        /// </summary>
        public BaseViewModel(EnlargeThumbnailViewModel vm, Action<string, bool> setUpdateInfo)
        {
            // This body repeats the first constructor line for line, so any change to the arrays,
            // key list or priority table must be made in both places to keep instances consistent.
            tabControlErrorTextList = new string[] { "", "", "", "", "" };
            tabControlErrorTitleList = new string[] { "", "", "", "", "" };
            tabControlErrorVisibilityList = new Visibility[] { Visibility.Collapsed, Visibility.Collapsed, Visibility.Collapsed, Visibility.Collapsed, Visibility.Collapsed };

            //TabControl2CgiList
            TabControl2CgiList = new List<CgiReqT>()
            {
                CgiReqT.odaddr1,
                CgiReqT.odpath1,
                CgiReqT.odport1,
                CgiReqT.odusr1,
                CgiReqT.odpass1,
                CgiReqT.odaddr2,
                CgiReqT.odpath2,
                CgiReqT.odport2,
                CgiReqT.odusr2,
                CgiReqT.odpass2,
                CgiReqT.odaddr3,
                CgiReqT.odpath3,
                CgiReqT.odport3,
                CgiReqT.odusr3,
                CgiReqT.odpass3,
                CgiReqT.odaddr4,
                CgiReqT.odpath4,
                CgiReqT.odport4,
                CgiReqT.odusr4,
                CgiReqT.odpass4
            };

            // Same empty start as in the first constructor.
            m_SetToCameraCgiParamModelList = new List<CgiParamModel>();

            //Reset (IP) 画像モードリスト
            m_ImageAdjustDic = new Dictionary<CgiReqT, ImageAdjustPriorityT>()
                {
                    { CgiReqT.IMG_MODE, ImageAdjustPriorityT.FIRST },
                    { CgiReqT.Sd, ImageAdjustPriorityT.SECOND },
                    { CgiReqT.Agc, ImageAdjustPriorityT.THIRD },
                    { CgiReqT.Alc_elc, ImageAdjustPriorityT.THIRD },
                    { CgiReqT.Contrast_auto, ImageAdjustPriorityT.THIRD },
                    { CgiReqT.Shutter, ImageAdjustPriorityT.THIRD },
                    { CgiReqT.Whitebalance, ImageAdjustPriorityT.THIRD },
                    { CgiReqT.BLCMASK, ImageAdjustPriorityT.FOURTH },
                    { CgiReqT.MASKAREA_WB_16, ImageAdjustPriorityT.FOURTH },
                    { CgiReqT.Sd_level, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Blc, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Blc_level, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Hlc_level, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Brightness, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Slowshutter, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Alc_elc_speed, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Black_white, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Black_white_level, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.AI_Black_white_level, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Black_white_time, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Ir_led_sync, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Ir_led_intensity, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Rvol, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Bvol, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Wb_speed, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Auto_adjust, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Face_priority_level, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Motion_priority_level, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Contrast_level, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Dark_revise_level, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Highlight_revise_level, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Fog_revise, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Fog_revise_level, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Chroma, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Sharpness, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Pedestal, ImageAdjustPriorityT.FIFTH },
                    { CgiReqT.Dnr, ImageAdjustPriorityT.FIFTH }
                }
                .Where(p => CgiParamMgr.IsCgiSupport(p.Key))
                .ToDictionary(key => key.Key, value => value.Value);

            // Same empty start as in the first constructor.
            m_ChangedDic = new Dictionary<string, string>();

            // Same ordering rule as the first constructor: all fields are ready before view
            // parameters are initialised.
            InitViewParam(vm);
            // Unlike the first constructor, a caller-supplied callback reaches InitCommand here,
            // possibly null if the caller passes null.
            InitCommand(setUpdateInfo);
        }

        /// <summary>
        /// 画像モードが更新されているかどうかを判定する
        /// </summary>
        public virtual void IsAllModifyAction() { }

        /// <summary>
        /// By default only the button text is refreshed through ChangeSetBtnLanguage. An override
        /// that does not call the base loses that refresh unless it redraws the buttons itself.
        /// </summary>
        public virtual void InitLanguageByPage()
        {
            // ボタンのみの再描画
            ChangeSetBtnLanguage();
        }

        /// <summary>
        /// Does nothing by default. The optional argument lets callers invoke it with no parameter,
        /// and it is typed as object, so overrides must cast it themselves.
        /// </summary>
        public virtual void SetWindowRange(object obj = null) { }

        /// <summary>
        /// Does nothing by default, so a view model that does not override it ignores the alarm
        /// data passed to it.
        /// </summary>
        public virtual void ShowCameraAlarmLamp(CameraAlarmData alarmData) { }

    }
}

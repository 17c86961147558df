using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using System.Windows.Forms.Integration;

using Common = Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using MaterialDesignThemes.Wpf;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Newtonsoft.Json;
using Point = System.Windows.Point;
using Rectangle = System.Windows.Shapes.Rectangle;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel
{
    /// <summary>
    /// AI_VMDAreaPageのViewModelクラス
    /// </summary>
    public sealed partial class AI_VMDAreaPageViewModel : BaseViewModel
    {
        #region フィールド変数

        /// <summary>
        /// RESTJsonデータ
        /// </summary>
        private Dictionary<string, AI_VMDAreaJsonData> jsonObj = new Dictionary<string, AI_VMDAreaJsonData>();
        
        /// <summary>
        /// 保存位置
        /// </summary>
        private string savePos = string.Empty;
        
        /// <summary>
        /// 新しい位置
        /// </summary>
        private string newPos = string.Empty;
        
        /// <summary>
        /// AIタブの選択インデックス
        /// </summary>
        private int tabSelectedIndexAI = -1;
        
        /// <summary>
        /// 設定タブの選択インデックス
        /// </summary>
        private int tabSelectedIndexSet = -1;

        /// <summary>
        /// Depth Button DisplayFlag
        /// </summary>
        private bool displayFlag = true;

        /// <summary>
        /// Depth Button Event Flag
        /// </summary>
        private bool depthSettingOffButtonChecked = true;

        /// <summary>
        /// Depth Button Event Flag
        /// </summary>
        private bool depthMarkerOffButtonChecked = true;

        /// <summary>
        /// The ivmd3d object 1maximum
        /// </summary>
        private int ivmd3dObject1Maximum = 200;

        /// <summary>
        /// ivmd3d object 1 minimum
        /// </summary>
        private int ivmd3dObject1Minimum = 100;

        /// <summary>
        /// 一時モードのlist 1
        /// </summary>
        private Dictionary<int, string> tmpModeList1 = new Dictionary<int, string>();
        
        /// <summary>
        /// 一時モードのlist 2
        /// </summary>
        private Dictionary<int, string> tmpModeList2 = new Dictionary<int, string>();

        /// <summary>
        /// The delete graphics
        /// </summary>
        private Dictionary<int, List<DrawAreaT>> delGraphics = new Dictionary<int, List<DrawAreaT>>()
        {
            { 0, new List<DrawAreaT>() },
            { 1, new List<DrawAreaT>() }
        };

        /// <summary>
        /// 検知除外領域のコマンド
        /// </summary>
        private CgiReqT[] cgiReqList1 = new CgiReqT[] 
        { 
            CgiReqT.Det_fig1, CgiReqT.Det_fig2, CgiReqT.Det_fig3, CgiReqT.Det_fig4, 
            CgiReqT.Det_fig5, CgiReqT.Det_fig6, CgiReqT.Det_fig7, CgiReqT.Det_fig8,
            CgiReqT.Mask_fig1, CgiReqT.Mask_fig2, CgiReqT.Mask_fig3, CgiReqT.Mask_fig4, 
            CgiReqT.Mask_fig5, CgiReqT.Mask_fig6, CgiReqT.Mask_fig7, CgiReqT.Mask_fig8
        };

        /// <summary>
        /// ExtTimeScheMode_2の検知除外領域のコマンド
        /// </summary>
        private CgiReqT[] cgiReqList2 = new CgiReqT[]
        {
            CgiReqT.adam_cgi_Det_fig1, CgiReqT.adam_cgi_Det_fig2, CgiReqT.adam_cgi_Det_fig3, CgiReqT.adam_cgi_Det_fig4,
            CgiReqT.adam_cgi_Det_fig5, CgiReqT.adam_cgi_Det_fig6, CgiReqT.adam_cgi_Det_fig7, CgiReqT.adam_cgi_Det_fig8,
            CgiReqT.adam_cgi_Mask_fig1, CgiReqT.adam_cgi_Mask_fig2, CgiReqT.adam_cgi_Mask_fig3, CgiReqT.adam_cgi_Mask_fig4, 
            CgiReqT.adam_cgi_Mask_fig5, CgiReqT.adam_cgi_Mask_fig6, CgiReqT.adam_cgi_Mask_fig7, CgiReqT.adam_cgi_Mask_fig8
        };

        /// <summary>
        /// 方向・モードのコマンド
        /// </summary>
        private List<CgiReqT> cgiModeDirectionList = new List<CgiReqT>()
        {
            CgiReqT.Det_fig1_mode, CgiReqT.Det_fig2_mode, CgiReqT.Det_fig3_mode, CgiReqT.Det_fig4_mode,
            CgiReqT.Det_fig5_mode, CgiReqT.Det_fig6_mode, CgiReqT.Det_fig7_mode, CgiReqT.Det_fig8_mode,
            CgiReqT.adam_cgi_Det_fig1_mode, CgiReqT.adam_cgi_Det_fig2_mode, CgiReqT.adam_cgi_Det_fig3_mode, CgiReqT.adam_cgi_Det_fig4_mode,
            CgiReqT.adam_cgi_Det_fig5_mode, CgiReqT.adam_cgi_Det_fig6_mode, CgiReqT.adam_cgi_Det_fig7_mode, CgiReqT.adam_cgi_Det_fig8_mode,
            CgiReqT.Det_fig1_direction, CgiReqT.Det_fig2_direction, CgiReqT.Det_fig3_direction, CgiReqT.Det_fig4_direction,
            CgiReqT.Det_fig5_direction, CgiReqT.Det_fig6_direction, CgiReqT.Det_fig7_direction, CgiReqT.Det_fig8_direction,
            CgiReqT.adam_cgi_Det_fig1_direction, CgiReqT.adam_cgi_Det_fig2_direction, CgiReqT.adam_cgi_Det_fig3_direction, CgiReqT.adam_cgi_Det_fig4_direction,
            CgiReqT.adam_cgi_Det_fig5_direction, CgiReqT.adam_cgi_Det_fig6_direction, CgiReqT.adam_cgi_Det_fig7_direction, CgiReqT.adam_cgi_Det_fig8_direction
        };

        /// <summary>
        /// 対象・感度・人・車・自転車のコマンドリスト
        /// </summary>
        private Dictionary<ExtTimeScheModeT, Dictionary<TabItemT, List<CgiReqT>>> cgiReqCheckDic = new Dictionary<ExtTimeScheModeT, Dictionary<TabItemT, List<CgiReqT>>>()
        {
            {
                ExtTimeScheModeT.ExtTimeScheMode_1,
                new Dictionary<TabItemT, List<CgiReqT>>()
                {
                    { 
                        TabItemT.TabIndex1, new List<CgiReqT>()
                        {
                            CgiReqT.Det_fig1_human, CgiReqT.Det_fig1_car, CgiReqT.Det_fig1_bike, 
                            CgiReqT.Det_fig1_mode, CgiReqT.Det_fig1_direction
                        }
                    },
                    { 
                        TabItemT.TabIndex2, new List<CgiReqT>()
                        {
                            CgiReqT.Det_fig2_human, CgiReqT.Det_fig2_car, CgiReqT.Det_fig2_bike, 
                            CgiReqT.Det_fig2_mode, CgiReqT.Det_fig2_direction
                        }
                    },
                    {
                        TabItemT.TabIndex3, new List<CgiReqT>()
                        {
                            CgiReqT.Det_fig3_human, CgiReqT.Det_fig3_car, CgiReqT.Det_fig3_bike, 
                            CgiReqT.Det_fig3_mode, CgiReqT.Det_fig3_direction
                        }
                    },
                    { 
                        TabItemT.TabIndex4, new List<CgiReqT>()
                        {
                            CgiReqT.Det_fig4_human, CgiReqT.Det_fig4_car, CgiReqT.Det_fig4_bike, 
                            CgiReqT.Det_fig4_mode, CgiReqT.Det_fig4_direction
                        }
                    },
                    {
                        TabItemT.TabIndex5, new List<CgiReqT>()
                        {
                            CgiReqT.Det_fig5_human, CgiReqT.Det_fig5_car, CgiReqT.Det_fig5_bike, 
                            CgiReqT.Det_fig5_mode, CgiReqT.Det_fig5_direction
                        }
                    },
                    { 
                        TabItemT.TabIndex6, new List<CgiReqT>()
                        {
                            CgiReqT.Det_fig6_human, CgiReqT.Det_fig6_car, CgiReqT.Det_fig6_bike, 
                            CgiReqT.Det_fig6_mode, CgiReqT.Det_fig6_direction
                        }
                    },
                    {
                        TabItemT.TabIndex7, new List<CgiReqT>()
                        {
                            CgiReqT.Det_fig7_human, CgiReqT.Det_fig7_car, CgiReqT.Det_fig7_bike, 
                            CgiReqT.Det_fig7_mode, CgiReqT.Det_fig7_direction
                        }
                    },
                    { 
                        TabItemT.TabIndex8, new List<CgiReqT>()
                        {
                            CgiReqT.Det_fig8_human, CgiReqT.Det_fig8_car, CgiReqT.Det_fig8_bike, 
                            CgiReqT.Det_fig8_mode, CgiReqT.Det_fig8_direction
                        }
                    }
                }
            },
            {
                ExtTimeScheModeT.ExtTimeScheMode_2,
                new Dictionary<TabItemT, List<CgiReqT>>()
                {
                    { 
                        TabItemT.TabIndex1, new List<CgiReqT>()
                        {
                            CgiReqT.adam_cgi_Det_fig1_human, CgiReqT.adam_cgi_Det_fig1_car, CgiReqT.adam_cgi_Det_fig1_bike, 
                            CgiReqT.adam_cgi_Det_fig1_mode, CgiReqT.adam_cgi_Det_fig1_direction
                        }
                    },
                    { 
                        TabItemT.TabIndex2, new List<CgiReqT>()
                        {
                            CgiReqT.adam_cgi_Det_fig2_human, CgiReqT.adam_cgi_Det_fig2_car, CgiReqT.adam_cgi_Det_fig2_bike, 
                            CgiReqT.adam_cgi_Det_fig2_mode, CgiReqT.adam_cgi_Det_fig2_direction
                        }
                    },
                    {
                        TabItemT.TabIndex3, new List<CgiReqT>()
                        {
                            CgiReqT.adam_cgi_Det_fig3_human, CgiReqT.adam_cgi_Det_fig3_car, CgiReqT.adam_cgi_Det_fig3_bike, 
                            CgiReqT.adam_cgi_Det_fig3_mode, CgiReqT.adam_cgi_Det_fig3_direction
                        }
                    },
                    { 
                        TabItemT.TabIndex4, new List<CgiReqT>()
                        {
                            CgiReqT.adam_cgi_Det_fig4_human, CgiReqT.adam_cgi_Det_fig4_car, CgiReqT.adam_cgi_Det_fig4_bike, 
                            CgiReqT.adam_cgi_Det_fig4_mode, CgiReqT.adam_cgi_Det_fig4_direction
                        }
                    },
                    {
                        TabItemT.TabIndex5, new List<CgiReqT>()
                        {
                            CgiReqT.adam_cgi_Det_fig5_human, CgiReqT.adam_cgi_Det_fig5_car, CgiReqT.adam_cgi_Det_fig5_bike, 
                            CgiReqT.adam_cgi_Det_fig5_mode, CgiReqT.adam_cgi_Det_fig5_direction
                        }
                    },
                    { 
                        TabItemT.TabIndex6, new List<CgiReqT>()
                        {
                            CgiReqT.adam_cgi_Det_fig6_human, CgiReqT.adam_cgi_Det_fig6_car, CgiReqT.adam_cgi_Det_fig6_bike, 
                            CgiReqT.adam_cgi_Det_fig6_mode, CgiReqT.adam_cgi_Det_fig6_direction
                        }
                    },
                    {
                        TabItemT.TabIndex7, new List<CgiReqT>()
                        {
                            CgiReqT.adam_cgi_Det_fig7_human, CgiReqT.adam_cgi_Det_fig7_car, CgiReqT.adam_cgi_Det_fig7_bike, 
                            CgiReqT.adam_cgi_Det_fig7_mode, CgiReqT.adam_cgi_Det_fig7_direction
                        }
                    },
                    { 
                        TabItemT.TabIndex8, new List<CgiReqT>()
                        {
                            CgiReqT.adam_cgi_Det_fig8_human, CgiReqT.adam_cgi_Det_fig8_car, CgiReqT.adam_cgi_Det_fig8_bike, 
                            CgiReqT.adam_cgi_Det_fig8_mode, CgiReqT.adam_cgi_Det_fig8_direction
                        }
                    }
                }
            }
        };

        /// <summary>
        /// The draw point cgi list
        /// </summary>
        private List<CgiReqT> DrawPointCgiList = new List<CgiReqT>()
        {
            CgiReqT.ivmd3d_area1_ulx_v, CgiReqT.ivmd3d_area1_uly_v, CgiReqT.ivmd3d_area1_brx_v, CgiReqT.ivmd3d_area1_bry_v, 
            CgiReqT.ivmd3d_area2_ulx_v, CgiReqT.ivmd3d_area2_uly_v, CgiReqT.ivmd3d_area2_brx_v, CgiReqT.ivmd3d_area2_bry_v
        };

        /// <summary>
        /// The clear cgi list 1
        /// </summary>
        private List<CgiReqT> ClearCgiList1 = new List<CgiReqT>()
        {
            CgiReqT.Det_fig1, CgiReqT.Det_fig2, CgiReqT.Det_fig3, CgiReqT.Det_fig4, CgiReqT.Det_fig5, CgiReqT.Det_fig6, CgiReqT.Det_fig7, CgiReqT.Det_fig8,
            CgiReqT.Mask_fig1, CgiReqT.Mask_fig2, CgiReqT.Mask_fig3, CgiReqT.Mask_fig4, CgiReqT.Mask_fig5, CgiReqT.Mask_fig6, CgiReqT.Mask_fig7, CgiReqT.Mask_fig8
        };

        /// <summary>
        /// The clear cgi list 2
        /// </summary>
        private List<CgiReqT> ClearCgiList2 = new List<CgiReqT>()
        {
            CgiReqT.adam_cgi_Det_fig1, CgiReqT.adam_cgi_Det_fig2, CgiReqT.adam_cgi_Det_fig3, CgiReqT.adam_cgi_Det_fig4, 
            CgiReqT.adam_cgi_Det_fig5, CgiReqT.adam_cgi_Det_fig6, CgiReqT.adam_cgi_Det_fig7, CgiReqT.adam_cgi_Det_fig8,
            CgiReqT.adam_cgi_Mask_fig1, CgiReqT.adam_cgi_Mask_fig2, CgiReqT.adam_cgi_Mask_fig3, CgiReqT.adam_cgi_Mask_fig4, 
            CgiReqT.adam_cgi_Mask_fig5, CgiReqT.adam_cgi_Mask_fig6, CgiReqT.adam_cgi_Mask_fig7, CgiReqT.adam_cgi_Mask_fig8
        };
        
        /// <summary>
        /// The mask fig dic
        /// </summary>
        private Dictionary<int, CgiReqT[]> MaskFigDic = new Dictionary<int, CgiReqT[]>()
        {
            { 
                0, new CgiReqT[] 
                { 
                    CgiReqT.Mask_fig1, CgiReqT.Mask_fig2, CgiReqT.Mask_fig3, CgiReqT.Mask_fig4, 
                    CgiReqT.Mask_fig5, CgiReqT.Mask_fig6, CgiReqT.Mask_fig7, CgiReqT.Mask_fig8
                }
            },
            { 
                1, new CgiReqT[] 
                { 
                    CgiReqT.adam_cgi_Mask_fig1, CgiReqT.adam_cgi_Mask_fig2, CgiReqT.adam_cgi_Mask_fig3, CgiReqT.adam_cgi_Mask_fig4, 
                    CgiReqT.adam_cgi_Mask_fig5, CgiReqT.adam_cgi_Mask_fig6, CgiReqT.adam_cgi_Mask_fig7, CgiReqT.adam_cgi_Mask_fig8
                }
            },
        };

        /// <summary>
        /// Drawingのコマンド
        /// </summary>
        private Dictionary<DrawAreaT, CgiReqT[]> GraphicsCgi = new Dictionary<DrawAreaT, CgiReqT[]>()
        {
            { 
                DrawAreaT.AreaId1, 
                new CgiReqT[] 
                { 
                    CgiReqT.Det_fig1, CgiReqT.adam_cgi_Det_fig1,
                } 
            },
            {
                DrawAreaT.AreaId2,
                new CgiReqT[] 
                { 
                    CgiReqT.Det_fig2, CgiReqT.adam_cgi_Det_fig2, 
                } 
            },
            {
                DrawAreaT.AreaId3, 
                new CgiReqT[]
                { 
                    CgiReqT.Det_fig3, CgiReqT.adam_cgi_Det_fig3, 
                } 
            },
            {
                DrawAreaT.AreaId4, 
                new CgiReqT[] 
                { 
                    CgiReqT.Det_fig4, CgiReqT.adam_cgi_Det_fig4, 
                } 
            },
            {
                DrawAreaT.AreaId5, 
                new CgiReqT[] 
                { 
                    CgiReqT.Det_fig5, CgiReqT.adam_cgi_Det_fig5, 
                } 
            },
            {
                DrawAreaT.AreaId6, 
                new CgiReqT[] 
                { 
                    CgiReqT.Det_fig6, CgiReqT.adam_cgi_Det_fig6, 
                } 
            },
            {
                DrawAreaT.AreaId7, 
                new CgiReqT[] 
                { 
                    CgiReqT.Det_fig7, CgiReqT.adam_cgi_Det_fig7
                } 
            },
            {
                DrawAreaT.AreaId8, 
                new CgiReqT[] 
                { 
                    CgiReqT.Det_fig8, CgiReqT.adam_cgi_Det_fig8
                } 
            },
            {
                DrawAreaT.AreaId9, 
                new CgiReqT[] 
                { 
                    CgiReqT.Mask_fig1, CgiReqT.adam_cgi_Mask_fig1, 
                } 
            },
            {
                DrawAreaT.AreaId10, 
                new CgiReqT[] 
                { 
                    CgiReqT.Mask_fig2, CgiReqT.adam_cgi_Mask_fig2, 
                } 
            },
            {
                DrawAreaT.AreaId11, 
                new CgiReqT[] 
                { 
                    CgiReqT.Mask_fig3, CgiReqT.adam_cgi_Mask_fig3, 
                } 
            },
            {
                DrawAreaT.AreaId12, 
                new CgiReqT[] 
                { 
                    CgiReqT.Mask_fig4, CgiReqT.adam_cgi_Mask_fig4, 
                } 
            },
            {
                DrawAreaT.AreaId13, 
                new CgiReqT[] 
                { 
                    CgiReqT.Mask_fig5, CgiReqT.adam_cgi_Mask_fig5, 
                } 
            },
            {
                DrawAreaT.AreaId14, 
                new CgiReqT[] 
                { 
                    CgiReqT.Mask_fig6, CgiReqT.adam_cgi_Mask_fig6, 
                } 
            },
            {
                DrawAreaT.AreaId15, 
                new CgiReqT[] 
                { 
                    CgiReqT.Mask_fig7, CgiReqT.adam_cgi_Mask_fig7, 
                } 
            },
            {
                DrawAreaT.AreaId16, 
                new CgiReqT[] 
                { 
                    CgiReqT.Mask_fig8, CgiReqT.adam_cgi_Mask_fig8, 
                } 
            }
        };

        /// <summary>
        /// 対象・感度の辞書
        /// </summary>
        private Dictionary<int, Dictionary<DrawAreaT, CgiReqT[]>> DicHCB = new Dictionary<int, Dictionary<DrawAreaT, CgiReqT[]>>()
        {
            // ExtTimeScheMode_1
            { 0, new Dictionary<DrawAreaT, CgiReqT[]>()
                {
                    {
                        DrawAreaT.AreaId1,
                        new CgiReqT[] 
                        {
                            CgiReqT.Det_fig1_human, CgiReqT.Det_fig1_car, CgiReqT.Det_fig1_bike, CgiReqT.Det_fig1, CgiReqT.Det_fig1_mode, CgiReqT.Det_fig1_direction
                        }
                    },
                    {
                        DrawAreaT.AreaId2,
                        new CgiReqT[] 
                        {
                            CgiReqT.Det_fig2_human, CgiReqT.Det_fig2_car, CgiReqT.Det_fig2_bike, CgiReqT.Det_fig2, CgiReqT.Det_fig2_mode, CgiReqT.Det_fig2_direction
                        }
                    },
                    {
                        DrawAreaT.AreaId3, 
                        new CgiReqT[]
                        { 
                            CgiReqT.Det_fig3_human, CgiReqT.Det_fig3_car, CgiReqT.Det_fig3_bike, CgiReqT.Det_fig3, CgiReqT.Det_fig3_mode, CgiReqT.Det_fig3_direction
                        }
                    },
                    {
                        DrawAreaT.AreaId4, 
                        new CgiReqT[] 
                        {
                            CgiReqT.Det_fig4_human, CgiReqT.Det_fig4_car, CgiReqT.Det_fig4_bike, CgiReqT.Det_fig4, CgiReqT.Det_fig4_mode, CgiReqT.Det_fig4_direction
                        }
                    },
                    {
                        DrawAreaT.AreaId5, 
                        new CgiReqT[] 
                        {
                            CgiReqT.Det_fig5_human, CgiReqT.Det_fig5_car, CgiReqT.Det_fig5_bike, CgiReqT.Det_fig5, CgiReqT.Det_fig5_mode, CgiReqT.Det_fig5_direction
                        }
                    },
                    {
                        DrawAreaT.AreaId6, 
                        new CgiReqT[] 
                        {
                            CgiReqT.Det_fig6_human, CgiReqT.Det_fig6_car, CgiReqT.Det_fig6_bike, CgiReqT.Det_fig6, CgiReqT.Det_fig6_mode, CgiReqT.Det_fig6_direction
                        }
                    },
                    {
                        DrawAreaT.AreaId7, 
                        new CgiReqT[] 
                        {
                            CgiReqT.Det_fig7_human, CgiReqT.Det_fig7_car, CgiReqT.Det_fig7_bike, CgiReqT.Det_fig7, CgiReqT.Det_fig7_mode, CgiReqT.Det_fig7_direction
                        }
                    },
                    {
                        DrawAreaT.AreaId8, 
                        new CgiReqT[] 
                        {
                            CgiReqT.Det_fig8_human, CgiReqT.Det_fig8_car, CgiReqT.Det_fig8_bike, CgiReqT.Det_fig8, CgiReqT.Det_fig8_mode, CgiReqT.Det_fig8_direction
                        }
                    }
                }
            },
            // ExtTimeScheMode_2
            { 1, new Dictionary<DrawAreaT, CgiReqT[]>()
                {
                    {
                        DrawAreaT.AreaId1,
                        new CgiReqT[]
                        {
                            CgiReqT.adam_cgi_Det_fig1_human, CgiReqT.adam_cgi_Det_fig1_car, CgiReqT.adam_cgi_Det_fig1_bike, CgiReqT.adam_cgi_Det_fig1, CgiReqT.adam_cgi_Det_fig1_mode, CgiReqT.adam_cgi_Det_fig1_direction
                        }
                    },
                    {
                        DrawAreaT.AreaId2,
                        new CgiReqT[] 
                        {
                            CgiReqT.adam_cgi_Det_fig2_human, CgiReqT.adam_cgi_Det_fig2_car, CgiReqT.adam_cgi_Det_fig2_bike, CgiReqT.adam_cgi_Det_fig2, CgiReqT.adam_cgi_Det_fig2_mode, CgiReqT.adam_cgi_Det_fig2_direction
                        }
                    },
                    {
                        DrawAreaT.AreaId3, 
                        new CgiReqT[]
                        {
                            CgiReqT.adam_cgi_Det_fig3_human, CgiReqT.adam_cgi_Det_fig3_car, CgiReqT.adam_cgi_Det_fig3_bike, CgiReqT.adam_cgi_Det_fig3, CgiReqT.adam_cgi_Det_fig3_mode, CgiReqT.adam_cgi_Det_fig3_direction
                        }
                    },
                    {
                        DrawAreaT.AreaId4, 
                        new CgiReqT[] 
                        {
                            CgiReqT.adam_cgi_Det_fig4_human, CgiReqT.adam_cgi_Det_fig4_car, CgiReqT.adam_cgi_Det_fig4_bike, CgiReqT.adam_cgi_Det_fig4, CgiReqT.adam_cgi_Det_fig4_mode, CgiReqT.adam_cgi_Det_fig4_direction
                        }
                    },
                    {
                        DrawAreaT.AreaId5, 
                        new CgiReqT[] 
                        {
                            CgiReqT.adam_cgi_Det_fig5_human, CgiReqT.adam_cgi_Det_fig5_car, CgiReqT.adam_cgi_Det_fig5_bike, CgiReqT.adam_cgi_Det_fig5, CgiReqT.adam_cgi_Det_fig5_mode, CgiReqT.adam_cgi_Det_fig5_direction
                        }
                    },
                    {
                        DrawAreaT.AreaId6, 
                        new CgiReqT[] 
                        {
                            CgiReqT.adam_cgi_Det_fig6_human, CgiReqT.adam_cgi_Det_fig6_car, CgiReqT.adam_cgi_Det_fig6_bike, CgiReqT.adam_cgi_Det_fig6, CgiReqT.adam_cgi_Det_fig6_mode, CgiReqT.adam_cgi_Det_fig6_direction
                        }
                    },
                    {
                        DrawAreaT.AreaId7,
                        new CgiReqT[]
                        {
                            CgiReqT.adam_cgi_Det_fig7_human, CgiReqT.adam_cgi_Det_fig7_car, CgiReqT.adam_cgi_Det_fig7_bike, CgiReqT.adam_cgi_Det_fig7, CgiReqT.adam_cgi_Det_fig7_mode, CgiReqT.adam_cgi_Det_fig7_direction
                        }
                    },
                    {
                        DrawAreaT.AreaId8,
                        new CgiReqT[] 
                        {
                            CgiReqT.adam_cgi_Det_fig8_human, CgiReqT.adam_cgi_Det_fig8_car, CgiReqT.adam_cgi_Det_fig8_bike, CgiReqT.adam_cgi_Det_fig8, CgiReqT.adam_cgi_Det_fig8_mode, CgiReqT.adam_cgi_Det_fig8_direction
                        }
                    }
                }
            }
        };

        #endregion フィールド変数

        #region コンストラクタ

        /// <summary>
        /// Initializes a new instance of the <see cref="AI_VMDAreaPageViewModel"/> class.
        /// </summary>
        /// <param name="enlargeThumbnailViewModel">The enlarge thumbnail view model.</param>
        /// <param name="setUpdateInfo">The set update information.</param>
        public AI_VMDAreaPageViewModel(EnlargeThumbnailViewModel enlargeThumbnailViewModel, Action<string, bool> setUpdateInfo)
            : base(enlargeThumbnailViewModel, setUpdateInfo)
        {
        }
        #endregion
    }
}

/*
 * Holds static tables that tie each drawing area of a 360-degree view to its CGI request
 * identifiers, keyed by a tab index of 0 or 1, and offers lookups over them. GraphicsCgi pairs
 * AreaId1 to AreaId16 with two requests each: the plain one at position 0 and the adam_cgi_ one at
 * position 1. AiVMDTree360Degree holds five CgiParmData entries for each of AreaId1 to AreaId8
 * under each index. The parameter methods read and write the Value of entries found by a linear
 * search of that tree. The list builders walk the tree to collect request identifiers or, through
 * CgiParamMgr, parameter models. TableInfo keeps one TableData per index and area, and all state
 * is static and shared, so callers see the same instances.
 */
using System.Collections.Generic;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Data
{
    /// <summary>
    /// The two dictionaries above are built once, before the type is first used. In GraphicsCgi,
    /// AreaId1 to AreaId8 map to the Det_fig1 to Det_fig8 360-degree requests and AreaId9 to
    /// AreaId16 map to Mask_fig1 to Mask_fig8. In AiVMDTree360Degree each five-entry array runs
    /// human, car, figure, mode, line, and key 1 mirrors key 0 with the adam_cgi_ requests. The
    /// figure request in the middle of each array also appears in GraphicsCgi, which is what
    /// IsLineCgi and the filter in GetCgiList test for.
    /// </summary>
    public class ExpandViewModelData
    {
        /// <summary>
        /// The graphics.
        /// </summary>
        private static readonly Dictionary<DrawAreaT, CgiReqT[]> GraphicsCgi = new Dictionary<DrawAreaT, CgiReqT[]>
        {
            {
                DrawAreaT.AreaId1,
                new[] { CgiReqT.Det_fig1_360Degree, CgiReqT.adam_cgi_Det_fig1_360Degree }
            },
            {
                DrawAreaT.AreaId2,
                new[] { CgiReqT.Det_fig2_360Degree, CgiReqT.adam_cgi_Det_fig2_360Degree }
            },
            {
                DrawAreaT.AreaId3,
                new[] { CgiReqT.Det_fig3_360Degree, CgiReqT.adam_cgi_Det_fig3_360Degree }
            },
            {
                DrawAreaT.AreaId4,
                new[] { CgiReqT.Det_fig4_360Degree, CgiReqT.adam_cgi_Det_fig4_360Degree }
            },
            {
                DrawAreaT.AreaId5,
                new[] { CgiReqT.Det_fig5_360Degree, CgiReqT.adam_cgi_Det_fig5_360Degree }
            },
            {
                DrawAreaT.AreaId6,
                new[] { CgiReqT.Det_fig6_360Degree, CgiReqT.adam_cgi_Det_fig6_360Degree }
            },
            {
                DrawAreaT.AreaId7,
                new[] { CgiReqT.Det_fig7_360Degree, CgiReqT.adam_cgi_Det_fig7_360Degree }
            },
            {
                DrawAreaT.AreaId8,
                new[] { CgiReqT.Det_fig8_360Degree, CgiReqT.adam_cgi_Det_fig8_360Degree }
            },
            {
                DrawAreaT.AreaId9,
                new[] { CgiReqT.Mask_fig1, CgiReqT.adam_cgi_Mask_fig1 }
            },
            {
                DrawAreaT.AreaId10,
                new[] { CgiReqT.Mask_fig2, CgiReqT.adam_cgi_Mask_fig2 }
            },
            {
                DrawAreaT.AreaId11,
                new[] { CgiReqT.Mask_fig3, CgiReqT.adam_cgi_Mask_fig3 }
            },
            {
                DrawAreaT.AreaId12,
                new[] { CgiReqT.Mask_fig4, CgiReqT.adam_cgi_Mask_fig4 }
            },
            {
                DrawAreaT.AreaId13,
                new[] { CgiReqT.Mask_fig5, CgiReqT.adam_cgi_Mask_fig5 }
            },
            {
                DrawAreaT.AreaId14,
                new[] { CgiReqT.Mask_fig6, CgiReqT.adam_cgi_Mask_fig6 }
            },
            {
                DrawAreaT.AreaId15,
                new[] { CgiReqT.Mask_fig7, CgiReqT.adam_cgi_Mask_fig7 }
            },
            {
                DrawAreaT.AreaId16,
                new[] { CgiReqT.Mask_fig8, CgiReqT.adam_cgi_Mask_fig8 }
            }
        };
        /// <summary>
        /// The ai vmd tree 360 degree.
        /// </summary>
        public static Dictionary<int, Dictionary<DrawAreaT, CgiParmData[]>> AiVMDTree360Degree = new Dictionary<int, Dictionary<DrawAreaT, CgiParmData[]>>
        {
            {
                0,
                new Dictionary<DrawAreaT, CgiParmData[]>
                {
                    {
                        DrawAreaT.AreaId1,
                        new[]
                        {
                            new CgiParmData(CgiReqT.Det_fig1_human_360Degree),
                            new CgiParmData(CgiReqT.Det_fig1_car_360Degree),
                            new CgiParmData(CgiReqT.Det_fig1_360Degree),
                            new CgiParmData(CgiReqT.Det_fig1_mode_360Degree),
                            new CgiParmData(CgiReqT.Det_fig1_line_360Degree)
                        }
                    },
                    {
                        DrawAreaT.AreaId2,
                        new[]
                        {
                            new CgiParmData(CgiReqT.Det_fig2_human_360Degree),
                            new CgiParmData(CgiReqT.Det_fig2_car_360Degree),
                            new CgiParmData(CgiReqT.Det_fig2_360Degree),
                            new CgiParmData(CgiReqT.Det_fig2_mode_360Degree),
                            new CgiParmData(CgiReqT.Det_fig2_line_360Degree)
                        }
                    },
                    {
                        DrawAreaT.AreaId3,
                        new[]
                        {
                            new CgiParmData(CgiReqT.Det_fig3_human_360Degree),
                            new CgiParmData(CgiReqT.Det_fig3_car_360Degree),
                            new CgiParmData(CgiReqT.Det_fig3_360Degree),
                            new CgiParmData(CgiReqT.Det_fig3_mode_360Degree),
                            new CgiParmData(CgiReqT.Det_fig3_line_360Degree)
                        }
                    },
                    {
                        DrawAreaT.AreaId4,
                        new[]
                        {
                            new CgiParmData(CgiReqT.Det_fig4_human_360Degree),
                            new CgiParmData(CgiReqT.Det_fig4_car_360Degree),
                            new CgiParmData(CgiReqT.Det_fig4_360Degree),
                            new CgiParmData(CgiReqT.Det_fig4_mode_360Degree),
                            new CgiParmData(CgiReqT.Det_fig4_line_360Degree)
                        }
                    },
                    {
                        DrawAreaT.AreaId5,
                        new[]
                        {
                            new CgiParmData(CgiReqT.Det_fig5_human_360Degree),
                            new CgiParmData(CgiReqT.Det_fig5_car_360Degree),
                            new CgiParmData(CgiReqT.Det_fig5_360Degree),
                            new CgiParmData(CgiReqT.Det_fig5_mode_360Degree),
                            new CgiParmData(CgiReqT.Det_fig5_line_360Degree)
                        }
                    },
                    {
                        DrawAreaT.AreaId6,
                        new[]
                        {
                            new CgiParmData(CgiReqT.Det_fig6_human_360Degree),
                            new CgiParmData(CgiReqT.Det_fig6_car_360Degree),
                            new CgiParmData(CgiReqT.Det_fig6_360Degree),
                            new CgiParmData(CgiReqT.Det_fig6_mode_360Degree),
                            new CgiParmData(CgiReqT.Det_fig6_line_360Degree)
                        }
                    },
                    {
                        DrawAreaT.AreaId7,
                        new[]
                        {
                            new CgiParmData(CgiReqT.Det_fig7_human_360Degree),
                            new CgiParmData(CgiReqT.Det_fig7_car_360Degree),
                            new CgiParmData(CgiReqT.Det_fig7_360Degree),
                            new CgiParmData(CgiReqT.Det_fig7_mode_360Degree),
                            new CgiParmData(CgiReqT.Det_fig7_line_360Degree)
                        }
                    },
                    {
                        DrawAreaT.AreaId8,
                        new[]
                        {
                            new CgiParmData(CgiReqT.Det_fig8_human_360Degree),
                            new CgiParmData(CgiReqT.Det_fig8_car_360Degree),
                            new CgiParmData(CgiReqT.Det_fig8_360Degree),
                            new CgiParmData(CgiReqT.Det_fig8_mode_360Degree),
                            new CgiParmData(CgiReqT.Det_fig8_line_360Degree)
                        }
                    }
                }
            },
            {
                1,
                new Dictionary<DrawAreaT, CgiParmData[]>
                {
                    {
                        DrawAreaT.AreaId1,
                        new[]
                        {
                            new CgiParmData(CgiReqT.adam_cgi_Det_fig1_human_360Degree),
                            new CgiParmData(CgiReqT.adam_cgi_Det_fig1_car_360Degree),
                            new CgiParmData(CgiReqT.adam_cgi_Det_fig1_360Degree),
                            new CgiParmData(CgiReqT.adam_cgi_Det_fig1_mode_360Degree),
                            new CgiParmData(CgiReqT.adam_cgi_Det_fig1_line_360Degree)
                        }
                    },
                    {
                        DrawAreaT.AreaId2,
                        new[]
                        {
                            new CgiParmData(CgiReqT.adam_cgi_Det_fig2_human_360Degree),
                            new CgiParmData(CgiReqT.adam_cgi_Det_fig2_car_360Degree),
                            new CgiParmData(CgiReqT.adam_cgi_Det_fig2_360Degree),
                            new CgiParmData(CgiReqT.adam_cgi_Det_fig2_mode_360Degree),
                            new CgiParmData(CgiReqT.adam_cgi_Det_fig2_line_360Degree)
                        }
                    },
                    {
                        DrawAreaT.AreaId3,
                        new[]
                        {
                            new CgiParmData(CgiReqT.adam_cgi_Det_fig3_human_360Degree),
                            new CgiParmData(CgiReqT.adam_cgi_Det_fig3_car_360Degree),
                            new CgiParmData(CgiReqT.adam_cgi_Det_fig3_360Degree),
                            new CgiParmData(CgiReqT.adam_cgi_Det_fig3_mode_360Degree),
                            new CgiParmData(CgiReqT.adam_cgi_Det_fig3_line_360Degree)
                        }
                    },
                    {
                        DrawAreaT.AreaId4,
                        new[]
                        {
                            new CgiParmData(CgiReqT.adam_cgi_Det_fig4_human_360Degree),
                            new CgiParmData(CgiReqT.adam_cgi_Det_fig4_car_360Degree),
                            new CgiParmData(CgiReqT.adam_cgi_Det_fig4_360Degree),
                            new CgiParmData(CgiReqT.adam_cgi_Det_fig4_mode_360Degree),
                            new CgiParmData(CgiReqT.adam_cgi_Det_fig4_line_360Degree)
                        }
                    },
                    {
                        DrawAreaT.AreaId5,
                        new[]
                        {
                            new CgiParmData(CgiReqT.adam_cgi_Det_fig5_human_360Degree),
                            new CgiParmData(CgiReqT.adam_cgi_Det_fig5_car_360Degree),
                            new CgiParmData(CgiReqT.adam_cgi_Det_fig5_360Degree),
                            new CgiParmData(CgiReqT.adam_cgi_Det_fig5_mode_360Degree),
                            new CgiParmData(CgiReqT.adam_cgi_Det_fig5_line_360Degree)
                        }
                    },
                    {
                        DrawAreaT.AreaId6,
                        new[]
                        {
                            new CgiParmData(CgiReqT.adam_cgi_Det_fig6_human_360Degree),
                            new CgiParmData(CgiReqT.adam_cgi_Det_fig6_car_360Degree),
                            new CgiParmData(CgiReqT.adam_cgi_Det_fig6_360Degree),
                            new CgiParmData(CgiReqT.adam_cgi_Det_fig6_mode_360Degree),
                            new CgiParmData(CgiReqT.adam_cgi_Det_fig6_line_360Degree)
                        }
                    },
                    {
                        DrawAreaT.AreaId7,
                        new[]
                        {
                            new CgiParmData(CgiReqT.adam_cgi_Det_fig7_human_360Degree),
                            new CgiParmData(CgiReqT.adam_cgi_Det_fig7_car_360Degree),
                            new CgiParmData(CgiReqT.adam_cgi_Det_fig7_360Degree),
                            new CgiParmData(CgiReqT.adam_cgi_Det_fig7_mode_360Degree),
                            new CgiParmData(CgiReqT.adam_cgi_Det_fig7_line_360Degree)
                        }
                    },
                    {
                        DrawAreaT.AreaId8,
                        new[]
                        {
                            new CgiParmData(CgiReqT.adam_cgi_Det_fig8_human_360Degree),
                            new CgiParmData(CgiReqT.adam_cgi_Det_fig8_car_360Degree),
                            new CgiParmData(CgiReqT.adam_cgi_Det_fig8_360Degree),
                            new CgiParmData(CgiReqT.adam_cgi_Det_fig8_mode_360Degree),
                            new CgiParmData(CgiReqT.adam_cgi_Det_fig8_line_360Degree)
                        }
                    }
                }
            }
        };

        /// <summary>
        /// One TableData per area for AreaId1 to AreaId8 under keys 0 and 1, sixteen in all, each
        /// starting as a new default instance. GetTableListInfo hands out this same dictionary, and
        /// SetTableListInfo swaps single entries in it.
        /// </summary>
        private static Dictionary<int, Dictionary<DrawAreaT, TableData>> TableInfo = new Dictionary<int, Dictionary<DrawAreaT, TableData>>
        {
            { 0, new Dictionary<DrawAreaT, TableData>
            {
                { DrawAreaT.AreaId1, new TableData() },
                { DrawAreaT.AreaId2, new TableData() },
                { DrawAreaT.AreaId3, new TableData() },
                { DrawAreaT.AreaId4, new TableData() },
                { DrawAreaT.AreaId5, new TableData() },
                { DrawAreaT.AreaId6, new TableData() },
                { DrawAreaT.AreaId7, new TableData() },
                { DrawAreaT.AreaId8, new TableData() }                
            } },
            { 1, new Dictionary<DrawAreaT, TableData>
            {
                { DrawAreaT.AreaId1, new TableData() },
                { DrawAreaT.AreaId2, new TableData() },
                { DrawAreaT.AreaId3, new TableData() },
                { DrawAreaT.AreaId4, new TableData() },
                { DrawAreaT.AreaId5, new TableData() },
                { DrawAreaT.AreaId6, new TableData() },
                { DrawAreaT.AreaId7, new TableData() },
                { DrawAreaT.AreaId8, new TableData() }
            } }
        };

        /// <summary>
        /// Gets the do cgi list.
        /// </summary>
        /// <returns>The <see cref="List{T}"/>.</returns>
        public static List<CgiReqT> GetCgiList(bool isIncludeLine = true)
        {
            // The result starts empty and only grows by Add, so the entries keep the order in
            // which the loops meet them.
            var result = new List<CgiReqT>();

            // Walks every area under both keys, five entries per area, so with isIncludeLine true
            // the list holds 80 tree entries plus the two time requests, 82 in all.
            foreach (var dict in AiVMDTree360Degree)
            {
                foreach (var dict2 in dict.Value)
                {
                    foreach (var cgiReqT in dict2.Value)
                    {
                        // With isIncludeLine false, entries for which IsLineCgi is true are
                        // skipped. Those are the middle figure request of each array
                        // (Det_figN_360Degree or its adam_cgi_ form), so 16 are dropped and 66
                        // remain.
                        if (isIncludeLine || IsLineCgi(cgiReqT.CgiReq) == false)
                        {
                            result.Add(cgiReqT.CgiReq);
                        }
                    }
                }
            }
            // The two time requests belong to no area and are added whatever isIncludeLine is,
            // always at the end of the list.
            result.Add(CgiReqT.intruder_time_360Degree);
            result.Add(CgiReqT.loitering_time_360Degree);

            return result;
        }

        /// <summary>
        /// Returns the live static dictionary rather than a copy, so changes made through it are
        /// seen by every other method here.
        /// </summary>
        public static Dictionary<int, Dictionary<DrawAreaT, CgiParmData[]>> GetAiVMDTree360Degree()
        {
            return AiVMDTree360Degree;
        }

        public static CgiParmData[] GetAiVMDTree360Degree(int index, DrawAreaT drawArea)
        {
            // Both indexers throw KeyNotFoundException when index is not 0 or 1, or when the area
            // is not one of AreaId1 to AreaId8, since only those keys exist.
            return AiVMDTree360Degree[index][drawArea];
        }

        /// <summary>
        /// Searches every entry under both keys and returns the first whose request matches. Each
        /// request appears once in the tree, so the search order does not change which entry is
        /// found.
        /// </summary>
        public static CgiParmData GetAiVmdTree360DegreeParamData(CgiReqT cgiReq)
        {
            foreach (var dict in AiVMDTree360Degree)
            {
                foreach (var dict2 in dict.Value)
                {
                    foreach (var cgiReqT in dict2.Value)
                    {
                        if (cgiReqT.CgiReq == cgiReq)
                        {
                            return cgiReqT;
                        }
                    }
                }
            }
            // A request not in the tree yields a fresh default CgiParmData that is stored nowhere,
            // so the caller gets an object instead of an exception.
            return new CgiParmData();
        }

        public static void SetAiVMDTree360Degree(CgiReqT cgiReq, string value)
        {
            // For a request not in the tree the search yields a new default instance, so the write
            // lands there and nothing stored in the tree changes.
            var vmdData = GetAiVmdTree360DegreeParamData(cgiReq);
            vmdData.Value = value;
        }

        public static string GetAiVMDTree360Degree(CgiReqT cgiReq)
        {
            // An unknown request returns whatever Value a default-constructed CgiParmData holds
            // instead of throwing.
            var vmdData = GetAiVmdTree360DegreeParamData(cgiReq);
            return vmdData.Value;
        }

        /// <summary>
        /// Returns the shared TableInfo dictionary itself, so edits to it or to its TableData
        /// objects affect later reads and later calls to SetTableListInfo.
        /// </summary>
        public static Dictionary<int, Dictionary<DrawAreaT, TableData>> GetTableListInfo()
        {
            return TableInfo;
        }

        public static void SetTableListInfo(int tabIndex, DrawAreaT drawArea, TableData tableData)
        {
            // Indexes above 1 and areas ordered after AreaId8 by their enum value are ignored
            // without error, matching the keys TableInfo was built with.
            if (tabIndex > 1 || drawArea > DrawAreaT.AreaId8)
            {
                return;
            }

            // The inner indexer replaces whatever TableData was stored for that area, and the
            // object passed in is stored as given.
            TableInfo[tabIndex][drawArea] = tableData;
        }

        /// <summary>
        /// The get i pro canvas cgi.
        /// </summary>
        /// <param name="viewMode">
        /// The view mode.
        /// </param>
        /// <param name="area">
        /// The area.
        /// </param>
        /// <param name="index">
        /// The index.
        /// </param>
        /// <returns>
        /// The <see cref="CgiReqT"/>.
        /// </returns>
        public static CgiReqT? GetGraphicsCgi(
            BaseViewModel viewMode,
            DrawAreaT area,
            int index)
        {
            // Takes the two-element array GraphicsCgi holds for the area and picks position 0 for
            // the plain request or 1 for the adam_cgi_ one. For example, AreaId3 with index 0
            // gives Det_fig3_360Degree, and AreaId9 with index 1 gives adam_cgi_Mask_fig1.
            var cgiList = GraphicsCgi;
            if (cgiList.ContainsKey(area) == false || index > 1)
            {
                // Areas missing from GraphicsCgi and indexes above 1 return null, so callers must
                // check HasValue before using the result.
                return null; // In case of error, set it to null value
            }

            return cgiList[area][index];
        }

        /// <summary>
        /// Builds CgiParamModel objects for the tree entries of one index. The five entries of the
        /// given area come first, then those of the other areas that areaCount admits; with both
        /// area and areaCount null the list is empty.
        /// </summary>
        public static List<CgiParamModel> GetGraphicsCgiList(
            BaseViewModel viewMode,
            int index,
            DrawAreaT? area,
            DrawAreaT? areaCount = null)
        {
            var result = new List<CgiParamModel>();

            if (area.HasValue)
            {
                // Throws KeyNotFoundException for an index other than 0 or 1, or for an area
                // outside AreaId1 to AreaId8.
                var cgiList = GetAiVMDTree360Degree(index, area.Value);
                foreach (var cgiReqT in cgiList)
                {
                    // Each request id is turned into its model by CgiParamMgr, keeping the tree
                    // order of human, car, figure, mode, line.
                    result.Add(CgiParamMgr.GetCgiParamModelByIndex(cgiReqT.CgiReq));
                }
            }

            // A non-null areaCount appends the entries of the given key for every area up to and
            // including areaCount. An area already added above is not added again.
            if (areaCount.HasValue)
            {
                // Wrapping the single inner dictionary in an array makes the outer loop run once,
                // over the given index only.
                foreach (var dict in new[] { AiVMDTree360Degree[index] })
                {
                    foreach (var dict2 in dict)
                    {
                        // Example: index 0, area AreaId3 and areaCount AreaId4 give the five
                        // AreaId3 models first, then five each for AreaId1, AreaId2 and AreaId4.
                        // AreaId3 is skipped here, so the list holds 20 models in all.
                        if (dict2.Key > areaCount.Value || (area.HasValue && dict2.Key == area.Value))
                        {
                            continue;
                        }

                        foreach (var cgiReqT in dict2.Value)
                        {
                            // The loop adds one model per entry, so each admitted area contributes
                            // exactly five models.
                            result.Add(CgiParamMgr.GetCgiParamModelByIndex(cgiReqT.CgiReq));
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// The match is against GraphicsCgi only. The Det_figN_360Degree and Mask_figN requests and
        /// their adam_cgi_ forms count, 32 values across 16 areas and both positions, and any other
        /// request returns false.
        /// </summary>
        public static bool IsLineCgi(CgiReqT cgiReq)
        {
            var result = false;
            var cgiList = GraphicsCgi;
            foreach (var dict in cgiList)
            {
                foreach (var cgiReqT in dict.Value)
                {
                    if (cgiReqT == cgiReq)
                    {
                        // The inner break leaves only the array loop. The result check below then
                        // stops the outer loop, so the search ends at the first match.
                        result = true;
                        break;
                    }
                }

                if (result == true)
                {
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Compares the text against the ToString of every request under key 0, so it must match a
        /// plain request name exactly. String.Equals here is ordinal and case-sensitive, and a null
        /// strCgiReq throws NullReferenceException.
        /// </summary>
        public static bool IsDirection1Cgi(string strCgiReq)
        {
            var cgiList = AiVMDTree360Degree[0];
            foreach (var dict in cgiList)
            {
                foreach (var cgiReqT in dict.Value)
                {
                    // Example: "Det_fig2_mode_360Degree" returns true, while
                    // "adam_cgi_Det_fig2_mode_360Degree" returns false because that request sits
                    // under key 1.
                    if (strCgiReq.Equals(cgiReqT.CgiReq.ToString()))
                    {
                        return true;
                    }
                }
            }
            // The intruder and loitering time requests are not in the tree, so their names also
            // reach this false.
            return false;
        }

        /// <summary>
        /// Runs the same search as IsDirection1Cgi but over key 1, so only the adam_cgi_ request
        /// names from the tree match. A name from key 0 returns false here.
        /// </summary>
        public static bool IsDirection2Cgi(string strCgiReq)
        {
            var cgiList = AiVMDTree360Degree[1];
            foreach (var dict in cgiList)
            {
                foreach (var cgiReqT in dict.Value)
                {
                    if (strCgiReq.Equals(cgiReqT.CgiReq.ToString()))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}

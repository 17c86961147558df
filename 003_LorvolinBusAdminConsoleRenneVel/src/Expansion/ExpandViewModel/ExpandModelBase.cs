using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.ExpandEnums;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel
{
    /// <summary>
    /// Base of the AI pages that draw their areas on the live view and send each figure to the
    /// extension application through adam.cgi (the 360-degree VMD page and the mask area page):
    /// the selected tab and area, the delete choice, the preference read, the figure send and
    /// the redraw of the areas from the camera data.
    /// </summary>
    public class ExpandModelBase : AIViewModelBase
    {
        #region 属性

        private int tabSelectedIndex;
        /// <summary>
        /// The selected tab (area group); each change runs TabSelectedIndexProcess.
        /// </summary>
        public int TabSelectedIndex
        {
            get { return tabSelectedIndex; }
            set
            {
                tabSelectedIndex = value;
                OnPropertyChanged("TabSelectedIndex");
                TabSelectedIndexProcess(value);
            }
        }

        private KeyValuePair<int, string> deleteInfoSelectedItem;
        /// <summary>
        /// Delete choice: key 1 deletes every area of the page, key 0 only the selected one.
        /// </summary>
        public KeyValuePair<int, string> DeleteInfoSelectedItem
        {
            get { return deleteInfoSelectedItem; }
            set
            {
                deleteInfoSelectedItem = value;
                ResetDeleteBtnEnabled();
                OnPropertyChanged("DeleteInfoSelectedItem");
            }
        }

        private Dictionary<int, string> deleteInfoSet;
        /// <summary>
        /// Delete choices (0: the selected area, 1: all areas).
        /// </summary>
        public Dictionary<int, string> DeleteInfoSet
        {
            get { return deleteInfoSet; }
            set
            {
                deleteInfoSet = value;
                OnPropertyChanged("DeleteInfoSet");
            }
        }

        /// <summary>
        /// Colour value (ExpandDrawColorT) of the area that a single delete acts on.
        /// </summary>
        public int Int_area
        {
            get { return Convert.ToInt32(GetColorByArea(SelectedMaskArea)); }
        }

        /// <summary>
        /// The area that a single delete acts on.
        /// </summary>
        public DrawAreaT SelectedMaskArea { get; set; } = DrawAreaT.DeleteFigureDrawTypeAll;

        /// <summary>
        /// The area of the figure drawn or deleted last.
        /// </summary>
        public DrawAreaT SelectedGraphDrawArea { get; set; } = DrawAreaT.DeleteFigureDrawTypeAll;

        /// <summary>
        /// Raised while a drawn figure is being sent and read back.
        /// </summary>
        public bool IsDrawGraph { get; set; }

        /// <summary>
        /// Raised while a delete is being sent and read back.
        /// </summary>
        public bool IsDeleteGraph { get; set; }

        /// <summary>
        /// With IsDeleteGraph: the delete covers every area of the page.
        /// </summary>
        public bool IsAllDelete { get; set; }

        #endregion

        public ExpandModelBase(EnlargeThumbnailViewModel vm, Action<string, bool> setUpdateInfo)
            : base(vm, setUpdateInfo)
        {
        }

        #region 仮想メソッド

        /// <summary>
        /// Runs after the selected tab changed.
        /// </summary>
        public virtual void TabSelectedIndexProcess(int selectedIndex)
        {
        }

        /// <summary>
        /// adam.cgi form that sends the application data.
        /// </summary>
        public virtual Dictionary<string, string> GetPostPram(string strAppData)
        {
            Dictionary<string, string> pramDic = new Dictionary<string, string>();
            pramDic.Add("methodName", "sendDataToAdamApplication");
            GetPramDic(pramDic);
            pramDic.Add("s_appData", strAppData);
            return pramDic;
        }

        /// <summary>
        /// Application data that resets the areas chosen for deleting; a page without areas
        /// sends nothing.
        /// </summary>
        public virtual string GetDeleteAppData()
        {
            return string.Empty;
        }

        /// <summary>
        /// Sends the position of one figure as soon as it is drawn or moved.
        /// </summary>
        public virtual Task SetAnyTimePostGraphics(string movePos, DrawAreaT areaEventId)
        {
            return Task.FromResult(0);
        }

        /// <summary>
        /// Marks that the figure of the area was changed by a line draw.
        /// </summary>
        public virtual void SetIsLineOverFlg(DrawAreaT area, ExpandDrawColorT? color)
        {
        }

        /// <summary>
        /// Copies the camera data just read into the page's own data.
        /// </summary>
        public virtual void InitAiVMDData()
        {
        }

        /// <summary>
        /// CGI parameters of the figures: one area, or with only areaCount given every area of
        /// the selected tab.
        /// </summary>
        public virtual List<CgiParamModel> GetGraphicsCgiList(DrawAreaT? area, DrawAreaT? areaCount = null)
        {
            return ExpandViewModelData.GetGraphicsCgiList(this, TabSelectedIndex < 0 ? 0 : TabSelectedIndex, area, areaCount);
        }

        /// <summary>
        /// A figure drawn where the page refuses it: nothing stays selected.
        /// </summary>
        public virtual void SelectedErrorGraphics()
        {
            SelectedMaskArea = DrawAreaT.DeleteFigureDrawTypeAll;
            EnlargeThumbnailViewModel vm = GetEnlargeThumbnailViewMode();
            if (vm != null)
            {
                vm.IsSelected = false;
            }
            ResetDeleteBtnEnabled();
        }

        #endregion

        #region 方法

        /// <summary>
        /// Reads the application preferences of the page again and then refreshes the page's
        /// data from them.
        /// </summary>
        public HttpStatusCodeT GetAdamJsonData(bool isCopyData = false)
        {
            string ret = InitCameraJsonData(isCopyData);
            if (HttpHelper.IsResponseCode(ret))
            {
                InitAiVMDData();
            }
            return CommonResource.GetHttpStatusCode(ret);
        }

        /// <summary>
        /// 200 and 204 are success.
        /// </summary>
        public bool HttpCodeIsSuccess(HttpStatusCodeT httpCode)
        {
            return httpCode == HttpStatusCodeT.HTTP_200 || httpCode == HttpStatusCodeT.HTTP_204;
        }

        /// <summary>
        /// Selects the area that a single delete acts on.
        /// </summary>
        public void SetSelectedArea(DrawAreaT area)
        {
            SelectedMaskArea = area;
            ResetDeleteBtnEnabled();
        }

        /// <summary>
        /// The delete button can be used for "delete all" when any area holds a figure, and for
        /// a single delete when a figure is selected.
        /// </summary>
        public void ResetDeleteBtnEnabled()
        {
            EnlargeThumbnailViewModel vm = GetEnlargeThumbnailViewMode();
            if (vm == null)
            {
                return;
            }
            if (DeleteInfoSelectedItem.Key == 1)
            {
                vm.DeleteBtnIsEnabled = DrawGraphicsHelper.IsPictures(GetMacAddress(), DrawAreaT.AreaId16, DrawAreaT.AreaId1);
            }
            else
            {
                vm.DeleteBtnIsEnabled = vm.IsSelected && SelectedMaskArea != DrawAreaT.DeleteFigureDrawTypeAll;
            }
        }

        /// <summary>
        /// Area of a colour: white is area 1 up to pink for area 8; an unknown colour is area 1.
        /// </summary>
        public DrawAreaT GetAreaByColor(ExpandDrawColorT color)
        {
            switch (color)
            {
                case ExpandDrawColorT.C_006ebe: return DrawAreaT.AreaId2;
                case ExpandDrawColorT.C_10a54c: return DrawAreaT.AreaId3;
                case ExpandDrawColorT.C_fe0600: return DrawAreaT.AreaId4;
                case ExpandDrawColorT.C_ffeb3b: return DrawAreaT.AreaId5;
                case ExpandDrawColorT.C_29b6f6: return DrawAreaT.AreaId6;
                case ExpandDrawColorT.C_512da8: return DrawAreaT.AreaId7;
                case ExpandDrawColorT.C_ea80fc: return DrawAreaT.AreaId8;
                default: return DrawAreaT.AreaId1;
            }
        }

        /// <summary>
        /// Colour of an area, the inverse of GetAreaByColor; areas 9 to 16 repeat the colours of
        /// areas 1 to 8.
        /// </summary>
        public ExpandDrawColorT GetColorByArea(DrawAreaT drawArea)
        {
            ExpandDrawColorT[] colors =
            {
                ExpandDrawColorT.C_ffffff, ExpandDrawColorT.C_006ebe, ExpandDrawColorT.C_10a54c, ExpandDrawColorT.C_fe0600,
                ExpandDrawColorT.C_ffeb3b, ExpandDrawColorT.C_29b6f6, ExpandDrawColorT.C_512da8, ExpandDrawColorT.C_ea80fc
            };
            int area = (int)drawArea;
            if (area < (int)DrawAreaT.AreaId1 || area > (int)DrawAreaT.AreaId16)
            {
                return ExpandDrawColorT.C_ffffff;
            }
            return colors[(area - 1) % colors.Length];
        }

        /// <summary>
        /// CGI of the figure of a mask area (AreaId9 to AreaId16): display set 0 gives the setdata
        /// parameter, set 1 the adam.cgi one.
        /// </summary>
        public CgiReqT GetPointCgi(MaskAreaSettingShowT show, int area)
        {
            CgiReqT? cgiReq = ExpandViewModelData.GetGraphicsCgi(this, (DrawAreaT)area, (int)show);
            return cgiReq ?? ExpandViewModelData.GetGraphicsCgi(this, (DrawAreaT)area, 0).Value;
        }

        /// <summary>
        /// Shows the chosen display set on the live view and draws the mask areas 9 to 16 from
        /// the camera data.
        /// </summary>
        public void MaskAreaSettingDraw(MaskAreaSettingShowT show)
        {
            try
            {
                string mac = GetMacAddress();
                DrawGraphicsHelper.SetDetAreaView(mac, show);
                DrawAreas(DrawAreaT.AreaId9, DrawAreaT.AreaId16, area => CameraInfo.Instance.GetCameraDataByIndex(mac, GetPointCgi(MaskAreaSettingShowT.MaskAreaSettingShow_0, (int)area)));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// Draws the areas 1 to 8 of the selected tab from the 360-degree data tree (index 2 of an
        /// area's entry holds its figure).
        /// </summary>
        public void InitGraphicsByAiVMD()
        {
            try
            {
                int tab = TabSelectedIndex < 0 ? 0 : TabSelectedIndex;
                DrawAreas(DrawAreaT.AreaId1, DrawAreaT.AreaId8, area => ExpandViewModelData.GetAiVMDTree360Degree(tab, area)[2].Value);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// Deletes the areas from start to end (both included): sends the page's delete data to
        /// the application, reads the preferences back and redraws; the result is reported
        /// through UpdateInfoAction.
        /// </summary>
        public async void DeleteInfoDataProcess(DrawAreaT startArea, DrawAreaT endArea)
        {
            string ret = "200";
            try
            {
                IsDeleteGraph = true;
                IsAllDelete = DeleteInfoSelectedItem.Key == 1;
                SelectedGraphDrawArea = IsAllDelete ? startArea : SelectedMaskArea;
                string appData = GetDeleteAppData();
                Dictionary<string, string> parDic = GetPostPram(HttpHelper.IsToBase64(appData));
                Application.Current?.Dispatcher.Invoke(() =>
                {
                    ProgressWindowHelper.OpenProcessWindow(this, GetEnlargeThumbnailViewMode().EnlargeWindow, CommonFunc.GetLanguageStr(60560));
                });
                await Task.Run(() =>
                {
                    ret = HttpHelper.HttpPost(GetMacAddress(), "adam.cgi", parDic)[0];
                    if (HttpHelper.IsResponseCode(ret))
                    {
                        ret = CommonResource.GetHttpStatusCode(GetAdamJsonData(true));
                    }
                });
                ProgressWindowHelper.CloseProcessWindow();
                for (DrawAreaT area = startArea; area <= endArea; area++)
                {
                    if (IsAllDelete || area == SelectedMaskArea)
                    {
                        DrawGraphicsHelper.DeleteFigureDraw(GetMacAddress(), area);
                    }
                }
                if (startArea >= DrawAreaT.AreaId9)
                {
                    MaskAreaSettingDraw(MaskAreaSettingShowT.MaskAreaSettingShow_0);
                }
                else
                {
                    InitGraphicsByAiVMD();
                }
            }
            catch (Exception ex)
            {
                ret = "500";
                LogHelper.WriteLog(ex);
            }
            finally
            {
                IsDeleteGraph = false;
                IsAllDelete = false;
                SelectedMaskArea = DrawAreaT.DeleteFigureDrawTypeAll;
                ResetDeleteBtnEnabled();
            }
            if (UpdateInfoAction != null)
            {
                bool isSuccess = HttpHelper.IsResponseCode(ret);
                UpdateInfoAction(GetErrorMsg(ret, ref isSuccess), isSuccess);
            }
        }

        /// <summary>
        /// Redraws the figures of the areas from start to end; an empty or "0" value leaves the
        /// area blank. Areas 1 to 8 are detection figures, the mask areas 9 to 16 are not.
        /// </summary>
        private void DrawAreas(DrawAreaT startArea, DrawAreaT endArea, Func<DrawAreaT, string> getPos)
        {
            EnlargeThumbnailViewModel vm = GetEnlargeThumbnailViewMode();
            string mac = GetMacAddress();
            for (DrawAreaT area = startArea; area <= endArea; area++)
            {
                DrawGraphicsHelper.DeleteFigureDraw(mac, area);
                List<int[]> points = GetFigurePoints(getPos(area));
                if (points.Count <= 2)
                {
                    continue;
                }
                DrawLineTypeT lineType = area >= DrawAreaT.AreaId9 ? DrawLineTypeT.FigureDrawType_NotDetection : DrawLineTypeT.FigureDrawType_Detection;
                DrawGraphicsHelper.DrawGrapics(mac, EditBoxModelFigureDraw(points.GetRange(2, points.Count - 2), GetColorValue(GetColorByArea(area)), (int)DrawLineStyleT.LineType_0, area, vm, lineType));
            }
        }

        /// <summary>
        /// RGB value of a colour (its Description, "16777215" for white).
        /// </summary>
        private static int GetColorValue(ExpandDrawColorT color)
        {
            var description = (System.ComponentModel.DescriptionAttribute)Attribute.GetCustomAttribute(
                typeof(ExpandDrawColorT).GetField(color.ToString()), typeof(System.ComponentModel.DescriptionAttribute));
            return description == null ? 0 : Convert.ToInt32(description.Description);
        }

        /// <summary>
        /// Points of a figure value: a hex point count, then three digits of X and three of Y a
        /// point ("2100200300400" is (100,200) and (300,400)); entries 0 and 1 of the list are the
        /// header that the drawing skips.
        /// </summary>
        private static List<int[]> GetFigurePoints(string value)
        {
            List<int[]> list = new List<int[]>();
            if (string.IsNullOrEmpty(value) || value == "0" || value.Length < 7)
            {
                return list;
            }
            list.Add(new int[2]);
            list.Add(new int[] { Convert.ToInt32(value.Substring(0, 1), 16), 0 });
            int cnt = (value.Length - 1) / 6;
            for (int i = 0; i < cnt; i++)
            {
                list.Add(new int[] { Convert.ToInt32(value.Substring(1 + i * 6, 3)), Convert.ToInt32(value.Substring(1 + i * 6 + 3, 3)) });
            }
            return list;
        }

        #endregion
    }
}

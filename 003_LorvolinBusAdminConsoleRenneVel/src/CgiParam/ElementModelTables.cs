using System;
using System.Collections.Generic;
using System.Linq;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.CgiParam
{
    /// <summary>
    /// The one builder behind every camera model's element list (ElementCtrl_*.GetElementsModelList).
    /// The code holds no table of which page and menu text belong to a request; the menu and the
    /// pages know it: each menu entry gives its page's type and text id (Model/TreesModel, SubItem),
    /// the page's view model its requests (GetCgiReqAllList). The main window hands them in (Pages,
    /// EnlargeThumbnailViewModel.GetElementsModelList) before ElementsMgr first builds the list.
    /// Each request of a page that the model's parameter table (CgiParamManage) holds becomes one
    /// searchable element of that page, shown under the menu entry's text; choosing it in the
    /// search opens the page.
    /// </summary>
    public static class ElementsManage
    {
        /// <summary>The menu's pages: type, menu text id and the requests of the page.</summary>
        public static List<(Type Page, int LanId, List<CgiReqT> CgiReqs)> Pages { get; } = new List<(Type Page, int LanId, List<CgiReqT> CgiReqs)>();

        public static List<ElementsModel> GetElementsModelList(CameraTypeT cameraType)
        {
            Dictionary<CgiReqT, CgiParamModel> cgiParamModelDic = CgiParamManage.GetCgiParamModelDic(cameraType);
            return Pages.SelectMany(page => page.CgiReqs.Where(cgiParamModelDic.ContainsKey).Distinct()
                    .Select(cgiReq => new ElementsModel(cgiReq, page.LanId, null, page.Page, null, true)))
                .ToList();
        }
    }

    public partial class ElementCtrl_Next_S
    {
        public override List<ElementsModel> GetElementsModelList()
        {
            return ElementsManage.GetElementsModelList(CameraTypeT.Next_S_Camera);
        }
    }

    public partial class ElementCtrl_AI_X
    {
        public override List<ElementsModel> GetElementsModelList()
        {
            return ElementsManage.GetElementsModelList(CameraTypeT.AI_X_Camera);
        }
    }

    public partial class ElementCtrl_AI_360Degree
    {
        public override List<ElementsModel> GetElementsModelList()
        {
            return ElementsManage.GetElementsModelList(CameraTypeT.AI_360Degree_Camera);
        }
    }

    public partial class ElementCtrl_IPROmini_AI
    {
        public override List<ElementsModel> GetElementsModelList()
        {
            return ElementsManage.GetElementsModelList(CameraTypeT.IPROmini_AI_Camera);
        }
    }

    public partial class ElementCtrl_Next_Multi
    {
        public override List<ElementsModel> GetElementsModelList()
        {
            return ElementsManage.GetElementsModelList(CameraTypeT.Next_Multi_Camera);
        }
    }

    public partial class ElementCtrl_High_S
    {
        public override List<ElementsModel> GetElementsModelList()
        {
            return ElementsManage.GetElementsModelList(CameraTypeT.High_S_Camera);
        }
    }
}

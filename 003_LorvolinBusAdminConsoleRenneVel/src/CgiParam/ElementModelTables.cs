using System.Collections.Generic;
using System.Linq;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.CgiParam
{
    /// <summary>
    /// The one builder behind every camera model's element list (ElementCtrl_*.GetElementsModelList).
    /// The code holds no table of which page and menu text belong to a request, so each request of
    /// the model's parameter table (CgiParamManage) becomes one element without page, texts or menu
    /// search entry.
    /// </summary>
    public static class ElementsManage
    {
        public static List<ElementsModel> GetElementsModelList(CameraTypeT cameraType)
        {
            return CgiParamManage.GetCgiParamModelDic(cameraType).Keys
                .Select(cgiReq => new ElementsModel(cgiReq, null, null, null, null, false))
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

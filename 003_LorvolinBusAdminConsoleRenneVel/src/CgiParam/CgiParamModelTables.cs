/*
 * Connects each camera model's parameter-table controller to the shared builder by passing its own
 * CameraTypeT. Every call builds a new dictionary; only the attribute lookup inside the builder is
 * cached. So callers that keep the result own it, and changes to one table do not affect the
 * others.
 */
using System.Collections.Generic;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.CgiParam
{
    // Each model's parameter table; all come from the one builder, CgiParamManage.

    public partial class CgiParamModelCtrl_Next_S
    {
        public override Dictionary<CgiReqT, CgiParamModel> GetCgiParamModelDic()
        {
            return CgiParamManage.GetCgiParamModelDic(CameraTypeT.Next_S_Camera);
        }
    }

    public partial class CgiParamModelCtrl_AI_X
    {
        public override Dictionary<CgiReqT, CgiParamModel> GetCgiParamModelDic()
        {
            return CgiParamManage.GetCgiParamModelDic(CameraTypeT.AI_X_Camera);
        }
    }

    public partial class CgiParamModelCtrl_AI_360Degree
    {
        public override Dictionary<CgiReqT, CgiParamModel> GetCgiParamModelDic()
        {
            // CgiParamMgr.V2_3NotSupportCgiList builds its list from this table: any request
            // missing here is counted as unsupported.
            return CgiParamManage.GetCgiParamModelDic(CameraTypeT.AI_360Degree_Camera);
        }
    }

    public partial class CgiParamModelCtrl_IPROmini_AI
    {
        public override Dictionary<CgiReqT, CgiParamModel> GetCgiParamModelDic()
        {
            return CgiParamManage.GetCgiParamModelDic(CameraTypeT.IPROmini_AI_Camera);
        }
    }

    public partial class CgiParamModelCtrl_Next_Multi
    {
        public override Dictionary<CgiReqT, CgiParamModel> GetCgiParamModelDic()
        {
            return CgiParamManage.GetCgiParamModelDic(CameraTypeT.Next_Multi_Camera);
        }
    }

    public partial class CgiParamModelCtrl_High_S
    {
        public override Dictionary<CgiReqT, CgiParamModel> GetCgiParamModelDic()
        {
            return CgiParamManage.GetCgiParamModelDic(CameraTypeT.High_S_Camera);
        }
    }
}

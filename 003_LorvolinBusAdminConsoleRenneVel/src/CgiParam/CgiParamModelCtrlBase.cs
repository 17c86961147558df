/*
 * Subclasses, one per camera, supply the map from each CGI request kind to the parameter model
 * describing it.
 */
using System.Collections.Generic;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.CgiParam
{
    /// <summary>
    /// CGIパラメータモデルのベースクラス（カメラ毎に継承する）
    /// </summary>
    public abstract class CgiParamModelCtrlBase
    {
        public abstract Dictionary<CgiReqT, CgiParamModel> GetCgiParamModelDic();
    }
}

/*
 * Abstract base for camera-type element providers: ElementsMgr builds one subclass per camera type
 * and calls GetElementsModelList to get its element list.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.RenneVel.CgiParam
{
    public abstract class ElementCtrlBase
    {
        protected ElementCtrlBase()
        {

        }

        public abstract List<ElementsModel> GetElementsModelList();
    }
}

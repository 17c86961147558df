/*
 * Builds a command model for a zoom/focus process type by reflection. Per-member attribute
 * metadata comes from DescriptionHelper and is cached in a static dictionary on first use. That
 * metadata names the model type to instantiate and decides which constructor arguments to pass.
 * The created model is then tagged with the requested process type.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Model
{
    public static class ZoomOrFocusCommandExecuteHelper
    {
        private static Dictionary<ZoomFocusProcessTypeT, ZoomFocusProcessTypeAttribute> zoomFocusProcessTypeDic;
        /// <summary>
        /// The dictionary is built on first access; if the helper returns null, the next access
        /// builds it again.
        /// </summary>
        private static Dictionary<ZoomFocusProcessTypeT, ZoomFocusProcessTypeAttribute> ZoomFocusProcessTypeDic
        {
            get
            {
                if (zoomFocusProcessTypeDic == null)
                {
                    zoomFocusProcessTypeDic = DescriptionHelper.GetEnumFiledDescription<ZoomFocusProcessTypeT, ZoomFocusProcessTypeAttribute>();
                }
                return zoomFocusProcessTypeDic;
            }
        }
        public static ZoomCommandModel CreateFocusModel(ZoomFocusProcessTypeT paramType, params object[] obj)
        {
            ZoomCommandModel zoomCommandModel = null;
            if (ZoomFocusProcessTypeDic != null && ZoomFocusProcessTypeDic.ContainsKey(paramType))
            {
                ZoomFocusProcessTypeAttribute attr = ZoomFocusProcessTypeDic[paramType];
                if (attr != null)
                {
                    // Only obj[0] is passed with attr.Value; any further arguments are ignored.
                    if (attr.Value.IsNotNullOrEmpty() && attr.ValuesTypeList != null && attr.ValuesTypeList.Count > 0 && obj != null && obj.Count() > 0)
                    {
                        zoomCommandModel = Activator.CreateInstance(attr.ZoomCommandModelType, attr.Value, obj[0]) as ZoomCommandModel;
                    }
                    else if (attr.Value.IsNotNullOrEmpty())
                    {
                        zoomCommandModel = Activator.CreateInstance(attr.ZoomCommandModelType, attr.Value) as ZoomCommandModel;
                    }
                    else if (attr.ValuesTypeList != null && attr.ValuesTypeList.Count > 0 && obj != null)
                    {
                        // Each element of obj becomes a separate constructor argument, so an empty
                        // obj selects the parameterless constructor.
                        zoomCommandModel = Activator.CreateInstance(attr.ZoomCommandModelType, obj) as ZoomCommandModel;
                    }
                    else
                    {
                        zoomCommandModel = Activator.CreateInstance(attr.ZoomCommandModelType) as ZoomCommandModel;
                    }
                    // The result is null if the created instance is not a ZoomCommandModel.
                    if (zoomCommandModel != null)
                    {
                        zoomCommandModel.ZoomFocusProcessType = paramType;
                    }
                }
            }
            // Returns null when paramType has no entry or its attribute is null.
            return zoomCommandModel;
        }
    }
}

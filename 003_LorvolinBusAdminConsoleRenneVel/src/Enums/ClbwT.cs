/*
 * Defines three choices whose Enum attributes carry a lowercase string equal to the member name, a
 * number, a camera-type set and a request list. All three attributes give the same four camera
 * flags and the same request list, so the members differ only in their string, number and numeric
 * value.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using System;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum ClbwT
    {
        /// <summary>
        /// The eight requests pair Cl_bw and Cl_bw_CH2 to CH4 with their _EX counterparts; a
        /// request added here has to be added to the other two members as well, since each list is
        /// written out in full.
        /// </summary>
        [Enum("auto", 62315, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera |CameraTypeT.Next_Multi_Camera
                   | CameraTypeT.High_S_Camera,
                   new CgiReqT[] { CgiReqT.Cl_bw,CgiReqT.Cl_bw_CH2,CgiReqT.Cl_bw_CH3, CgiReqT.Cl_bw_CH4,
                    CgiReqT.Cl_bw_EX,CgiReqT.Cl_bw_EX_CH2,CgiReqT.Cl_bw_EX_CH3,CgiReqT.Cl_bw_EX_CH4 })]
        auto = 0,
        [Enum("preset", 62316, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera
                   | CameraTypeT.High_S_Camera,
                   new CgiReqT[] { CgiReqT.Cl_bw,CgiReqT.Cl_bw_CH2,CgiReqT.Cl_bw_CH3, CgiReqT.Cl_bw_CH4,
                    CgiReqT.Cl_bw_EX,CgiReqT.Cl_bw_EX_CH2,CgiReqT.Cl_bw_EX_CH3,CgiReqT.Cl_bw_EX_CH4 })]
        preset = 1,
        [Enum("fix", 62317, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera
                   | CameraTypeT.High_S_Camera,
                   new CgiReqT[] { CgiReqT.Cl_bw,CgiReqT.Cl_bw_CH2,CgiReqT.Cl_bw_CH3, CgiReqT.Cl_bw_CH4,
                    CgiReqT.Cl_bw_EX,CgiReqT.Cl_bw_EX_CH2,CgiReqT.Cl_bw_EX_CH3,CgiReqT.Cl_bw_EX_CH4 })]
        fix = 2
    }
}

/*
 * Declares the schedule enums: which 24-hour slot a schedule uses, which function a schedule runs,
 * and the fields of one schedule entry. Members of Sche24HT and ScheFuncT carry an Enum attribute
 * with four parts: a text key, a number, the bitwise OR of the camera types that support the
 * choice, and the CgiReqT requests that carry it. ScheFuncT's text keys match its member names,
 * except for ScheFunc_0, whose key is "0". ScheduleInfoT has no attributes and relies only on its
 * implicit numbering.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Sche 24H No
    /// </summary>
    public enum Sche24HT : int
    {
        /// <summary>
        /// These members have no explicit values, so Sche24H_1 is 0 and Sche24H_2 is 1, one less
        /// than their text keys "1" and "2". Both name CameraTypeT.All_Camera and only the
        /// SCHE1_24H request.
        /// </summary>
        [Enum("1", 63919, CameraTypeT.All_Camera, new CgiReqT[] {
            CgiReqT.SCHE1_24H,
        })]
        Sche24H_1,
        [Enum("2", 63919, CameraTypeT.All_Camera, new CgiReqT[]
        {
            CgiReqT.SCHE1_24H,
        })]
        Sche24H_2,
    }

    /// <summary>
    /// Schedule Func No
    /// </summary>
    public enum ScheFuncT : int
    {
        /// <summary>
        /// Every ScheFuncT member lists the same five SCHEFUNC requests, so a function choice is
        /// tied to each of the five schedule requests. ScheFunc_0 is value 0 with key "0", and it
        /// is the member that the disable and none aliases equal.
        /// </summary>
        [Enum("0", 60503, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] {
            CgiReqT.SCHEFUNC1 ,
            CgiReqT.SCHEFUNC2 ,
            CgiReqT.SCHEFUNC3 ,
            CgiReqT.SCHEFUNC4 ,
            CgiReqT.SCHEFUNC5
        })]
        ScheFunc_0 = 0,
        /// <summary>
        /// From here the numbers rise by one per member, from 63903 for alm_enable to 63916 for
        /// scene_file4. mail_enable and reset continue the run at 63917 and 63918.
        /// </summary>
        [Enum("alm_enable", 63903, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.SCHEFUNC1 ,
            CgiReqT.SCHEFUNC2 ,
            CgiReqT.SCHEFUNC3 ,
            CgiReqT.SCHEFUNC4 ,
            CgiReqT.SCHEFUNC5
        })]
        alm_enable = 1,
        [Enum("alm_enable1", 63904, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.SCHEFUNC1 ,
            CgiReqT.SCHEFUNC2 ,
            CgiReqT.SCHEFUNC3 ,
            CgiReqT.SCHEFUNC4 ,
            CgiReqT.SCHEFUNC5
        })]
        alm_enable1 = 2,
        [Enum("alm_enable2", 63905, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.SCHEFUNC1 ,
            CgiReqT.SCHEFUNC2 ,
            CgiReqT.SCHEFUNC3 ,
            CgiReqT.SCHEFUNC4 ,
            CgiReqT.SCHEFUNC5
        })]
        alm_enable2 = 3,
        [Enum("alm_enable3", 63906, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.SCHEFUNC1 ,
            CgiReqT.SCHEFUNC2 ,
            CgiReqT.SCHEFUNC3 ,
            CgiReqT.SCHEFUNC4 ,
            CgiReqT.SCHEFUNC5
        })]
        alm_enable3 = 4,
        [Enum("vmd_enable", 63907, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.SCHEFUNC1 ,
            CgiReqT.SCHEFUNC2 ,
            CgiReqT.SCHEFUNC3 ,
            CgiReqT.SCHEFUNC4 ,
            CgiReqT.SCHEFUNC5
        })]
        vmd_enable = 5,
        [Enum("scd_enable", 63908, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.SCHEFUNC1 ,
            CgiReqT.SCHEFUNC2 ,
            CgiReqT.SCHEFUNC3 ,
            CgiReqT.SCHEFUNC4 ,
            CgiReqT.SCHEFUNC5
        })]
        scd_enable = 6,
        [Enum("audio_alm_enable", 63909, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.SCHEFUNC1 ,
            CgiReqT.SCHEFUNC2 ,
            CgiReqT.SCHEFUNC3 ,
            CgiReqT.SCHEFUNC4 ,
            CgiReqT.SCHEFUNC5
        })]
        audio_alm_enable = 7,
        [Enum("access_disable", 63910, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.SCHEFUNC1 ,
            CgiReqT.SCHEFUNC2 ,
            CgiReqT.SCHEFUNC3 ,
            CgiReqT.SCHEFUNC4 ,
            CgiReqT.SCHEFUNC5
        })]
        access_disable = 8,
        [Enum("sd_recording", 63911, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.SCHEFUNC1 ,
            CgiReqT.SCHEFUNC2 ,
            CgiReqT.SCHEFUNC3 ,
            CgiReqT.SCHEFUNC4 ,
            CgiReqT.SCHEFUNC5
        })]
        sd_recording = 9,
        [Enum("all_alarm", 63912, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.SCHEFUNC1 ,
            CgiReqT.SCHEFUNC2 ,
            CgiReqT.SCHEFUNC3 ,
            CgiReqT.SCHEFUNC4 ,
            CgiReqT.SCHEFUNC5
        })]
        all_alarm = 10,
        [Enum("scene_file1", 63913, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.SCHEFUNC1 ,
            CgiReqT.SCHEFUNC2 ,
            CgiReqT.SCHEFUNC3 ,
            CgiReqT.SCHEFUNC4 ,
            CgiReqT.SCHEFUNC5
        })]
        scene_file1 = 11,
        [Enum("scene_file2", 63914, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.SCHEFUNC1 ,
            CgiReqT.SCHEFUNC2 ,
            CgiReqT.SCHEFUNC3 ,
            CgiReqT.SCHEFUNC4 ,
            CgiReqT.SCHEFUNC5
        })]
        scene_file2 = 12,
        [Enum("scene_file3", 63915, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.SCHEFUNC1 ,
            CgiReqT.SCHEFUNC2 ,
            CgiReqT.SCHEFUNC3 ,
            CgiReqT.SCHEFUNC4 ,
            CgiReqT.SCHEFUNC5
        })]
        scene_file3 = 13,
        [Enum("scene_file4", 63916, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.SCHEFUNC1 ,
            CgiReqT.SCHEFUNC2 ,
            CgiReqT.SCHEFUNC3 ,
            CgiReqT.SCHEFUNC4 ,
            CgiReqT.SCHEFUNC5
        })]
        scene_file4 = 14,
        /// <summary>
        /// This is the only member limited to AI_X_Camera. Its number, 63938, sits outside the run
        /// that the other members follow, and its value, 15, falls between scene_file4 and
        /// mail_enable.
        /// </summary>
        [Enum("ftp_enable", 63938, CameraTypeT.AI_X_Camera, new CgiReqT[]
        {
            CgiReqT.SCHEFUNC1 ,
            CgiReqT.SCHEFUNC2 ,
            CgiReqT.SCHEFUNC3 ,
            CgiReqT.SCHEFUNC4 ,
            CgiReqT.SCHEFUNC5
        })]
        ftp_enable = 15,
        [Enum("mail_enable", 63917, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.SCHEFUNC1 ,
            CgiReqT.SCHEFUNC2 ,
            CgiReqT.SCHEFUNC3 ,
            CgiReqT.SCHEFUNC4 ,
            CgiReqT.SCHEFUNC5
        })]
        mail_enable = 16,
        /// <summary>
        /// reset, at 17, is the highest value. Members are numbered by hand, so a new one needs a
        /// value not yet used; 0 is taken three times over by ScheFunc_0 and its aliases.
        /// </summary>
        [Enum("reset", 63918, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.SCHEFUNC1 ,
            CgiReqT.SCHEFUNC2 ,
            CgiReqT.SCHEFUNC3 ,
            CgiReqT.SCHEFUNC4 ,
            CgiReqT.SCHEFUNC5
        })]
        reset = 17,
        // Names the code uses besides the members above
        disable = ScheFunc_0,
        /// <summary>
        /// disable and none share value 0 with ScheFunc_0, so Enum.Parse on either name gives
        /// ScheFunc_0, while ToString on 0 may return any of the three names. Code that compares
        /// names instead of values can therefore miss a match.
        /// </summary>
        none = ScheFunc_0
    }

    /// <summary>
    /// Scheudle Info List
    /// </summary>
    public enum ScheduleInfoT : int
    {
        /// <summary>
        /// Values are implicit, from 0 for Mode to 4 for EndMinute, so reordering or inserting a
        /// member changes the number of every member after it.
        /// </summary>
        Mode,
        StartHour,
        StartMinute,
        EndHour,
        EndMinute
    }
}

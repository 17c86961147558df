/*
 * Lists the choices for one time setting as enum members. Each member has an Enum attribute
 * holding a code string, a number, a camera-type mask and the CgiReqT.Timezone request tag. All
 * members carry the same mask and the same tag, so only the code string and the number tell them
 * apart. The number rises by one per member in declaration order, from 61123 for TimeZone_1 to
 * 61197 for TimeZone_74. The code string matches the name suffix, not the position, and the
 * integer value of each member comes only from its position.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// 時間タイプ
    /// </summary>
    public enum TimeZoneT
    {
        /// <summary>
        /// TimeZone_1 has implicit integer value 0, so through TimeZone_15 each member's underlying
        /// value is one less than its suffix.
        /// </summary>
        [Enum("1", 61123, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_1,

        /// <summary>
        /// Numbers follow declaration order: TimeZone_2 carries 61124, one above TimeZone_1, and
        /// every later member continues that step of one.
        /// </summary>
        [Enum("2", 61124, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_2,

        /// <summary>
        /// The mask is a bitwise OR of four CameraTypeT members rather than CameraTypeT.All_Camera,
        /// so these values are tagged for exactly those four camera types.
        /// </summary>
        [Enum("3", 61125, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_3,

        [Enum("4", 61126, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_4,

        [Enum("5", 61127, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_5,

        [Enum("6", 61128, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_6,

        [Enum("7", 61129, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_7,

        [Enum("8", 61130, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_8,

        [Enum("9", 61131, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_9,

        [Enum("10", 61132, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_10,

        [Enum("11", 61133, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_11,

        [Enum("12", 61134, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_12,

        [Enum("13", 61135, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_13,

        [Enum("14", 61136, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_14,

        /// <summary>
        /// TimeZone_15 ends the first run with value 14 and number 61137, and the member after it
        /// is not code "16".
        /// </summary>
        [Enum("15", 61137, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_15,

        /// <summary>
        /// TimeZone_75 is placed here by position, not by code, so it takes value 15 and number
        /// 61138. Moving it would change the implicit value of every member in between, while their
        /// literal numbers stayed put and no longer matched position.
        /// </summary>
        [Enum("75", 61138, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_75,

        /// <summary>
        /// Because TimeZone_75 holds slot 15, TimeZone_16 lands on value 16. From here through
        /// TimeZone_48 each member's integer value equals its suffix.
        /// </summary>
        [Enum("16", 61139, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_16,

        [Enum("17", 61140, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_17,

        [Enum("18", 61141, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_18,

        [Enum("19", 61142, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_19,

        [Enum("20", 61143, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_20,

        [Enum("21", 61144, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_21,

        [Enum("22", 61145, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_22,

        [Enum("23", 61146, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_23,

        [Enum("24", 61147, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_24,

        [Enum("25", 61148, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_25,

        [Enum("26", 61149, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_26,

        [Enum("27", 61150, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_27,

        [Enum("28", 61151, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_28,

        [Enum("29", 61152, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_29,

        /// <summary>
        /// The number equals 61123 plus the member's implicit value. For example, TimeZone_30 sits
        /// at value 30 and carries 61153, a quick check after inserting or reordering members.
        /// </summary>
        [Enum("30", 61153, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_30,

        [Enum("31", 61154, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_31,

        [Enum("32", 61155, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_32,

        [Enum("33", 61156, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_33,

        [Enum("34", 61157, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_34,

        [Enum("35", 61158, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_35,

        [Enum("36", 61159, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_36,

        [Enum("37", 61160, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_37,

        [Enum("38", 61161, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_38,

        [Enum("39", 61162, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_39,

        [Enum("40", 61163, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_40, 

        [Enum("41", 61164, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_41,

        [Enum("42", 61165, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_42,

        [Enum("43", 61166, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_43,

        [Enum("44", 61167, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_44,

        [Enum("45", 61168, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_45,

        [Enum("46", 61169, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_46,

        [Enum("47", 61170, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_47,

        /// <summary>
        /// TimeZone_48 closes the run where value equals suffix, with value 48 and number 61171.
        /// </summary>
        [Enum("48", 61171, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_48,

        /// <summary>
        /// TimeZone_76 follows TimeZone_48 the same way TimeZone_75 follows TimeZone_15, taking
        /// value 49 and number 61172 ahead of TimeZone_49.
        /// </summary>
        [Enum("76", 61172, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_76,

        /// <summary>
        /// Since TimeZone_76 took value 49, TimeZone_49 has value 50. TimeZone_50 and TimeZone_51
        /// likewise sit one above their suffixes.
        /// </summary>
        [Enum("49", 61173, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_49, 

        [Enum("50", 61174, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_50,

        [Enum("51", 61175, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_51,

        /// <summary>
        /// TimeZone_53 comes directly after TimeZone_51 with value 53 and number 61176, so from
        /// here to the end the value again equals the suffix.
        /// </summary>
        [Enum("53", 61176, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_53,

        [Enum("54", 61177, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_54,

        [Enum("55", 61178, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_55,

        [Enum("56", 61179, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_56,

        [Enum("57", 61180, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_57,

        [Enum("58", 61181, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_58, 

        [Enum("59", 61182, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_59,

        [Enum("60", 61183, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_60, 

        [Enum("61", 61184, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_61,

        [Enum("62", 61185, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_62,

        [Enum("63", 61186, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_63, 

        [Enum("64", 61187, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_64,

        [Enum("65", 61188, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_65, 

        [Enum("66", 61189, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_66,

        [Enum("67", 61190, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_67, 

        [Enum("68", 61191, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_68,

        [Enum("69", 61192, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_69, 

        [Enum("70", 61193, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_70,

        [Enum("71", 61194, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_71,

        [Enum("72", 61195, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_72,

        [Enum("73", 61196, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_73,

        /// <summary>
        /// TimeZone_74 is the last member, with value 74 and number 61197. A member appended after
        /// it would get value 75, and keeping the step of one means giving it 61198.
        /// </summary>
        [Enum("74", 61197, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.Timezone)]
        TimeZone_74
    }
}

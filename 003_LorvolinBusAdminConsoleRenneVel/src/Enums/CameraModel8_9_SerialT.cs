namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// カメラ型番8-9文字目:型番シリアル の列挙型
    /// </summary>
    public enum CameraModel8_9_SerialT
    {
        /// <summary>
        /// 00
        /// </summary>
        SerialNo0 = 00,
        /// <summary>
        /// 01
        /// </summary>
        SerialNo1 = 01,
        /// <summary>
        /// 02
        /// </summary>
        SerialNo2 = 02,
        /// <summary>
        /// 03
        /// </summary>
        SerialNo3 = 03,
        /// <summary>
        /// 04
        /// </summary>
        SerialNo4 = 04,
        /// <summary>
        /// 05
        /// </summary>
        SerialNo5 = 05,
        /// <summary>
        /// 06
        /// </summary>
        SerialNo6 = 06,
        /// <summary>
        /// 07
        /// </summary>
        SerialNo7 = 07,
        /// <summary>
        /// 08
        /// </summary>
        SerialNo8 = 08,
        /// <summary>
        /// 09
        /// </summary>
        SerialNo9 = 09,
        /// <summary>
        /// 10
        /// </summary>
        SerialNo10 = 10,
        /// <summary>
        /// 11
        /// </summary>
        SerialNo11 = 11,
        /// <summary>
        /// 12
        /// </summary>
        SerialNo12 = 12,
        /// <summary>
        /// 13
        /// </summary>
        SerialNo13 = 13,
        /// <summary>
        /// 14
        /// </summary>
        SerialNo14 = 14,
        /// <summary>
        /// 15
        /// </summary>
        SerialNo15 = 15,
        /// <summary>
        /// 16
        /// </summary>
        SerialNo16 = 16,
        /// <summary>
        /// 17
        /// </summary>
        SerialNo17 = 17,
        /// <summary>
        /// 18
        /// </summary>
        SerialNo18 = 18,
        /// <summary>
        /// 19
        /// </summary>
        SerialNo19 = 19,
        /// <summary>
        /// 20
        /// </summary>
        SerialNo20 = 20,
        /// <summary>
        /// 21
        /// </summary>
        SerialNo21 = 21,
        /// <summary>
        /// 22
        /// </summary>
        SerialNo22 = 22,
        /// <summary>
        /// 23
        /// </summary>
        SerialNo23 = 23,
        /// <summary>
        /// 24
        /// </summary>
        SerialNo24 = 24,
        /// <summary>
        /// 25
        /// </summary>
        SerialNo25 = 25,
        /// <summary>
        /// 26
        /// </summary>
        SerialNo26 = 26,
        /// <summary>
        /// 27
        /// </summary>
        SerialNo27 = 27,
        /// <summary>
        /// 28
        /// </summary>
        SerialNo28 = 28,
        /// <summary>
        /// 29
        /// </summary>
        SerialNo29 = 29,
        /// <summary>
        /// 30
        /// </summary>
        SerialNo30 = 30,
        /// <summary>
        /// 31
        /// </summary>
        SerialNo31 = 31,
        /// <summary>
        /// 32
        /// </summary>
        SerialNo32 = 32,
        /// <summary>
        /// 33
        /// </summary>
        SerialNo33 = 33,
        /// <summary>
        /// 34
        /// </summary>
        SerialNo34 = 34,
        /// <summary>
        /// 35
        /// </summary>
        SerialNo35 = 35,
        /// <summary>
        /// 36
        /// </summary>
        SerialNo36 = 36,
        /// <summary>
        /// 37
        /// </summary>
        SerialNo37 = 37,
        /// <summary>
        /// 38
        /// </summary>
        SerialNo38 = 38,
        /// <summary>
        /// 39
        /// </summary>
        SerialNo39 = 39,
        /// <summary>
        /// 40
        /// </summary>
        SerialNo40 = 40,
        /// <summary>
        /// 41
        /// </summary>
        SerialNo41 = 41,
        /// <summary>
        /// 42
        /// </summary>
        SerialNo42 = 42,
        /// <summary>
        /// 43
        /// </summary>
        SerialNo43 = 43,
        /// <summary>
        /// 44
        /// </summary>
        SerialNo44 = 44,
        /// <summary>
        /// 45
        /// </summary>
        SerialNo45 = 45,
        /// <summary>
        /// 46
        /// </summary>
        SerialNo46 = 46,
        /// <summary>
        /// 47
        /// </summary>
        SerialNo47 = 47,
        /// <summary>
        /// 48
        /// </summary>
        SerialNo48 = 48,
        /// <summary>
        /// 49
        /// </summary>
        SerialNo49 = 49,
        /// <summary>
        /// 50
        /// </summary>
        SerialNo50 = 50,
        /// <summary>
        /// 51
        /// </summary>
        SerialNo51 = 51,
        /// <summary>
        /// 52
        /// </summary>
        SerialNo52 = 52,
        /// <summary>
        /// 53
        /// </summary>
        SerialNo53 = 53,
        /// <summary>
        /// 54
        /// </summary>
        SerialNo54 = 54,
        /// <summary>
        /// 55
        /// </summary>
        SerialNo55 = 55,
        /// <summary>
        /// 56
        /// </summary>
        SerialNo56 = 56,
        /// <summary>
        /// 57
        /// </summary>
        SerialNo57 = 57,
        /// <summary>
        /// 58
        /// </summary>
        SerialNo58 = 58,
        /// <summary>
        /// 59
        /// </summary>
        SerialNo59 = 59,
        /// <summary>
        /// 60
        /// </summary>
        SerialNo60 = 60,
        /// <summary>
        /// 61
        /// </summary>
        SerialNo61 = 61,
        /// <summary>
        /// 62
        /// </summary>
        SerialNo62 = 62,
        /// <summary>
        /// 63
        /// </summary>
        SerialNo63 = 63,
        /// <summary>
        /// 64
        /// </summary>
        SerialNo64 = 64,
        /// <summary>
        /// 65
        /// </summary>
        SerialNo65 = 65,
        /// <summary>
        /// 66
        /// </summary>
        SerialNo66 = 66,
        /// <summary>
        /// 67
        /// </summary>
        SerialNo67 = 67,
        /// <summary>
        /// 68
        /// </summary>
        SerialNo68 = 68,
        /// <summary>
        /// 69
        /// </summary>
        SerialNo69 = 69,
        /// <summary>
        /// 70
        /// </summary>
        SerialNo70 = 70,
        /// <summary>
        /// 71
        /// </summary>
        SerialNo71 = 71,
        /// <summary>
        /// 72
        /// </summary>
        SerialNo72 = 72,
        /// <summary>
        /// 73
        /// </summary>
        SerialNo73 = 73,
        /// <summary>
        /// 74
        /// </summary>
        SerialNo74 = 74,
        /// <summary>
        /// 75
        /// </summary>
        SerialNo75 = 75,
        /// <summary>
        /// 76
        /// </summary>
        SerialNo76 = 76,
        /// <summary>
        /// 77
        /// </summary>
        SerialNo77 = 77,
        /// <summary>
        /// 78
        /// </summary>
        SerialNo78 = 78,
        /// <summary>
        /// 79
        /// </summary>
        SerialNo79 = 79,
        /// <summary>
        /// 80
        /// </summary>
        SerialNo80 = 80,
        /// <summary>
        /// 81
        /// </summary>
        SerialNo81 = 81,
        /// <summary>
        /// 82
        /// </summary>
        SerialNo82 = 82,
        /// <summary>
        /// 83
        /// </summary>
        SerialNo83 = 83,
        /// <summary>
        /// 84
        /// </summary>
        SerialNo84 = 84,
        /// <summary>
        /// 85
        /// </summary>
        SerialNo85 = 85,
        /// <summary>
        /// 86
        /// </summary>
        SerialNo86 = 86,
        /// <summary>
        /// 87
        /// </summary>
        SerialNo87 = 87,
        /// <summary>
        /// 88
        /// </summary>
        SerialNo88 = 88,
        /// <summary>
        /// 89
        /// </summary>
        SerialNo89 = 89,
        /// <summary>
        /// 90
        /// </summary>
        SerialNo90 = 90,
        /// <summary>
        /// 91
        /// </summary>
        SerialNo91 = 91,
        /// <summary>
        /// 92
        /// </summary>
        SerialNo92 = 92,
        /// <summary>
        /// 93
        /// </summary>
        SerialNo93 = 93,
        /// <summary>
        /// 94
        /// </summary>
        SerialNo94 = 94,
        /// <summary>
        /// 95
        /// </summary>
        SerialNo95 = 95,
        /// <summary>
        /// 96
        /// </summary>
        SerialNo96 = 96,
        /// <summary>
        /// 97
        /// </summary>
        SerialNo97 = 97,
        /// <summary>
        /// 98
        /// </summary>
        SerialNo98 = 98,
        /// <summary>
        /// 99
        /// </summary>
        SerialNo99 = 99,
        /// <summary>
        /// Z（上記以外どれでもない）
        /// </summary>
        SerialNoZ = 100
    }
}

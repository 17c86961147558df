/*
 * Declares the enums that describe cameras, title positions and capability kinds. Camera numbers
 * and title positions are tagged with Common.Enum attributes. Each attribute pairs a member with a
 * string code, a number, a CameraTypeT mask and a list of CgiReqT request kinds. CameraTypeT
 * supplies those masks as bit flags that can be combined. CapabilityT lists the capability kinds
 * and gives the last one an extra alias name.
 */
using System;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
  /// <summary>
  /// The members have no explicit values, so they run from 0 to 3, one below the number in their
  /// names and string codes. For example, CameraNo_3 has the value 2 while its string code is "3".
  /// All four attributes are identical except for that string.
  /// </summary>
  public enum CameraNoT
  {
    /// <summary>
    /// The mask is Next_Multi_Camera alone, unlike the title positions, which use All_Camera. The
    /// request list holds 52 kinds: AIN_CH1 to AIN_CH3, ACMD_CH, then Notice1_orgvmdcamID through
    /// Notice48_orgvmdcamID.
    /// </summary>
    [Common.Enum("1", 60597, CameraTypeT.Next_Multi_Camera, CgiReqT.AIN_CH1, CgiReqT.AIN_CH2, CgiReqT.AIN_CH3, CgiReqT.ACMD_CH, CgiReqT.Notice1_orgvmdcamID, CgiReqT.Notice2_orgvmdcamID, CgiReqT.Notice3_orgvmdcamID, CgiReqT.Notice4_orgvmdcamID, CgiReqT.Notice5_orgvmdcamID, CgiReqT.Notice6_orgvmdcamID, CgiReqT.Notice7_orgvmdcamID, CgiReqT.Notice8_orgvmdcamID, CgiReqT.Notice9_orgvmdcamID, CgiReqT.Notice10_orgvmdcamID, CgiReqT.Notice11_orgvmdcamID, CgiReqT.Notice12_orgvmdcamID, CgiReqT.Notice13_orgvmdcamID, CgiReqT.Notice14_orgvmdcamID, CgiReqT.Notice15_orgvmdcamID, CgiReqT.Notice16_orgvmdcamID, CgiReqT.Notice17_orgvmdcamID, CgiReqT.Notice18_orgvmdcamID, CgiReqT.Notice19_orgvmdcamID, CgiReqT.Notice20_orgvmdcamID, CgiReqT.Notice21_orgvmdcamID, CgiReqT.Notice22_orgvmdcamID, CgiReqT.Notice23_orgvmdcamID, CgiReqT.Notice24_orgvmdcamID, CgiReqT.Notice25_orgvmdcamID, CgiReqT.Notice26_orgvmdcamID, CgiReqT.Notice27_orgvmdcamID, CgiReqT.Notice28_orgvmdcamID, CgiReqT.Notice29_orgvmdcamID, CgiReqT.Notice30_orgvmdcamID, CgiReqT.Notice31_orgvmdcamID, CgiReqT.Notice32_orgvmdcamID, CgiReqT.Notice33_orgvmdcamID, CgiReqT.Notice34_orgvmdcamID, CgiReqT.Notice35_orgvmdcamID, CgiReqT.Notice36_orgvmdcamID, CgiReqT.Notice37_orgvmdcamID, CgiReqT.Notice38_orgvmdcamID, CgiReqT.Notice39_orgvmdcamID, CgiReqT.Notice40_orgvmdcamID, CgiReqT.Notice41_orgvmdcamID, CgiReqT.Notice42_orgvmdcamID, CgiReqT.Notice43_orgvmdcamID, CgiReqT.Notice44_orgvmdcamID, CgiReqT.Notice45_orgvmdcamID, CgiReqT.Notice46_orgvmdcamID, CgiReqT.Notice47_orgvmdcamID, CgiReqT.Notice48_orgvmdcamID)]
    CameraNo_1,
    [Common.Enum("2", 60597, CameraTypeT.Next_Multi_Camera, CgiReqT.AIN_CH1, CgiReqT.AIN_CH2, CgiReqT.AIN_CH3, CgiReqT.ACMD_CH, CgiReqT.Notice1_orgvmdcamID, CgiReqT.Notice2_orgvmdcamID, CgiReqT.Notice3_orgvmdcamID, CgiReqT.Notice4_orgvmdcamID, CgiReqT.Notice5_orgvmdcamID, CgiReqT.Notice6_orgvmdcamID, CgiReqT.Notice7_orgvmdcamID, CgiReqT.Notice8_orgvmdcamID, CgiReqT.Notice9_orgvmdcamID, CgiReqT.Notice10_orgvmdcamID, CgiReqT.Notice11_orgvmdcamID, CgiReqT.Notice12_orgvmdcamID, CgiReqT.Notice13_orgvmdcamID, CgiReqT.Notice14_orgvmdcamID, CgiReqT.Notice15_orgvmdcamID, CgiReqT.Notice16_orgvmdcamID, CgiReqT.Notice17_orgvmdcamID, CgiReqT.Notice18_orgvmdcamID, CgiReqT.Notice19_orgvmdcamID, CgiReqT.Notice20_orgvmdcamID, CgiReqT.Notice21_orgvmdcamID, CgiReqT.Notice22_orgvmdcamID, CgiReqT.Notice23_orgvmdcamID, CgiReqT.Notice24_orgvmdcamID, CgiReqT.Notice25_orgvmdcamID, CgiReqT.Notice26_orgvmdcamID, CgiReqT.Notice27_orgvmdcamID, CgiReqT.Notice28_orgvmdcamID, CgiReqT.Notice29_orgvmdcamID, CgiReqT.Notice30_orgvmdcamID, CgiReqT.Notice31_orgvmdcamID, CgiReqT.Notice32_orgvmdcamID, CgiReqT.Notice33_orgvmdcamID, CgiReqT.Notice34_orgvmdcamID, CgiReqT.Notice35_orgvmdcamID, CgiReqT.Notice36_orgvmdcamID, CgiReqT.Notice37_orgvmdcamID, CgiReqT.Notice38_orgvmdcamID, CgiReqT.Notice39_orgvmdcamID, CgiReqT.Notice40_orgvmdcamID, CgiReqT.Notice41_orgvmdcamID, CgiReqT.Notice42_orgvmdcamID, CgiReqT.Notice43_orgvmdcamID, CgiReqT.Notice44_orgvmdcamID, CgiReqT.Notice45_orgvmdcamID, CgiReqT.Notice46_orgvmdcamID, CgiReqT.Notice47_orgvmdcamID, CgiReqT.Notice48_orgvmdcamID)]
    CameraNo_2,
    [Common.Enum("3", 60597, CameraTypeT.Next_Multi_Camera, CgiReqT.AIN_CH1, CgiReqT.AIN_CH2, CgiReqT.AIN_CH3, CgiReqT.ACMD_CH, CgiReqT.Notice1_orgvmdcamID, CgiReqT.Notice2_orgvmdcamID, CgiReqT.Notice3_orgvmdcamID, CgiReqT.Notice4_orgvmdcamID, CgiReqT.Notice5_orgvmdcamID, CgiReqT.Notice6_orgvmdcamID, CgiReqT.Notice7_orgvmdcamID, CgiReqT.Notice8_orgvmdcamID, CgiReqT.Notice9_orgvmdcamID, CgiReqT.Notice10_orgvmdcamID, CgiReqT.Notice11_orgvmdcamID, CgiReqT.Notice12_orgvmdcamID, CgiReqT.Notice13_orgvmdcamID, CgiReqT.Notice14_orgvmdcamID, CgiReqT.Notice15_orgvmdcamID, CgiReqT.Notice16_orgvmdcamID, CgiReqT.Notice17_orgvmdcamID, CgiReqT.Notice18_orgvmdcamID, CgiReqT.Notice19_orgvmdcamID, CgiReqT.Notice20_orgvmdcamID, CgiReqT.Notice21_orgvmdcamID, CgiReqT.Notice22_orgvmdcamID, CgiReqT.Notice23_orgvmdcamID, CgiReqT.Notice24_orgvmdcamID, CgiReqT.Notice25_orgvmdcamID, CgiReqT.Notice26_orgvmdcamID, CgiReqT.Notice27_orgvmdcamID, CgiReqT.Notice28_orgvmdcamID, CgiReqT.Notice29_orgvmdcamID, CgiReqT.Notice30_orgvmdcamID, CgiReqT.Notice31_orgvmdcamID, CgiReqT.Notice32_orgvmdcamID, CgiReqT.Notice33_orgvmdcamID, CgiReqT.Notice34_orgvmdcamID, CgiReqT.Notice35_orgvmdcamID, CgiReqT.Notice36_orgvmdcamID, CgiReqT.Notice37_orgvmdcamID, CgiReqT.Notice38_orgvmdcamID, CgiReqT.Notice39_orgvmdcamID, CgiReqT.Notice40_orgvmdcamID, CgiReqT.Notice41_orgvmdcamID, CgiReqT.Notice42_orgvmdcamID, CgiReqT.Notice43_orgvmdcamID, CgiReqT.Notice44_orgvmdcamID, CgiReqT.Notice45_orgvmdcamID, CgiReqT.Notice46_orgvmdcamID, CgiReqT.Notice47_orgvmdcamID, CgiReqT.Notice48_orgvmdcamID)]
    CameraNo_3,
    /// <summary>
    /// A further camera number would need this whole 52-entry request list copied into its
    /// attribute, with the string code and number chosen to match.
    /// </summary>
    [Common.Enum("4", 60597, CameraTypeT.Next_Multi_Camera, CgiReqT.AIN_CH1, CgiReqT.AIN_CH2, CgiReqT.AIN_CH3, CgiReqT.ACMD_CH, CgiReqT.Notice1_orgvmdcamID, CgiReqT.Notice2_orgvmdcamID, CgiReqT.Notice3_orgvmdcamID, CgiReqT.Notice4_orgvmdcamID, CgiReqT.Notice5_orgvmdcamID, CgiReqT.Notice6_orgvmdcamID, CgiReqT.Notice7_orgvmdcamID, CgiReqT.Notice8_orgvmdcamID, CgiReqT.Notice9_orgvmdcamID, CgiReqT.Notice10_orgvmdcamID, CgiReqT.Notice11_orgvmdcamID, CgiReqT.Notice12_orgvmdcamID, CgiReqT.Notice13_orgvmdcamID, CgiReqT.Notice14_orgvmdcamID, CgiReqT.Notice15_orgvmdcamID, CgiReqT.Notice16_orgvmdcamID, CgiReqT.Notice17_orgvmdcamID, CgiReqT.Notice18_orgvmdcamID, CgiReqT.Notice19_orgvmdcamID, CgiReqT.Notice20_orgvmdcamID, CgiReqT.Notice21_orgvmdcamID, CgiReqT.Notice22_orgvmdcamID, CgiReqT.Notice23_orgvmdcamID, CgiReqT.Notice24_orgvmdcamID, CgiReqT.Notice25_orgvmdcamID, CgiReqT.Notice26_orgvmdcamID, CgiReqT.Notice27_orgvmdcamID, CgiReqT.Notice28_orgvmdcamID, CgiReqT.Notice29_orgvmdcamID, CgiReqT.Notice30_orgvmdcamID, CgiReqT.Notice31_orgvmdcamID, CgiReqT.Notice32_orgvmdcamID, CgiReqT.Notice33_orgvmdcamID, CgiReqT.Notice34_orgvmdcamID, CgiReqT.Notice35_orgvmdcamID, CgiReqT.Notice36_orgvmdcamID, CgiReqT.Notice37_orgvmdcamID, CgiReqT.Notice38_orgvmdcamID, CgiReqT.Notice39_orgvmdcamID, CgiReqT.Notice40_orgvmdcamID, CgiReqT.Notice41_orgvmdcamID, CgiReqT.Notice42_orgvmdcamID, CgiReqT.Notice43_orgvmdcamID, CgiReqT.Notice44_orgvmdcamID, CgiReqT.Notice45_orgvmdcamID, CgiReqT.Notice46_orgvmdcamID, CgiReqT.Notice47_orgvmdcamID, CgiReqT.Notice48_orgvmdcamID)]
    CameraNo_4
  }

  /// <summary>
  /// Each single type is a distinct power of two, so types can be joined with a bitwise OR and
  /// tested with AND. For example, Next_S_Camera | High_S_Camera is 0x21 (33), and masking that
  /// with AI_X_Camera gives 0, meaning AI_X_Camera is not included.
  /// </summary>
  [Flags]
  public enum CameraTypeT : int
  {
    Next_S_Camera = 1,
    AI_X_Camera = 2,
    AI_360Degree_Camera = 4,
    IPROmini_AI_Camera = 8,
    /// <summary>
    /// 0x10 is 16, the fifth bit. The camera-number attributes use this mask on its own.
    /// </summary>
    Next_Multi_Camera = 0x10,
    High_S_Camera = 0x20,
    /// <summary>
    /// 0x3F is 63, which is 1+2+4+8+16+32, the union of all six types above. A new type placed at
    /// 0x40 would fall outside this mask unless this value were raised to 0x7F.
    /// </summary>
    All_Camera = 0x3F
  }

  /// <summary>
  /// The values are set explicitly from 0 to 5. Each string code equals its member name. The
  /// attribute numbers rise in step with the values, following the pattern number = 60521 + value;
  /// for example, ur = 2 carries 60523.
  /// </summary>
  public enum CameraTitlePosT
  {
    /// <summary>
    /// Every position uses the All_Camera mask and the same eight request kinds: the four CAMIDPOSI
    /// kinds and the four OSDPOSI kinds. A new position would need the same list and the next
    /// number in the sequence to keep that pattern.
    /// </summary>
    [Common.Enum("ul", 60521, CameraTypeT.All_Camera, CgiReqT.CAMIDPOSI, CgiReqT.CAMIDPOSI_CH2, CgiReqT.CAMIDPOSI_CH3, CgiReqT.CAMIDPOSI_CH4, CgiReqT.OSDPOSI, CgiReqT.OSDPOSI_CH2, CgiReqT.OSDPOSI_CH3, CgiReqT.OSDPOSI_CH4)]
    ul = 0,
    [Common.Enum("bl", 60522, CameraTypeT.All_Camera, CgiReqT.CAMIDPOSI, CgiReqT.CAMIDPOSI_CH2, CgiReqT.CAMIDPOSI_CH3, CgiReqT.CAMIDPOSI_CH4, CgiReqT.OSDPOSI, CgiReqT.OSDPOSI_CH2, CgiReqT.OSDPOSI_CH3, CgiReqT.OSDPOSI_CH4)]
    bl = 1,
    [Common.Enum("ur", 60523, CameraTypeT.All_Camera, CgiReqT.CAMIDPOSI, CgiReqT.CAMIDPOSI_CH2, CgiReqT.CAMIDPOSI_CH3, CgiReqT.CAMIDPOSI_CH4, CgiReqT.OSDPOSI, CgiReqT.OSDPOSI_CH2, CgiReqT.OSDPOSI_CH3, CgiReqT.OSDPOSI_CH4)]
    ur = 2,
    [Common.Enum("br", 60524, CameraTypeT.All_Camera, CgiReqT.CAMIDPOSI, CgiReqT.CAMIDPOSI_CH2, CgiReqT.CAMIDPOSI_CH3, CgiReqT.CAMIDPOSI_CH4, CgiReqT.OSDPOSI, CgiReqT.OSDPOSI_CH2, CgiReqT.OSDPOSI_CH3, CgiReqT.OSDPOSI_CH4)]
    br = 3,
    [Common.Enum("uc", 60525, CameraTypeT.All_Camera, CgiReqT.CAMIDPOSI, CgiReqT.CAMIDPOSI_CH2, CgiReqT.CAMIDPOSI_CH3, CgiReqT.CAMIDPOSI_CH4, CgiReqT.OSDPOSI, CgiReqT.OSDPOSI_CH2, CgiReqT.OSDPOSI_CH3, CgiReqT.OSDPOSI_CH4)]
    uc = 4,
    [Common.Enum("bc", 60526, CameraTypeT.All_Camera, CgiReqT.CAMIDPOSI, CgiReqT.CAMIDPOSI_CH2, CgiReqT.CAMIDPOSI_CH3, CgiReqT.CAMIDPOSI_CH4, CgiReqT.OSDPOSI, CgiReqT.OSDPOSI_CH2, CgiReqT.OSDPOSI_CH3, CgiReqT.OSDPOSI_CH4)]
    bc = 5
  }

  /// <summary>
  /// The kinds start at 1, not 0, so default(CapabilityT) is not a named member.
  /// </summary>
  public enum CapabilityT
  {
    /// <summary>
    /// CAPABILITY is 1 and CAPABILITY_2 is 2, so the kinds can be walked by counting upward from
    /// the first value to CAPABILITY_v.
    /// </summary>
    CAPABILITY = 1,
    CAPABILITY_2 = 2,
    /// <summary>
    /// The last capability kind (the end of the capability request loop).
    /// </summary>
    CAPABILITY_v = CAPABILITY_2
  }
}

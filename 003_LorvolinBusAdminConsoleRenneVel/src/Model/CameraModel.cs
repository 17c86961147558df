/*
 * Parses a camera model string into enum-typed parts and answers capability questions that depend
 * on the camera type. The constructor picks one of two regex layouts and uses reflection over
 * attribute-tagged private fields to store the whole match, prefix, standard code and suffix. It
 * then reads fixed character positions of the standard code into the enum properties and scans the
 * suffix for flag names. The reflection tables and the suffix name table are built once in the
 * static constructor and shared by all instances. Subclasses override the virtual capability
 * methods, and CameraModel_Factory picks the subclass from a CameraTypeT.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Lorvolin.Bus.AdminConsole.AcWpfControl;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Model
{
    /// <summary>
    /// Each property is tagged with the character positions it takes in the standard code. If the
    /// string matches neither regex, every property keeps its enum's zero value and the standard
    /// code stays empty.
    /// </summary>
    public abstract class CameraModel
    {
        [CameraModelDigits(0, 0)]
        public CameraModel4_SeriesT Series { get; private set; }

        [CameraModelDigits(1, 1)]
        public CameraModel5_FormT Form { get; private set; }

        [CameraModelDigits(2, 2)]
        public CameraModel6_EnvironmentT Environment { get; private set; }

        [CameraModelDigits(3, 3)]
        public CameraModel7_ResolutionT Resolution { get; private set; }

        [CameraModelDigits(4, 5)]
        public CameraModel8_9_SerialT Serial { get; private set; }

        /// <summary>
        /// The whole-length range 0..int.MaxValue can never be below a standard's length, and
        /// Suffix lies outside the Series-to-Serial loop, so only SetSuffixProperty fills this
        /// property.
        /// </summary>
        [CameraModelDigits(true)]
        public CameraModelEnd_SuffixT Suffix { get; private set; }

        /// <summary>
        /// The CameraModelFixT value on each field is the regex group it receives. All gets group
        /// 0, the whole matched text, which replaces the raw string the constructor stored first.
        /// </summary>
        [CameraModelFix(CameraModelFixT.All)]
        private string m_CameraModel = String.Empty;

        [CameraModelFix(CameraModelFixT.Prefix)]
        private string m_Prefix = String.Empty;

        [CameraModelFix(CameraModelFixT.Standard)]
        private string m_Standard = String.Empty;

        [CameraModelFix(CameraModelFixT.Suffix)]
        private string m_Suffix = String.Empty;

        /// <summary>
        /// New layout has three hyphen-separated parts, and the greedy first group absorbs extra
        /// hyphens: "A-B-C-D" gives prefix "A-B", standard "C", suffix "D".
        /// </summary>
        private static readonly Regex NewCameraModelRegex = new Regex(@"(.*)-(.*)-(.*)");
        /// <summary>
        /// Old layout takes any one character plus four digits after the hyphen as the standard and
        /// the rest as the suffix: "XY-A1234LV" gives prefix "XY", standard "A1234", suffix "LV".
        /// </summary>
        private static readonly Regex OldCameraModelRegex = new Regex(@"(.*)-(.[0-9]{4})(.*)");

        private static Dictionary<PropertyInfo, CameraModelDigitsAttribute>
            PropertyInfoDic = null;
        private static Dictionary<FieldInfo, CameraModelFixAttribute> FieldInfoDic = null;
        private static Dictionary<string, CameraModelEnd_SuffixT> SuffixDic = null;

        private const int SeriesStartDigits = 0;
        private const int SeriesEndDigits = 0;
        private const int FormStartDigits = 1;
        private const int FormesEndDigits = 1;
        private const int EnvironmentStartDigits = 2;
        private const int EnvironmentEndDigits = 2;
        private const int ResolutionStartDigits = 3;
        private const int ResolutionEndDigits = 3;
        private const int SerialStartDigits = 4;
        private const int SerialEndDigits = 5;

        /// <summary>
        /// Runs once before first use, so the lookup tables exist before any instance constructor
        /// reads them.
        /// </summary>
        static CameraModel()
        {
            var type = typeof(CameraModel);
            PropertyInfoDic = GetInfoDic<PropertyInfo, CameraModelDigitsAttribute>(type.GetProperties());
            FieldInfoDic = GetInfoDic<FieldInfo, CameraModelFixAttribute>(
                type.GetFields(BindingFlags.NonPublic | BindingFlags.Instance));
            SuffixDic = GetSuffixDic();
        }

        public CameraModel(string strCameraModel)
        {
            m_CameraModel = strCameraModel;
            Regex regex;
            // The order of the three calls matters because SetFieldValues fills m_Standard and
            // m_Suffix, which the next two calls read. On null or non-matching input nothing is
            // parsed, and GetWholeModel returns the input unchanged.
            if (strCameraModel != null && GetRegexByCameraModel(strCameraModel, out regex))
            {
                SetFieldValues(regex, strCameraModel);
                SetPropertyByStandard();
                SetSuffixProperty();
            }
        }

        private static Dictionary<string, CameraModelEnd_SuffixT> GetSuffixDic()
        {
            Dictionary<string, CameraModelEnd_SuffixT> dic = new Dictionary<string, CameraModelEnd_SuffixT>();
            // Names are inserted in descending order of enum value, which is the order
            // SetSuffixProperty tries them in.
            foreach (var item in
                typeof(CameraModelEnd_SuffixT).GetEnumValues().OfType<CameraModelEnd_SuffixT>()
                    .OrderByDescending(v => v).ToList())
            {
                dic.Add(item.ToString(), item);
            }
            return dic;
        }

        private static Dictionary<T1, T2> GetInfoDic<T1, T2>(T1[] memberInfos) where T1 : MemberInfo
        {
            var infoDic = new Dictionary<T1, T2>();
            if (memberInfos != null)
            {
                foreach (var item in memberInfos)
                {
                    // Only members for which the lookup returns an attribute are kept, so each
                    // dictionary holds tagged members only. A null array gives an empty
                    // dictionary.
                    var att = DescriptionHelper.GetMemberDescription<T2>(item);

                    if (att != null)
                    {
                        infoDic.AddOrUpdate(item, att);
                    }
                }
            }
            return infoDic;
        }

        private void SetSuffixProperty()
        {
            Suffix = CameraModelEnd_SuffixT.Default;
            if (m_Suffix.IsNotNullOrEmpty() && SuffixDic != null)
            {
                string strSuffix = m_Suffix;
                // Each enum name found in the remaining suffix text is OR-ed into Suffix, and all
                // occurrences of that name are removed, so letters used by one name cannot match a
                // later one. The scan stops once no text is left; "LV" ends as Default | L | V.
                foreach (var item in SuffixDic)
                {
                    if (strSuffix.Contains(item.Key))
                    {
                        Suffix |= item.Value;
                        strSuffix = strSuffix.Replace(item.Key, String.Empty);
                    }
                    if (strSuffix.IsNullOrEmpty())
                    {
                        break;
                    }
                }
            }
        }

        private void SetPropertyByStandard()
        {
            int strStandardLength = m_Standard.Length;

            // Each order name is found as a substring of a property's type name, for example
            // Series in CameraModel4_SeriesT.
            for (var i = CameraModelOrderT.Series; i <= CameraModelOrderT.Serial; i++)
            {
                if (PropertyInfoDic.Any(v => v.Key.PropertyType.UnderlyingSystemType.ToString().Contains(i.ToString())))
                {
                    var item = PropertyInfoDic.FirstOrDefault(v => v.Key.PropertyType.UnderlyingSystemType.ToString().Contains(i.ToString()));
                    var info = item.Key;
                    var att = item.Value;
                    // A part is read only when the standard is longer than its end index. "A1234"
                    // fills Series, Form, Environment and Resolution from indices 0 to 3, but
                    // leaves Serial (end index 5) at its default.
                    if (strStandardLength > att.EndDigits)
                    {
                        var tmp = String.Empty;
                        object parameter;
                        try
                        {
                            // Single-position parts take one character. Serial takes everything
                            // from index 4 to the end, so a 7-character standard gives a
                            // 3-character serial.
                            tmp = (m_Standard.Substring(att.StartDigits, att.GetLength(i, strStandardLength)));
                            parameter = Enum.Parse(info.PropertyType.UnderlyingSystemType, tmp);
                        }
                        catch (Exception e)
                        {
                            // An unparsable slice sets the property to its enum's zero value
                            // instead of aborting construction, and the failure is logged with the
                            // slice.
                            parameter = Activator.CreateInstance(info.PropertyType.UnderlyingSystemType);
                            LogHelper.WriteLog(e, String.Format("i={0}, m_Standard={1}, tmp={2}, PropertyType.UnderlyingSystemType={3}", i, m_Standard, tmp, info.PropertyType.UnderlyingSystemType));
                        }
                        info.SetValue(this, parameter);
                    }
                }
            }
        }

        private void SetFieldValues(Regex regex, String strCameraModel)
        {
            var match = regex.Match(strCameraModel);
            var groups = match.Groups;
            if (groups != null)
            {
                // Both regexes yield four groups, so this goes through All, Prefix, Standard and
                // Suffix, writing group i into the field tagged with i.
                var lenmath = (CameraModelFixT)groups.Count;
                for (var i = CameraModelFixT.All; i < lenmath; i++)
                {
                    if (FieldInfoDic.Any(v => v.Value.CameraModelFix == i))
                    {
                        FieldInfoDic.FirstOrDefault(v => v.Value.CameraModelFix == i).Key.SetValue(this, groups[(int)i].Value);
                    }
                }
            }
        }

        private bool GetRegexByCameraModel(string strCameraModel, out Regex regex)
        {
            if (NewCameraModelRegex.IsMatch(strCameraModel))
            {
                regex = NewCameraModelRegex;
            }
            else if (OldCameraModelRegex.IsMatch(strCameraModel))
            {
                regex = OldCameraModelRegex;
            }
            else
            {
                regex = null;
            }
            return regex != null;
        }

        /// <summary>
        /// The base answers are defaults that the camera-type subclasses override.
        /// </summary>
        public virtual CameraChannelNoT GetCameraChannelNo()
        {
            return CameraChannelNoT.Default;
        }

        public virtual ZoomTypeT GetZoomType()
        {
            return ZoomTypeT.Default;
        }

        public virtual bool IsAudioMonitorExists()
        {
            return false;
        }

        public virtual bool IsInnerBox()
        {
            return true;
        }

        public bool IsIRLedExists()
        {
            return Suffix.HasFlag(CameraModelEnd_SuffixT.L);
        }

        public bool IsInner()
        {
            return Environment == CameraModel6_EnvironmentT.InnerDoor || Environment == CameraModel6_EnvironmentT.InnerDoor_Bandal;
        }

        public bool IsBox()
        {
            return Form == CameraModel5_FormT.Box;
        }

        public string GetWholeModel()
        {
            return m_CameraModel;
        }

        public string GetStandardModel()
        {
            return m_Standard;
        }

        private class CameraModelDigitsAttribute : Attribute
        {
            const int DIGIT = 1;

            public int StartDigits { get; private set; }
            public int EndDigits { get; private set; }

            public CameraModelDigitsAttribute(int tmpStartDigits, int tmpEndDigits)
            {
                this.StartDigits = tmpStartDigits;
                this.EndDigits = tmpEndDigits;
            }

            /// <summary>
            /// True spans the whole code, from 0 to int.MaxValue; false marks no position with -1.
            /// </summary>
            public CameraModelDigitsAttribute(bool isAllLength)
            {
                if (isAllLength)
                {
                    this.StartDigits = 0;
                    this.EndDigits = int.MaxValue;
                }
                else
                {
                    this.StartDigits = -1;
                    this.EndDigits = -1;
                }
            }

            public int GetLength(CameraModelOrderT order, int standardLength)
            {
                // The range is inclusive, so (4,5) gives 2. Serial ignores this and runs to the
                // end of the standard code.
                var length = EndDigits - StartDigits + DIGIT;
                if (order == CameraModelOrderT.Serial)
                {
                    length = standardLength - StartDigits;
                }
                return length;
            }
        }

        private class CameraModelFixAttribute : Attribute
        {
            public CameraModelFixT CameraModelFix { get; private set; }
            public CameraModelFixAttribute(CameraModelFixT fix)
            {
                this.CameraModelFix = fix;
            }
        }

        /// <summary>
        /// Values double as the regex group numbers that SetFieldValues writes.
        /// </summary>
        private enum CameraModelFixT
        {
            All = 0,
            Prefix,
            Standard,
            Suffix,
        }

        /// <summary>
        /// SetPropertyByStandard matches these names as substrings of property type names, and its
        /// loop never reaches Suffix.
        /// </summary>
        private enum CameraModelOrderT
        {
            Series = 0,
            Form,
            Environment,
            Resolution,
            Serial,
            Suffix,
        }
    }

    public class CameraModel_Next_S : CameraModel
    {
        public CameraModel_Next_S(String strCameraModel)
            : base(strCameraModel)
        {
        }
    }

    public class CameraModel_AI_X : CameraModel
    {
        public CameraModel_AI_X(String strCameraModel)
            : base(strCameraModel)
        {
        }

        public override bool IsAudioMonitorExists()
        {
            return Resolution != CameraModel7_ResolutionT.Resolution4K_9M_12M;
        }

        public override bool IsInnerBox()
        {
            // For this type the answer depends only on the environment, not the form.
            return IsInner();
        }
    }

    public class CameraModel_360Degree : CameraModel
    {
        public CameraModel_360Degree(String strCameraModel)
            : base(strCameraModel)
        {
        }
    }

    public class CameraModel_IPROmini_AI : CameraModel
    {
        public CameraModel_IPROmini_AI(String strCameraModel)
            : base(strCameraModel)
        {
        }
    }

    public class CameraModel_Next_Multi : CameraModel
    {
        public CameraModel_Next_Multi(String strCameraModel)
            : base(strCameraModel)
        {
        }

        public override CameraChannelNoT GetCameraChannelNo()
        {
            CameraChannelNoT channelNo = CameraChannelNoT.Default;
            var strStandardModel = this.GetStandardModel();
            if (strStandardModel.IsNotNullOrEmpty())
            {
                // The channel number is the last character of the standard code, so "ABCD2" parses
                // "2". If parsing fails, TryParse leaves the enum's zero value, and an empty
                // standard keeps Default.
                Enum.TryParse(strStandardModel.Last().ToString(), out channelNo);
            }
            return channelNo;
        }

        public override ZoomTypeT GetZoomType()
        {
            return this.Resolution == CameraModel7_ResolutionT.Resolution4M ?
                        ZoomTypeT.ZoomFocusAdjust : ZoomTypeT.EXZoom;
        }
    }

    public class CameraModel_High_S : CameraModel
    {
        public CameraModel_High_S(String strCameraModel)
            : base(strCameraModel)
        {
        }

        public override ZoomTypeT GetZoomType()
        {
            return this.Suffix.HasFlag(CameraModelEnd_SuffixT.V) ?
                        ZoomTypeT.ZoomFocusAdjust : ZoomTypeT.EXOpticalZoom;
        }

        public override bool IsAudioMonitorExists()
        {
            return Resolution != CameraModel7_ResolutionT.Resolution4K_9M_12M
                    && Resolution != CameraModel7_ResolutionT.Resolution6K_24M;
        }

        public override bool IsInnerBox()
        {
            // Unlike the base, this requires both an inner environment and a box form.
            return IsInner() && IsBox();
        }
    }

    public static class CameraModel_Factory
    {
        public static CameraModel Create(CameraTypeT cameraType, String strCameraModel)
        {
            CameraModel model;
            switch (cameraType)
            {
                case CameraTypeT.Next_S_Camera:
                    model = new CameraModel_Next_S(strCameraModel);
                    break;
                case CameraTypeT.AI_X_Camera:
                    model = new CameraModel_AI_X(strCameraModel);
                    break;
                case CameraTypeT.AI_360Degree_Camera:
                    model = new CameraModel_360Degree(strCameraModel);
                    break;
                case CameraTypeT.IPROmini_AI_Camera:
                    model = new CameraModel_IPROmini_AI(strCameraModel);
                    break;
                case CameraTypeT.Next_Multi_Camera:
                    model = new CameraModel_Next_Multi(strCameraModel);
                    break;
                case CameraTypeT.High_S_Camera:
                    model = new CameraModel_High_S(strCameraModel);
                    break;
                // Unrecognised camera types fall back to the 360-degree model, which keeps all
                // base defaults.
                default:
                    model = new CameraModel_360Degree(strCameraModel);
                    break;
            }
            return model;
        }
    }
}

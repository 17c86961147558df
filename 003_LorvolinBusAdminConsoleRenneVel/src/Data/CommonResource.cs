/*
 * Builds and caches lookup tables that tie enum types, camera commands (CgiReqT) and display
 * values to the attributes declared on enum fields. Screens can then fill option lists, labels and
 * command values without repeating reflection. Each table is a static field that starts null and
 * is filled by a private Get... builder on the first read of its property. Most builders catch and
 * log exceptions and return whatever they had collected, and that partial result is then cached.
 * EnumAttributeDic, filtered by the current camera model, is the base from which CgiReqEnumSource,
 * CgiReqEnumType and the per-field lookups are derived through typeList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Data
{
    /// <summary>
    /// アプリケーションリソース/静的リソースを集約
    /// </summary>
    public class CommonResource
    {
        /// <summary>
        /// 画面－画像アスペクト比の定義
        /// </summary>
        public static Dictionary<ImageRatioT,Point> ImageRatioPointDic
        {
            get
            {
                // Built on first read and kept for the life of the process; later reads return the
                // same dictionary instance.
                if (m_ImageRatioPointDic == null)
                {
                    m_ImageRatioPointDic = GetImageRatioPointDic();
                }
                return m_ImageRatioPointDic;
            }
        }

        /// <summary>
        /// 設定リクエストの操作結果テキストリソース
        /// </summary>
        public static Dictionary<CgiReqT, Tuple<int, Dictionary<int,EnumAttribute>>> UpdateResultLabelDic
        {
            get
            {
                // The result is cached even if the builder logged an exception partway through, so
                // a failure leaves a partial table for the rest of the run.
                if (updateResultLabelDic == null)
                {
                    updateResultLabelDic = GetUpdateResultLabelDic();
                }
                return updateResultLabelDic;
            }
        }

        /// <summary>
        /// Pairs each CgiReqT whose parameter model has a ResultTxtId with that text id and the
        /// camera-filtered option table for the same request. For example, a request whose
        /// ResultTxtId is 120 and that has options in CgiReqEnumSource becomes (120, options). One
        /// with no options entry becomes (120, null), so readers of Item2 must allow null. Requests
        /// with no model or no ResultTxtId are left out.
        /// </summary>
        private static Dictionary<CgiReqT, Tuple<int, Dictionary<int, EnumAttribute>>> GetUpdateResultLabelDic()
        {
            var dic = new Dictionary<CgiReqT, Tuple<int, Dictionary<int, EnumAttribute>>>();
            var enumType = typeof(CgiReqT);
            try
            {
                foreach (CgiReqT enumName in enumType.GetEnumValues())
                {
                    enumType.GetMember(enumName.ToString());
                    // CgiParamMgr is asked once per declared CgiReqT value, so every command is
                    // checked on the first read of UpdateResultLabelDic.
                    var cgiParamModel = CgiParamMgr.GetCgiParamModelByIndex(enumName);
                    if (cgiParamModel != null && cgiParamModel.ResultTxtId != null)
                    {
                        // On a miss TryGetValue already leaves enumAttribute null; the tuple then
                        // carries null as its second item.
                        if (!CgiReqEnumSource.TryGetValue(enumName, out var enumAttribute))
                        {
                            enumAttribute = null;
                        }
                        // A repeated key would make Add throw; the catch below logs it and the
                        // table stays truncated at that point.
                        dic.Add(enumName, new Tuple<int, Dictionary<int, EnumAttribute>>(cgiParamModel.ResultTxtId.Value, enumAttribute));
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e);
            }

            return dic;
        }

        /// <summary>
        /// CgiReqT/EnumAttribute のリスト
        /// </summary>
        public static Dictionary<CgiReqT, Dictionary<int, EnumAttribute>> CgiReqEnumSource {
            get
            {
                if (cgiReqEnumSource == null)
                {
                    cgiReqEnumSource = GetCgiReqEnumSource();
                }
                return cgiReqEnumSource;
            }
        }

        /// <summary>
        /// Inverts typeList. Each enum type declares, in the CgiReqList of its first attribute
        /// entry, which commands use it. Every supported command in that list is mapped to the
        /// type's whole camera-filtered attribute table. Because of the ContainsKey check, when two
        /// types claim the same command the one earlier in typeList wins, so reordering typeList
        /// can change which options a command shows.
        /// </summary>
        private static Dictionary<CgiReqT, Dictionary<int, EnumAttribute>> GetCgiReqEnumSource()
        {
            var dic = new Dictionary<CgiReqT, Dictionary<int, EnumAttribute>>();
            try
            {
                foreach (var enumType in typeList)
                {
                    var enumAttribute = GetEnumAttributeByType(enumType);
                    // Types left with no attributes after camera filtering are skipped. Commands
                    // listed only by them get no entry, and GetEnumAttributesByCgiReq returns an
                    // empty table for those commands.
                    if (enumAttribute != null && enumAttribute.Count>0)
                    {
                        // Only the CgiReqList of the first entry enumerated is read; CgiReqList
                        // values on the type's other enum fields do not contribute.
                        var cgiReqList = enumAttribute.FirstOrDefault().Value.CgiReqList;
                        if (cgiReqList!=null && cgiReqList.Count>0)
                        {
                            foreach (var cgiReqT in cgiReqList)
                            {
                                // Commands that CgiParamMgr.IsCgiSupport rejects get no entry.
                                // This table reflects that answer at first read and is not rebuilt
                                // afterwards.
                                if (!dic.ContainsKey(cgiReqT) && CgiParamMgr.IsCgiSupport(cgiReqT))
                                {
                                    dic.Add(cgiReqT, enumAttribute);
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e);
            }

            return dic;
        }

        /// <summary>
        /// CgiReqT/Enum
        /// </summary>
        private static Dictionary<CgiReqT, Type> CgiReqEnumType
        {
            // Read only by GetEnumTypeByCgiReq.
            get
            {
                if (cgiReqEnumType==null)
                {
                    cgiReqEnumType = GetCgiReqEnumType();
                }
                return cgiReqEnumType;
            }
        }

        /// <summary>
        /// Same walk and same first-in-typeList-wins rule as GetCgiReqEnumSource, but stores the
        /// enum Type instead of its attributes. The keys of the two tables match when
        /// EnumAttributeDic and IsCgiSupport give the same answers at both first reads.
        /// </summary>
        private static Dictionary<CgiReqT, Type> GetCgiReqEnumType()
        {
            var dic = new Dictionary<CgiReqT, Type>();

            try
            {
                foreach (var enumType in typeList)
                {
                    var enumAttribute = GetEnumAttributeByType(enumType);
                    if (enumAttribute != null && enumAttribute.Count > 0)
                    {
                        var cgiReqList = enumAttribute.FirstOrDefault().Value.CgiReqList;
                        if (cgiReqList != null && cgiReqList.Count > 0)
                        {
                            foreach (var cgiReqT in cgiReqList)
                            {
                                if (!dic.ContainsKey(cgiReqT)&& CgiParamMgr.IsCgiSupport(cgiReqT))
                                {
                                    dic.Add(cgiReqT, enumType);
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e);
            }

            return dic;
        }

        /// <summary>
        /// GetExecuting Assembly GetTyp
        /// </summary>
        public static List<Type> AssemblyGetTypes {
            get
            {
                if (assemblyGetTypes == null)
                {
                    // GetTypes runs once and the list is cached. A ReflectionTypeLoadException
                    // from it is not caught here.
                    assemblyGetTypes = Assembly.GetExecutingAssembly().GetTypes().ToList();
                }
                return assemblyGetTypes;
            }
            
        }

        /// <summary>
        /// EnumType/EnumAttribute
        /// </summary>
        public static Dictionary<Type, Dictionary<int, EnumAttribute>> EnumAttributeDic {
            get
            {
                if (enumAttributeDic==null)
                {
                    enumAttributeDic = GetEnumAttributeDic();
                }

                return enumAttributeDic;
            }
        }

        /// <summary>
        /// Builds a key-to-attribute table for each enum in typeList, keeping only fields whose
        /// CameraType flags include the current camera's type. For example, a field tagged A|B is
        /// kept for camera type B and dropped for camera type C. A camera type of 0 keeps every
        /// field, since HasFlag(0) is true. If GetCameraModelInfo returns null the result is empty,
        /// and every per-type lookup then returns an empty table.
        /// </summary>
        private static Dictionary<Type, Dictionary<int, EnumAttribute>> GetEnumAttributeDic()
        {
            var dic = new Dictionary<Type, Dictionary<int, EnumAttribute>>();
            try
            {
                // The camera model is read only here, when the table is built; a later change of
                // model does not refresh this table or the tables derived from it.
                var cameraInfoModel = CameraInfoModelMgr.Instance.GetCameraModelInfo();
                if (cameraInfoModel!=null)
                {
                    foreach (var enumType in typeList)
                    {
                        var filterEnumAttribute = new Dictionary<int, EnumAttribute>();
                        var descriptionAttributeList = DescriptionHelper.GetEnumFiledDescriptionByType<EnumAttribute>(enumType);
                        foreach (var descriptionAttribute in descriptionAttributeList)
                        {
                            if (descriptionAttribute.Value.CameraType.HasFlag(cameraInfoModel.CameraType))
                            {
                                filterEnumAttribute.Add(descriptionAttribute.Key,descriptionAttribute.Value);
                            }
                        }
                        // Types whose fields were all filtered out still get an empty entry, which
                        // is why the CgiReq builders check Count before reading the first entry.
                        dic.Add(enumType,filterEnumAttribute);

                    }
                }

            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e);
            }

            return dic;
        }

        /// <summary>
        /// Enum/EnumAttribute
        /// </summary>
        /// <param name="type">EnumType</param>
        /// <returns>EnumAttribute</returns>
        public static Dictionary<int, EnumAttribute> GetEnumAttributeByType(Type type)
        {
            // Types with no entry, including every enum not in typeList, yield a new empty table
            // rather than null. Callers can index it without a null check; the empty table is not
            // cached.
            if (!EnumAttributeDic.ContainsKey(type))
            {
                return new Dictionary<int, EnumAttribute>();
            }
            return EnumAttributeDic[type];
        }

        /// <summary>
        /// Enum
        /// </summary>
        /// <param name="filed">Enum</param>
        /// <returns>EnumName</returns>
        public static string GetEnumInfo(object filed)
        {
            string name = string.Empty;
            try
            {
                // filed must be an enum value whose ToString names a single field. A null
                // argument, or a value with no matching field such as a combined flags value
                // printed as "A, B", makes this throw; the exception is logged and the empty
                // string is returned.
                FieldInfo fieldInfo = filed.GetType().GetField(filed.ToString());
                // Fields without a DescriptionAttribute also give the empty string.
                if (fieldInfo.IsDefined(typeof(DescriptionAttribute), true))
                {
                    var attribute = (DescriptionAttribute)fieldInfo.GetCustomAttribute(typeof(DescriptionAttribute),true);
                    name = attribute.Description;
                }

            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e);
            }

            return name;
        }

        /// <summary>
        /// EnumAttribute
        /// </summary>
        /// <param name="filed">Enum</param>
        /// <returns>EnumAttribute</returns>
        public static EnumAttribute GetEnumAttributeByField(object filed)
        {
            // Looks up the camera-filtered attribute of one enum value by its integer value. For
            // example, a member with value 3 of a type in typeList returns entry 3 of that type's
            // table. Returns null if the argument is null, its type is not in typeList, or the
            // field was filtered out for this camera.
            EnumAttribute attribute = null;
            try
            {
                if (filed !=null)
                {
                    var enumAttribute = GetEnumAttributeByType(filed.GetType());
                    // Convert.ToInt32 on a boxed enum uses its underlying value; a value outside
                    // the int range throws, and the exception is logged here.
                    var index = Convert.ToInt32(filed);
                    if (enumAttribute.ContainsKey(index))
                    {
                        attribute = enumAttribute[index];
                    }
                }
                

            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e);
            }

            return attribute;
        }

        /// <summary>
        /// Enum/EnumAttribute
        /// </summary>
        public static Dictionary<int, EnumAttribute> GetEnumAttributesByCgiReq(CgiReqT cgiReq)
        {
            // Gives an empty table, not null, for commands without an option type, including
            // commands dropped by IsCgiSupport.
            if (!CgiReqEnumSource.ContainsKey(cgiReq))
            {
                return new Dictionary<int, EnumAttribute>();
            }
            return CgiReqEnumSource[cgiReq];
        }

        /// <summary>
        /// cgi送信Command取得
        /// </summary>
        /// <param name="cgiReq">cgi送信Command</param>
        /// <param name="control">コントロール</param>
        /// <param name="value">チェック値</param>
        /// <returns>cgiReqT[0]:コントロール値 cgiReqT[1]:説明</returns>
        public static string[] GetEnumCgiCommandByCgiReq(CgiReqT cgiReq, Type control, string value)
        {
            // ret[0] holds the numeric value to send as text, and ret[1] holds the attribute Value
            // text for that number, or "" when no option has that key.
            var ret = new[] {"", ""};
            var controlVal = 0;
            var enumAttributes = GetEnumAttributesByCgiReq(cgiReq);

            // Only ToggleButtonElement converts value: "True" gives "1" and "False" gives "0". Any
            // other string makes Convert.ToBoolean throw, and nothing here catches it. Every other
            // control type yields "0" whatever value holds, together with the text of option 0 if
            // present.
            if (control == typeof(ToggleButtonElement))
            {
                controlVal = Convert.ToInt32(Convert.ToBoolean(value));
            }
            ret[0] = controlVal.ToString();
            if (enumAttributes.ContainsKey(controlVal))
            {
                ret[1] = enumAttributes[controlVal].Value;
            }
            return ret;
        }

        /// <summary>
        /// 白黒設定（昼夜判定）Typeにより、白黒設定の選択肢を取得する。
        /// </summary>
        /// <param name="mac">mac</param>
        /// <param name="blackWhiteType">blackWhiteType</param>
        /// <returns>blackWhiteType</returns>
        public static List<BlackWhiteT> GetBlackWhiteListByType(string mac, BlackWhiteTypeT? blackWhiteType = null)
        {
            // When no type is passed, it is looked up from CameraCapabilityInfo by mac. The list
            // returned is the same instance held in BlackWhiteCtrlDic, not a copy, so adding or
            // removing items changes the choices for every later caller. For example, IRLED
            // returns Off, OnIRLightOff, OnIRLightOn, Auto1IRLightOff, Auto2IRLightOn and Auto3 in
            // that order, and a type with no entry gets a new empty list.
            if (!blackWhiteType.HasValue)
            {
                blackWhiteType = CameraCapabilityInfo.Instance.GetBlackWhiteType(mac);
            }

            List<BlackWhiteT> enumValues;
            if (BlackWhiteCtrlDic!=null && BlackWhiteCtrlDic.ContainsKey(blackWhiteType.Value))
            {
                enumValues = BlackWhiteCtrlDic[blackWhiteType.Value];
            }
            else
            {
                enumValues = new List<BlackWhiteT>();
            }
            
            return enumValues;
        }

        /// <summary>
        /// ImageRatioT Point の取得。
        /// </summary>
        /// <returns>Dic</returns>
        private static Dictionary<ImageRatioT, Point> GetImageRatioPointDic()
        {
            // Parses each ImageRatioT name: every "Ratio" is removed and the rest is split on '_'.
            // A member named Ratio16_9 would therefore become Point(16, 9), with X the first
            // number and Y the second. Names that do not split into exactly two parts are skipped,
            // and ToInt is passed 0 as its default. Unlike most builders here, this one has no
            // try/catch.
            var ratioDic = new Dictionary<ImageRatioT,Point>();
            foreach (ImageRatioT imageRatio in typeof(ImageRatioT).GetEnumValues())
            {
                var enumArray = imageRatio.ToString().Replace("Ratio",string.Empty).Split('_');
                if (enumArray.Length==2)
                {
                    ratioDic.Add(imageRatio,new Point(enumArray[0].ToInt(0),enumArray[1].ToInt(0)));
                }
            }
            return ratioDic;
        }

        public static Point GetPointByImageRatio(ImageRatioT imageRatio)
        {
            if (ImageRatioPointDic.ContainsKey(imageRatio))
            {
                return ImageRatioPointDic[imageRatio];
            }
            // Ratios that are missing from the table because their names did not parse fall back
            // to X 9, Y 16.
            return new Point(9, 16);
        }

        /// <summary>
        /// Cgiコマンドから、Enumタイプを取得する。
        /// </summary>
        /// <param name="cgiReq">コマンド</param>
        /// <returns>TypeEnum</returns>
        public static Type GetEnumTypeByCgiReq(CgiReqT cgiReq)
        {
            // Returns null, not a default type, for commands that no typeList enum claims or that
            // IsCgiSupport rejected.
            Type type = null;
            if (CgiReqEnumType.ContainsKey(cgiReq))
            {
                type = CgiReqEnumType[cgiReq];
            }
            return type;
        }

        /// <summary>
        /// HttpStatusCodeT:Value
        /// </summary>
        public static Dictionary<HttpStatusCodeT, string> HttpStatusCodeDic
        {
            get
            {
                if (httpStatusCodeDic==null)
                {
                    httpStatusCodeDic = GetHttpStatusCodeDic();
                }
                return httpStatusCodeDic;
            }
        }

        private static Dictionary<HttpStatusCodeT, string> GetHttpStatusCodeDic()
        {
            var dic = new Dictionary<HttpStatusCodeT, string>();
            try
            {
                // Each HttpStatusCodeT field's integer key is cast back to the enum, and the
                // attribute's Value text is kept as the code string. Unlike EnumAttributeDic, no
                // camera-type filter is applied.
                foreach (var enumAttribute in DescriptionHelper.GetEnumFiledDescriptionByType<EnumExtendAttribute>(typeof(HttpStatusCodeT)))
                {
                    dic.Add((HttpStatusCodeT)enumAttribute.Key, enumAttribute.Value.Value);
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e);
            }
            return dic;
        }

        public static HttpStatusCodeT GetHttpStatusCode(string httpCode)
        {
            // Reverse lookup from code text to enum. Text that is null or not in the table returns
            // HTTP_200, so HTTP_200 also stands for any unrecognised text. If two members share
            // the same text, First picks the one the dictionary enumerates first.
            var statusCode = HttpStatusCodeT.HTTP_200;
            if (HttpStatusCodeDic!=null && HttpStatusCodeDic.ContainsValue(httpCode))
            {
                statusCode = HttpStatusCodeDic.First(str => str.Value == httpCode).Key;
            }
            
            return statusCode;
        }

        public static string GetHttpStatusCode(HttpStatusCodeT httpCode)
        {
            var code = string.Empty;
            // Gives the empty string for members that have no EnumExtendAttribute entry.
            if (HttpStatusCodeDic != null && HttpStatusCodeDic.ContainsKey(httpCode))
            {
                code = HttpStatusCodeDic[httpCode];
            }

            return code;
        }

        public static Dictionary<DetectionTypeT, string> DetectionTypeDic
        {
            get
            {
                if (detectionTypeDic==null)
                {
                    detectionTypeDic = GetDetectionTypeDic();
                }
                return detectionTypeDic;
            }
        }

        /// <summary>
        /// Same pattern as GetHttpStatusCodeDic: the integer key is cast back to DetectionTypeT and
        /// the Value text is kept, with no camera filter.
        /// </summary>
        private static Dictionary<DetectionTypeT, string> GetDetectionTypeDic()
        {
            var dic = new Dictionary<DetectionTypeT, string>();
            try
            {
                foreach (var enumAttribute in DescriptionHelper.GetEnumFiledDescriptionByType<EnumExtendAttribute>(typeof(DetectionTypeT)))
                {
                    dic.Add((DetectionTypeT)enumAttribute.Key, enumAttribute.Value.Value);
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e);
            }
            return dic;
        }

        public static string GetDetectionType(DetectionTypeT detectionType)
        {
            var type = string.Empty;
            // Gives the empty string for types with no attribute entry.
            if (DetectionTypeDic.ContainsKey(detectionType))
            {
                type = DetectionTypeDic[detectionType];
            }

            return type;
        }

        public static Dictionary<Det_FigT, string> DetFigTypeDic
        {
            get
            {
                if (detFigTypeDic == null)
                {
                    detFigTypeDic = GetDetFigTypeDic();
                }
                return detFigTypeDic;
            }
        }

        /// <summary>
        /// Det_FigT is also in typeList, so its camera-filtered attributes exist in
        /// EnumAttributeDic as well; this table is unfiltered and holds the Value text of every
        /// field.
        /// </summary>
        private static Dictionary<Det_FigT, string> GetDetFigTypeDic()
        {
            var dic = new Dictionary<Det_FigT, string>();
            try
            {
                foreach (var enumAttribute in DescriptionHelper.GetEnumFiledDescriptionByType<EnumExtendAttribute>(typeof(Det_FigT)))
                {
                    dic.Add((Det_FigT)enumAttribute.Key, enumAttribute.Value.Value);
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e);
            }
            return dic;
        }

        public static string GetDetFigType(Det_FigT detFigType)
        {
            var type = string.Empty;
            if (DetFigTypeDic.ContainsKey(detFigType))
            {
                type = DetFigTypeDic[detFigType];
            }

            return type;
        }

        /// <summary>
        /// Get ListData
        /// </summary>
        public static Dictionary<int, string> GetListDataByType<T>(Type type) where T: EnumAttribute
        {
            // Maps each field key of any enum type to the localized text for its LanId. The result
            // is rebuilt on every call rather than cached, and no camera filter is applied. If an
            // exception occurs, the entries collected so far are returned.
            var dic = new Dictionary<int, string>();
            try
            {
                foreach (var attribute in DescriptionHelper.GetEnumFiledDescriptionByType<T>(type))
                {
                    dic.Add(attribute.Key, CommonFunc.GetLanguageStr(attribute.Value.LanId));
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e);
            }

            return dic;
        }

        /// <summary>
        /// MaskAreaRowAttribute
        /// </summary>
        public static Dictionary<int, MaskAreaRowAttribute> MaskAreaCameraRowAttributeDic
        {
            get
            {
                if (maskAreaRowAttributeDic == null)
                {
                    // Keyed by MaskAreaCameraRowT integer values, with every field included
                    // regardless of camera type.
                    maskAreaRowAttributeDic = DescriptionHelper.GetEnumFiledDescriptionByType<MaskAreaRowAttribute>(typeof(MaskAreaCameraRowT));
                }
                return maskAreaRowAttributeDic;
            }
        }

        /// <summary>
        /// MaskAreaColumnAttribute
        /// </summary>
        public static Dictionary<int, MaskAreaColumnAttribute> MaskAreaCameraColumnAttributeDic
        {
            get
            {
                if (maskAreaColumnAttributeDic == null)
                {
                    // Keyed by MaskAreaCameraColumnT integer values, with no camera filter.
                    maskAreaColumnAttributeDic = DescriptionHelper.GetEnumFiledDescriptionByType<MaskAreaColumnAttribute>(typeof(MaskAreaCameraColumnT));
                }
                return maskAreaColumnAttributeDic;
            }
        }

        /// <summary>
        /// MaskAreaRowAttribute
        /// </summary>
        public static Dictionary<int, MaskAreaRowAttribute> MaskAreaViewRowAttributeDic
        {
            get
            {
                if (maskAreaViewRowAttributeDic == null)
                {
                    // Inverts the camera-row table: each view row listed in an attribute's
                    // ViewRowDatas becomes a key to that attribute, so one attribute can appear
                    // under several keys. A view row listed by two attributes makes Add throw with
                    // nothing to catch it. The field is already set before the loop, so a later
                    // read returns the partly filled table instead of retrying.
                    maskAreaViewRowAttributeDic = new Dictionary<int, MaskAreaRowAttribute>();
                    foreach (var rowAttribute in MaskAreaCameraRowAttributeDic)
                    {
                        foreach (var viewRowType in rowAttribute.Value.ViewRowDatas)
                        {
                            maskAreaViewRowAttributeDic.Add((int)viewRowType, rowAttribute.Value);
                        }
                    }
                }
                return maskAreaViewRowAttributeDic;
            }
        }

        /// <summary>
        /// MaskAreaColumnAttribute
        /// </summary>
        public static Dictionary<int, MaskAreaColumnAttribute> MaskAreaViewColumnAttributeDic
        {
            get
            {
                if (maskAreaViewColumnAttributeDic == null)
                {
                    // Same inversion for columns over ViewColumnDatas, with the same behaviour for
                    // duplicate view values and partly filled results.
                    maskAreaViewColumnAttributeDic = new Dictionary<int, MaskAreaColumnAttribute>();
                    foreach (var columnAttribute in MaskAreaCameraColumnAttributeDic)
                    {
                        foreach (var viewColumnType in columnAttribute.Value.ViewColumnDatas)
                        {
                            maskAreaViewColumnAttributeDic.Add((int)viewColumnType, columnAttribute.Value);
                        }
                    }
                }
                return maskAreaViewColumnAttributeDic;
            }
        }

        /// <summary>
        /// Order matters: when two types list the same command in CgiReqList, CgiReqEnumSource and
        /// CgiReqEnumType use the earlier type. Only enums listed here take part in the
        /// camera-filtered lookups, and GetEnumAttributeByField on any other enum returns null.
        /// This field must stay declared above the BandWind_* initializers, because static field
        /// initializers run in textual order and those fields reach typeList through
        /// EnumAttributeDic.
        /// </summary>
        private static List<Type> typeList = new List<Type>
        {
            typeof(StatusT),
            typeof(EnableT),
            typeof(CameraTitlePosT),
            typeof(UseT),
            typeof(CameraNoT),
            typeof(ViewEnableT),
            typeof(OsdCharacterSizeT),
            typeof(ImageRotationT),
            typeof(LedT),
            typeof(AudioMonitorT),
            typeof(MonitorOutT),
            typeof(OsdStyleT),
            typeof(LanguageT),
            typeof(TimeFormatT),
            typeof(TimeDispT),
            typeof(TimeZoneT),
            typeof(STimeT),
            typeof(MonthT),
            typeof(STimeWeekT),
            typeof(STimeDotwT),
            typeof(STimeAMPMT),
            typeof(TimeAdjustmentT),
            typeof(NtpSvrT),
            typeof(NtpIntervalT),
            typeof(SdrecptnT),
            typeof(SdremNoticeT),
            typeof(SdReccodecT),
            typeof(SdRecT),
            typeof(ImgSaveIntervalT),
            typeof(SdRecNumPreT),
            typeof(SdRecNumT),
            typeof(PreAlmTimeT),
            typeof(AlmRecTimeT),
            typeof(OverLayPermT),
            typeof(H264SizeT),
            typeof(StreamQualT),
            typeof(LiveIntT),
            typeof(ImageModeT),
            typeof(ImagePatternT),
            typeof(LayoutT),
            typeof(ImageModeFpsT),
            typeof(ImageModeRatioT),
            typeof(EncodeTypeT),
            typeof(H264FpriorityT),
            typeof(H264NRFrameRateT),
            typeof(SelH264BwcT),
            typeof(SmartViqsFaceT),
            typeof(SmartFaceCodingT),
            typeof(SmartCodingT),
            typeof(H264RintT),
            typeof(H264MtdT),
            typeof(ReviseListT),
            typeof(AlcElcT),
            typeof(AlcT),
            typeof(SlowShutterT),
            typeof(BlackWhiteT),
            typeof(BWLevelT),
            typeof(BlackWhiteTimeT),
            typeof(IrLedSyncT),
            typeof(WhiteBalanceT),
            typeof(AdjustEnableT),
            typeof(SceneFileT),
            typeof(ClbwT),
            typeof(PriArbiStateEnableT),
            typeof(StateEnableT),
            typeof(ViqsLevelT),
            typeof(AudioSensT),
            typeof(AudioAgcT),
            typeof(AudioBitrateT),
            typeof(AudioT),
            typeof(AudioIntT),
            typeof(AudioOutSensT),
            typeof(AudioOutIntT),
            typeof(AudioTLimitT),
            typeof(AudioEncT),
            typeof(LiveVolModeT),
            typeof(AtrminT),
            typeof(AtrminOpClT),
            typeof(Atrmin2T),
            typeof(Atrmin3T),
            typeof(AtrStateModeT),
            typeof(AlarmOutModeT),
            typeof(ScdAreaT),
            typeof(ScdSenseT),
            typeof(ScdTimeT),
            typeof(HttpAlarmT),
            typeof(AccessLevelT),
            typeof(UserUseT),
            typeof(UauthMtdT),
            typeof(MlPictSizeT),
            typeof(MlAuthT),
            typeof(DdnsRegionT),
            typeof(DdnsServiceT),
            typeof(DdnsIntMieT),
            typeof(IpNotifMethodT),
            typeof(SnmpVerT),
            typeof(SnmpV3AuthT),
            typeof(SnmpV3EncrT),
            typeof(ScheFuncT),
            typeof(Sche24HT),
            typeof(Det_FigT),
            typeof(DetectionModeT),
            typeof(DirectionSetupT),
            typeof(IntruderTimeSetupT),
            typeof(LoiteringTimeSetupT),
            typeof(DirectionTimeSetupT),
            typeof(IvmdInfoSetupT),
            typeof(IvmdInfoTypeSetupT),
            typeof(UnitT),
            typeof(Ivmd3dTypeT),
            typeof(Ivmd3dSizeMaxSetupT),
            typeof(Ivmd3dSizeMinSetupT),
            typeof(BsIntervalSetupT),
            typeof(MaxDetectNumSetupT),
            typeof(BsSizeSetupT),
            typeof(ExtDayT),
            typeof(ExtTimeScheModeT),
            typeof(FunctionIDT),
            typeof(PrvTargetT),
            typeof(PrvTargetStreamT),
            typeof(MaskingMethodT),
            typeof(FaceGuidancePowerFrequencyT),
            typeof(FaceGuidanceStartWidthT),
            typeof(FaceGuidanceBodyHeightCmT),
            typeof(FaceGuidanceBodyHeightFtT),
            typeof(OccupancyDetectionIntervalT),
            typeof(OccupancyDetectionCountResetPercentT),
            typeof(OccupancyDetectionAlarmNotificationTimingT),
            typeof(MetadataTransmissionIntervalT),
            typeof(LineInOutT),
            typeof(LinePercentLinecntIntT),
            typeof(CamLayoutT),
            typeof(CommonSettingIvmdInfoTypeSetupT),
            typeof(RecIntervalT),
            typeof(Rec_Heatmap_Jpeg_SwithT),
            typeof(HeatmapMetadataIntervalT),
            typeof(AreaPercentHeatmapIntT),
            typeof(HeatmapInfoTypeT),
            typeof(MaskAreaSettingShowT),
            typeof(AreaPercentAivmdHumanIntT),
            typeof(LinePercentAivmdHumanIntT),
            typeof(AreaPercentAivmdVehicleIntT),
            typeof(LinePercentAivmdVehicleIntT),
            typeof(AreaPercentAreacntIntT)
        };

        /// <summary>
        /// 白黒設定（昼夜判定）選択肢
        /// </summary>
        private static Dictionary<BlackWhiteTypeT, List<BlackWhiteT>> BlackWhiteCtrlDic = new Dictionary<BlackWhiteTypeT, List<BlackWhiteT>>
        {
            { BlackWhiteTypeT.Simple, new List<BlackWhiteT> {//取付け状態：簡易型/ 機種：MLFF1（簡易型）/ BW切換：白黒自動
                BlackWhiteT.Off,
                BlackWhiteT.Auto
            } },
            { BlackWhiteTypeT.NotIRLED, new List<BlackWhiteT> {//取付け状態：PTゾーンカメラ / BW切換：白黒自動
                BlackWhiteT.Off,
                BlackWhiteT.On,
                BlackWhiteT.Auto1Normal,
                BlackWhiteT.Auto2IRLight,
                BlackWhiteT.Auto3
            } },
            { BlackWhiteTypeT.IRLED, new List<BlackWhiteT> {//取付け状態：カメラ一体型 / BW切換：白黒自動 + IR-LED
                BlackWhiteT.Off,
                BlackWhiteT.OnIRLightOff,
                BlackWhiteT.OnIRLightOn,
                BlackWhiteT.Auto1IRLightOff,
                BlackWhiteT.Auto2IRLightOn,
                BlackWhiteT.Auto3
            } }
        };

        #region ALC/ELC関連定義
        /// <summary>
        /// AlcElcT[Shutter]名称
        /// </summary>
        public static string ALCELC_Shutter = DescriptionHelper.GetEnumFiledDescriptionByType<EnumAttribute>(typeof(AlcElcT))[0].Value;

        /// <summary>
        /// AlcElcT[Elc]名称
        /// </summary>
        public static string ALCELC_Elc = DescriptionHelper.GetEnumFiledDescriptionByType<EnumAttribute>(typeof(AlcElcT))[3].Value;
        #endregion
        #region 映像・カメラ関連
        /// <summary>
        /// ビットレート 帯域圧縮率[自動制御(2048kbps)]
        /// </summary>
        public static int BandWind_2048 = GetEnumAttributeByField(SelH264BwcT.SelH264Bwc_2048)?.Value.ToTypeDef<int>(0) ?? 0;

        /// <summary>
        /// ビットレート 帯域圧縮率[自動制御(8192kbps)]
        /// </summary>
        public static int BandWind_8192 = GetEnumAttributeByField(SelH264BwcT.SelH264Bwc_8192)?.Value.ToTypeDef<int>(0) ?? 0;

        /// <summary>
        /// ビットレート 帯域圧縮率[自動制御(12288kbps)]
        /// </summary>
        public static int BandWind_12288 = GetEnumAttributeByField(SelH264BwcT.SelH264Bwc_12288)?.Value.ToTypeDef<int>(0) ?? 0;
        #endregion

        #region 更新ボタン
        /// <summary>
        /// A null field marks its table as not yet built; the matching property fills it on first
        /// read.
        /// </summary>
        private static Dictionary<CgiReqT, Tuple<int, Dictionary<int, EnumAttribute>>> updateResultLabelDic = null;
        private static Dictionary<CgiReqT, Dictionary<int, EnumAttribute>> cgiReqEnumSource = null;
        private static Dictionary<CgiReqT, Type> cgiReqEnumType = null;
        #endregion

        #region Common Dic
        private static List<Type> assemblyGetTypes = null;
        /// <summary>
        /// Static field initializers run in textual order, so this null assignment runs after the
        /// BandWind_* initializers above. Any table they built through EnumAttributeDic is dropped
        /// here and rebuilt on the next read, which reads the camera model again.
        /// </summary>
        private static Dictionary<Type, Dictionary<int, EnumAttribute>> enumAttributeDic = null;
        private static Dictionary<HttpStatusCodeT, string> httpStatusCodeDic = null;
        private static Dictionary<DetectionTypeT, string> detectionTypeDic = null;
        private static Dictionary<Det_FigT, string> detFigTypeDic = null;

        /// <summary>
        /// Filled from ImageRatioT names by GetImageRatioPointDic on first read of
        /// ImageRatioPointDic.
        /// </summary>
        private static Dictionary<ImageRatioT, Point> m_ImageRatioPointDic = null;
        #endregion

        #region Mask Area
        /// <summary>
        /// The camera row and column tables are built directly from their enums; the two view
        /// tables below are derived from them on first read.
        /// </summary>
        private static Dictionary<int, MaskAreaRowAttribute> maskAreaRowAttributeDic = null;
        private static Dictionary<int, MaskAreaColumnAttribute> maskAreaColumnAttributeDic = null;
        private static Dictionary<int, MaskAreaRowAttribute> maskAreaViewRowAttributeDic = null;
        private static Dictionary<int, MaskAreaColumnAttribute> maskAreaViewColumnAttributeDic = null;
        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.CgiParam
{
    /// <summary>
    /// The one builder behind every camera model's CGI parameter table
    /// (CgiParamModelCtrl_*.GetCgiParamModelDic). The code holds no table of CGI names, so:
    /// - the CgiReqT member's name is the parameter name, for reading (getdata) and writing (the AI
    ///   VMD conditions' figures excepted, s_ConditionFigure, and HttpDataN, which is HttpUrlN);
    /// - "setdata" is the CGI that writes it (SetParamStr);
    /// - the allowed values come from the enum members whose [Enum] attribute lists the request;
    /// - a request is left out for a model only where the code says so: when enum attributes list
    ///   it, but none of them for that model's CameraTypeT; the summer time's hours, which the
    ///   month's element hands in (TimeComBoxElement), go where their month goes.
    /// </summary>
    public static class CgiParamManage
    {
        /// <summary>
        /// 書き込み用CGI
        /// </summary>
        public const string SetDataCgi = "setdata";

        /// <summary>
        /// The credentials are sent encrypted into a fixed-size field (HttpHelper.GetParamString);
        /// the SMTP password can grow to 128 (CgiParamModel.ChangeLengthForSmtpPassword).
        /// </summary>
        public const int CredentialMaxLength = 32;

        private static readonly CgiReqT[] s_CredentialCgiList = { CgiReqT.Inuser_name, CgiReqT.Inpassword, CgiReqT.setdata_Inuser_name, CgiReqT.setdata_Inpassword };

        private static Dictionary<CgiReqT, List<Tuple<Type, EnumAttribute>>> s_AttributesByCgiReq;

        /// <summary>
        /// The AI VMD area page's figures of its two detection conditions (the adam_cgi_ members are
        /// the second): the application keeps them as c1_/c2_ preferences, which the page writes as
        /// det_fig*/mask_fig* under {sel_condition:1|2} and reads back as "c1_det_fig" + n
        /// (AI_VMDAreaPageViewModel), so that is their name.
        /// </summary>
        private static readonly Regex s_ConditionFigure = new Regex("^(adam_cgi_)?((?:Det|Mask)_fig[1-8](?:_human|_car|_bike|_mode|_direction)?)$");

        /// <summary>
        /// Every [Enum] attribute of the assembly's enums, by the requests it lists.
        /// </summary>
        private static Dictionary<CgiReqT, List<Tuple<Type, EnumAttribute>>> AttributesByCgiReq
        {
            get
            {
                if (s_AttributesByCgiReq == null)
                {
                    var dic = new Dictionary<CgiReqT, List<Tuple<Type, EnumAttribute>>>();
                    Type[] types;
                    try
                    {
                        types = typeof(CgiParamManage).Assembly.GetTypes();
                    }
                    catch (ReflectionTypeLoadException e)
                    {
                        // Types whose base cannot be loaded (UI types where WPF is missing) are
                        // skipped; the enums always load.
                        types = e.Types.Where(t => t != null).ToArray();
                    }
                    foreach (Type type in types.Where(t => t.IsEnum))
                    {
                        foreach (FieldInfo member in type.GetFields(BindingFlags.Public | BindingFlags.Static))
                        {
                            foreach (EnumAttribute attribute in member.GetCustomAttributes(typeof(EnumAttribute), false))
                            {
                                foreach (CgiReqT cgiReq in attribute.CgiReqList.Distinct())
                                {
                                    List<Tuple<Type, EnumAttribute>> list;
                                    if (!dic.TryGetValue(cgiReq, out list))
                                    {
                                        list = new List<Tuple<Type, EnumAttribute>>();
                                        dic.Add(cgiReq, list);
                                    }
                                    list.Add(new Tuple<Type, EnumAttribute>(type, attribute));
                                }
                            }
                        }
                    }
                    s_AttributesByCgiReq = dic;
                }
                return s_AttributesByCgiReq;
            }
        }

        /// <summary>
        /// The parameter table of one camera model.
        /// </summary>
        public static Dictionary<CgiReqT, CgiParamModel> GetCgiParamModelDic(CameraTypeT cameraType)
        {
            var dic = new Dictionary<CgiReqT, CgiParamModel>();
            foreach (CgiReqT cgiReq in Enum.GetValues(typeof(CgiReqT)))
            {
                if (cgiReq == CgiReqT.NULL || cgiReq == CgiReqT.None || dic.ContainsKey(cgiReq))
                {
                    continue;
                }

                Type type = typeof(string);
                List<string> capability = null;
                List<Tuple<Type, EnumAttribute>> attributes;
                if (AttributesByCgiReq.TryGetValue(cgiReq, out attributes))
                {
                    var forModel = attributes.Where(a => a.Item2.CameraType.HasFlag(cameraType)).ToList();
                    if (forModel.Count == 0)
                    {
                        // Listed by the enums, but not for this model.
                        continue;
                    }
                    type = forModel[0].Item1;
                    capability = forModel.Select(a => a.Item2.Value).Where(v => v != null).Distinct().ToList();
                }

                CgiReqT month = cgiReq == CgiReqT.Start_hour ? CgiReqT.Start_month : cgiReq == CgiReqT.End_hour ? CgiReqT.End_month : CgiReqT.None;
                if (month != CgiReqT.None && !AttributesByCgiReq[month].Any(a => a.Item2.CameraType.HasFlag(cameraType)))
                {
                    continue;
                }

                int? maxLength = s_CredentialCgiList.Contains(cgiReq) ? CredentialMaxLength : (int?)null;
                Match figure = s_ConditionFigure.Match(cgiReq.ToString());
                string name = figure.Success ? (figure.Groups[1].Success ? "c2_" : "c1_") + figure.Groups[2].Value.ToLowerInvariant() : cgiReq.ToString();
                // HttpDataN is the path part of the HTTP alarm's URL, the one camera parameter HttpUrlN.
                name = cgiReq.IsHttpDataByCgiReq() ? name.Replace("HttpData", "HttpUrl") : name;
                var inputLimitModel = new InputLimitModel
                {
                    CgiID = cgiReq,
                    MaxLength = maxLength,
                    AcceptEmpty = true,
                };
                dic.Add(cgiReq, new CgiParamModel(cgiReq, cameraType, null, null, null, string.Empty, type,
                    SetDataCgi, name, name, capability, null, maxLength, null, null, inputLimitModel));
            }
            return dic;
        }
    }
}

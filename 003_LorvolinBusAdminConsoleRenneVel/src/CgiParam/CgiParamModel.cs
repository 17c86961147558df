/*
 * Describes one CGI request parameter for the admin console: its request and camera type, text ids
 * for its label, result and hint, the CLR type of its value, the strings used to write, read and
 * query capability, and optional length and numeric bounds with an input limit model. The
 * descriptive values are set at construction behind private setters, while ObjectValue and
 * SetValue stay freely writable on each instance. Copy rebuilds a model from the same descriptive
 * values, and ChangeLengthForSmtpPassword is the only member that changes a bound after
 * construction.
 */
using System;
using System.Collections.Generic;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;

namespace Lorvolin.Bus.AdminConsole.RenneVel.CgiParam
{
    public class CgiParamModel
    {
        /// <summary>
        /// オブジェクト値
        /// </summary>
        public Object ObjectValue { get; set; }

        /// <summary>
        /// サーバに送信した値
        /// </summary>
        public Object SetValue { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cgiReq">CgiReq</param>
        /// <param name="cameraType">対象機種(PRO005-MKⅡ等)</param>
        /// <param name="lanWordTxtId">説明語句の言語設定ID</param>
        /// <param name="resultTxtId">結果の文言</param>
        /// <param name="hintTxtId">注意事項の言語設定ID</param>
        /// <param name="comments">コメント</param>
        /// <param name="type">Type</param>
        /// <param name="setParamStr">パラメータ文字列</param>
        /// <param name="setParam">書き込み用のパラメータ</param>
        /// <param name="getParam">確認用のパラメータ</param>
        /// <param name="capabilityParam">Capabilityのパラメータ</param>
        /// <param name="minLength">下限</param>
        /// <param name="maxLength">上限</param>
        /// <param name="min">下限</param>
        /// <param name="max">上限</param>
        /// <param name="inputLimitModel">入力制限</param>
        public CgiParamModel(CgiReqT cgiReq, CameraTypeT cameraType, int? lanWordTxtId, int? resultTxtId, int? hintTxtId, string comments, Type type, string setParamStr, string setParam, string getParam, List<string> capabilityParam, int? minLength, int? maxLength, int? min, int? max, InputLimitModel inputLimitModel)
        {
            // Each argument is stored as given with no checks, so null text ids, bounds, lists or
            // limit models pass through unchanged.
            this.CgiReq = cgiReq;
            this.CameraType = cameraType;
            this.LanWordTxtId = lanWordTxtId;
            this.ResultTxtId = resultTxtId;
            this.HintTxtId = hintTxtId;
            this.Comments = comments;
            this.Type = type;
            this.SetParamStr = setParamStr;
            this.SetParam = setParam;
            this.GetParam = getParam;
            this.CapabilityParam = capabilityParam;
            this.MinLength = minLength;
            this.MaxLength = maxLength;
            this.Min = min;
            this.Max = max;

            this.InputLimitModel = inputLimitModel;

        }

        public CgiParamModel Copy()
        {
            // Passes the current descriptive values back through the constructor, so ObjectValue
            // and SetValue start null on the copy, while the CapabilityParam list and
            // InputLimitModel are the same references as in this instance; a later
            // ChangeLengthForSmtpPassword on either object therefore changes the shared
            // InputLimitModel of both.
            return new CgiParamModel(
                    this.CgiReq,
                    this.CameraType,
                    this.LanWordTxtId,
                    this.ResultTxtId,
                    this.HintTxtId,
                    this.Comments,
                    this.Type,
                    this.SetParamStr,
                    this.SetParam,
                    this.GetParam,
                    this.CapabilityParam,
                    this.MinLength,
                    this.MaxLength,
                    this.Min,
                    this.Max,
                    this.InputLimitModel);
        }

        /// <summary>
        /// SMTPパスワードの上限を設定する
        /// </summary>
        /// <param name="length"></param>
        public void ChangeLengthForSmtpPassword(int length)
        {
            // Only the Inpassword request is adjusted; for any other request the call returns
            // without touching either bound.
            if (this.CgiReq != CgiReqT.Inpassword)
            {
                return;
            }

            // Both limits are set together so that the model's MaxLength and its input limit
            // agree, e.g. length 32 gives MaxLength 32 and InputLimitModel.MaxLength 32;
            // InputLimitModel must be non-null at this point.
            this.MaxLength = length;
            this.InputLimitModel.MaxLength = length;
        }

        public CgiReqT CgiReq { get; private set; }
        public CameraTypeT CameraType { get; private set; }
        public int? LanWordTxtId { get; private set; }
        public int? ResultTxtId { get; private set; }
        public int? HintTxtId { get; private set; }
        public string Comments { get; private set; }
        public Type Type { get; private set; }
        public string SetParamStr { get; private set; }
        public string SetParam { get; private set; }
        public string GetParam { get; private set; }
        public List<string> CapabilityParam { get; private set; }
        public int? MinLength { get; private set; }
        public int? MaxLength { get; private set; }
        public int? Min { get; private set; }
        public int? Max { get; private set; }
        public InputLimitModel InputLimitModel { get; private set; }
    }
}

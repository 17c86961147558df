/*
 * Client side of a JSON request-and-reply exchange over a Windows named pipe; each call opens its
 * own connection to pipe Name on server Ip. Requests are JSON text built by hand, encoded as
 * Shift_JIS and written in one piece. ReadReply then gathers the answer until it parses as JSON or
 * the server closes the pipe. NamedPipeProcess turns the reply into OotOutputData for the training
 * and detection requests. GetCodData runs its own exchange and turns each kept object into a
 * RectangleInfoData. Exceptions from connecting, writing, reading or parsing reach the caller
 * after the pipe is closed.
 */
using GarsaVik.AiOnsiteCommonLib.Data;
using GarsaVik.AiOnsiteCommonLib.Enum;
using GarsaVik.AiOnsiteOfflineCommonLib.Data;
using GarsaVik.AiOnsiteOfflineCommonLib.Enum;
using GarsaVik.AiOnsiteOfflineCommonLib.Utils;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Security.Principal;
using System.Text;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using System.Windows;

namespace GarsaVik.AiOnsiteCommonLib.Utils
{
    public class NamedPipeClientStreamHelper
    {
        /// <summary>
        /// Passed as the server name to NamedPipeClientStream, with Name as the pipe name.
        /// </summary>
        private string Ip { get; set; }
        private string Name { get; set; }

        public NamedPipeClientStreamHelper(string ip, string name)
        {
            Ip = ip;
            Name = name;
        }

        /// <summary>
        /// Reads the reply in chunks until it forms complete JSON or the pipe ends.
        /// </summary>
        private static string ReadReply(NamedPipeClientStream pipeClient, int chunkSize)
        {
            // The buffered reply grows by up to chunkSize bytes per read, with no upper limit,
            // until it parses.
            byte[] chunk = new byte[chunkSize];
            JavaScriptSerializer js = new JavaScriptSerializer();
            using (MemoryStream ms = new MemoryStream())
            {
                while (true)
                {
                    // Read blocks until data arrives and may return fewer bytes than chunkSize; 0
                    // means the server closed its end.
                    int read = pipeClient.Read(chunk, 0, chunkSize);
                    if (read <= 0)
                    {
                        break;
                    }
                    ms.Write(chunk, 0, read);
                    // The whole buffer is decoded each time, so a character split between chunks
                    // only delays the parse until the rest arrives.
                    string text = Encoding.GetEncoding("Shift_JIS").GetString(ms.ToArray()).Replace("\0", string.Empty);
                    try
                    {
                        // A successful parse ends the loop and its result is discarded; a failure
                        // just means more data is needed. For example, a 45 KB reply fails after
                        // the first 30 KB read and parses after the second.
                        js.DeserializeObject(text);
                        break;
                    }
                    catch (Exception)
                    {
                    }
                }
                // Returned with any NULs still in it; callers remove them.
                return Encoding.GetEncoding("Shift_JIS").GetString(ms.ToArray());
            }
        }


        /// <summary>
        /// ipc 通訊
        /// </summary>
        /// <param name="sendData"></param>
        private async Task<OotOutputData> NamedPipeProcess(string sendData)
        {
            NamedPipeClientStream pipeClient = null;
            OotOutputData ootOutputData = new OotOutputData();
            try
            {
                // Impersonation level lets the server act with this client's identity.
                pipeClient = new NamedPipeClientStream(Ip, Name, PipeDirection.InOut, PipeOptions.None, TokenImpersonationLevel.Impersonation);
                // ConnectAsync without a timeout waits until the server accepts the connection.
                await pipeClient.ConnectAsync();
                #region 送
                // Shift_JIS is used in both directions, matching how ReadReply decodes the answer.
                byte[] buff = Encoding.GetEncoding("Shift_JIS").GetBytes(sendData);
                int intSendSize = buff.Length;
                pipeClient.Write(buff, 0, intSendSize);
                pipeClient.Flush();
                #endregion
                #region 收
                // The reply is read in 30 KB chunks until it forms complete JSON or the pipe ends.
                int intReceviceSize = 1024 * 30;
                string AddrName = ReadReply(pipeClient, intReceviceSize);
                // Any NULs in the reply are removed before parsing.
                AddrName = AddrName.Replace("\0", string.Empty);

                JavaScriptSerializer js = new JavaScriptSerializer();
                // Fields the reply lacks stay null; Object is the list of DetectionResData.
                OotJsonData ootJsonData = js.Deserialize<OotJsonData>(AddrName);

                if (ootJsonData != null)
                {

                    // Any casing of "succeeded" counts as success; a reply without a result field
                    // makes ToLower throw, and that exception reaches the caller.
                    if (ootJsonData.Result.ToLower() != "succeeded")
                    {
                        ootOutputData.Result = false;
                    }
                    else
                    {
                        ootOutputData.Result = true;

                    }

                    // Copied whatever the result, so callers see Description, Status and Object on
                    // failures too.
                    ootOutputData.Version = ootJsonData.Version;
                    ootOutputData.Description = ootJsonData.Description;
                    ootOutputData.Status = ootJsonData.Status;
                    ootOutputData.Object = ootJsonData.Object;
                }
                else
                {
                    // A reply that deserializes to null counts as a failure.
                    ootOutputData.Result = false;
                }
                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                pipeClient?.Close();
            }
            return ootOutputData;
        }

        /// <summary>
        /// 開始學習
        /// </summary>
        /// <param name="ootInputData"></param>
        public async Task<OotOutputData> StartLearnByOOT(OotInputData ootInputData)
        {
            OotOutputData ootOutputData = new OotOutputData();
            string train_idsTmp = "";
            // Without Train_ids nothing is sent and Result is false.
            if (ootInputData.Train_ids == null)
            {
                ootOutputData.Result = false;
                return ootOutputData;
            }

            // Ids are joined with commas and the trailing comma is cut: [3, 7] gives "3,7"; an
            // empty list gives "".
            foreach (var tmp in ootInputData.Train_ids)
            {
                train_idsTmp += tmp;
                train_idsTmp += ",";
            }

            if (train_idsTmp.Length > 0)
            {
                train_idsTmp = train_idsTmp.Substring(0, train_idsTmp.Length - 1);
            }

            var sb = new StringBuilder();
            sb.Append("{\r\n");
            // Values go into the JSON text without escaping, so they must not contain double
            // quotes or backslashes; paths get forward slashes for this reason.
            sb.Append("\"application\": \"" + ootInputData.Application + "\",\r\n");
            sb.Append("\"version\": \"" + ootInputData.Version + "\",\r\n");
            sb.Append("\"request\": \"" + ootInputData.Request + "\",\r\n");
            sb.Append("\"train_image_path\": \"" + ootInputData.Train_image_path.Replace("\\", "/") + "\",\r\n");
            sb.Append("\"train_csv_path\": \"" + ootInputData.Train_csv_path.Replace("\\", "/") + "\",\r\n");
            // train_ids is sent as one string, not as a JSON array.
            sb.Append("\"train_ids\": \"" + train_idsTmp + "\",\r\n");
            sb.Append("\"output_model_path\": \"" + ootInputData.Output_model_path.Replace("\\", "/") + "\"\r\n");
            sb.Append("}");

            ootOutputData = await NamedPipeProcess(sb.ToString());
            return ootOutputData;
        }

        /// <summary>
        /// 停止oot學習
        /// </summary>
        public async Task<OotOutputData> StopLearnByOOT()
        {
            var sb = new StringBuilder();
            sb.Append("{\r\n");
            // Fixed header shared by the requests below: application "ict", version "1.0.0",
            // followed by the request name.
            sb.Append("\"application\": \"ict\",\r\n");
            sb.Append("\"version\": \"1.0.0\",\r\n");
            sb.Append("\"request\": \"train_stop\"\r\n");
            sb.Append("}");
            return await NamedPipeProcess(sb.ToString());
        }

        /// <summary>
        /// 使用OOT啟動
        /// </summary>
        public async Task<OotOutputData> UseOOTStart()
        {
            var sb = new StringBuilder();
            sb.Append("{\r\n");
            sb.Append("\"application\": \"ict\",\r\n");
            sb.Append("\"version\": \"1.0.0\",\r\n");
            sb.Append("\"request\": \"attach\"\r\n");
            sb.Append("}");
            return await NamedPipeProcess(sb.ToString());
        }

        /// <summary>
        /// 取得oot學習狀態
        /// </summary>
        public async Task<OotOutputData> GetLearnStatus()
        {
            var sb = new StringBuilder();
            sb.Append("{\r\n");
            sb.Append("\"application\": \"ict\",\r\n");
            sb.Append("\"version\": \"1.0.0\",\r\n");
            sb.Append("\"request\": \"train_status\"\r\n");
            sb.Append("}");
            return await NamedPipeProcess(sb.ToString());
        }

        /// <summary>
        /// 推論模型啟動停止
        /// </summary>
        /// <param name="isStart"></param>
        public async Task<OotOutputData> DetectionStartOrStop(bool isStart, string modelPath)
        {
            var sb = new StringBuilder();
            sb.Append("{\r\n");
            sb.Append("\"application\": \"ict\",\r\n");
            sb.Append("\"version\": \"1.0.0\",\r\n");
            // Starting sends detect_init with model_path; stopping sends terminate and ignores
            // modelPath.
            if(isStart)
            {
                sb.Append("\"request\": \"detect_init\",\r\n");
                sb.Append("\"model_path\": \"" + modelPath.Replace("\\", "/") + "\"\r\n");
            }
            else
            {
                sb.Append("\"request\": \"terminate\"\r\n");

            }

            sb.Append("}");
            return await NamedPipeProcess(sb.ToString());
        }


        /// <summary>
        /// 取得推論結果
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public async Task<OotOutputData> GetDetectionData(string filePath)
        {
            var sb = new StringBuilder();
            sb.Append("{\r\n");
            sb.Append("\"application\": \"ict\",\r\n");
            sb.Append("\"version\": \"1.0.0\",\r\n");
            sb.Append("\"request\": \"detect\",\r\n");
            // The image path goes with forward slashes; the reply's objects come back in Object.
            sb.Append("\"file\": \"" + filePath.Replace("\\", "/") + "\"\r\n");
            sb.Append("}");
            return await NamedPipeProcess(sb.ToString());
        }

        /// <summary>
        /// 取得 身體偵測資料
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public async Task<List<RectangleInfoData>> GetCodData(string filePath)
        {
            NamedPipeClientStream pipeClient = null;
            List<RectangleInfoData> rectangleInfoDatas = new List<RectangleInfoData>();
            try
            {
                // Same connection setup as NamedPipeProcess, but the reply is read as JsonData,
                // which has no Description or Status.
                pipeClient = new NamedPipeClientStream(Ip, Name, PipeDirection.InOut, PipeOptions.None, TokenImpersonationLevel.Impersonation);
                await pipeClient.ConnectAsync();
                #region 送
                var sb = new StringBuilder();
                sb.Append("{\r\n");
                // COD requests name their application "active guard plugin", unlike the OOT
                // requests.
                sb.Append("\"application\": \"active guard plugin\",\r\n ");
                sb.Append("\"version\": \"1.0.0\",\r\n");
                sb.Append("\"request\": \"detect\",\r\n");
                sb.Append("\"file\": \"");
                // The path goes in as given, which is why LibraryUtils.GetCodData doubles its
                // backslashes first.
                sb.Append(filePath);
                sb.Append("\"\r\n");
                sb.Append("}");

                byte[] buff = Encoding.GetEncoding("Shift_JIS").GetBytes(sb.ToString());
                int intSendSize = buff.Length;
                pipeClient.Write(buff, 0, intSendSize);
                pipeClient.Flush();
                #endregion
                #region 收
                int intReceviceSize = 1024 * 30;
                string AddrName = ReadReply(pipeClient, intReceviceSize);
                AddrName = AddrName.Replace("\0", string.Empty);
                JavaScriptSerializer js = new JavaScriptSerializer();
                JsonData jsonData = js.Deserialize<JsonData>(AddrName);

                if (jsonData != null)
                {
                    if (jsonData.Object != null)
                    {
                        foreach (DetectionResData obj in jsonData.Object)
                        {
                            Point startPoint = new Point(obj.Xmin, obj.Ymin);
                            Point endPoint = new Point(obj.Xmax, obj.Ymax);
                            ObjectLabelT objectLabel = (ObjectLabelT)obj.Label;
                            double showScore = obj.Score;
                            GraphicsTypeT graphicsType = GraphicsTypeT.Body;

                            // UPSHOT and BODY are drawn as Body, CAR as Car, BIKE as Motorcycles;
                            // any other label is dropped.
                            if (objectLabel == ObjectLabelT.UPSHOT || objectLabel == ObjectLabelT.BODY)
                            {
                                graphicsType = GraphicsTypeT.Body;
                            }
                            else if (objectLabel == ObjectLabelT.CAR)
                            {
                                graphicsType = GraphicsTypeT.Car;
                            }
                            else if (objectLabel == ObjectLabelT.BIKE)
                            {
                                graphicsType = GraphicsTypeT.Motorcycles;
                            }
                            else
                            {
                                continue;
                            }

                            // Scores become whole percentages rounded down, so 0.876 gives 87;
                            // Upshot_score is scaled the same way, while box coordinates stay as
                            // received.
                            showScore = Math.Floor(showScore * 100);

                            // Every entry is marked IsExists, given category AI, and tagged with
                            // the reply's Version and Result.
                            rectangleInfoDatas.Add(new RectangleInfoData()
                            {
                                GraphicsType = graphicsType,
                                Version = jsonData.Version,
                                Category = CategoryT.AI,
                                Result = jsonData.Result,
                                Label = objectLabel,
                                Score = Math.Floor(obj.Score * 100),
                                Xmax = obj.Xmax,
                                Xmin = obj.Xmin,
                                Ymax = obj.Ymax,
                                Ymin = obj.Ymin,
                                ShowScore = showScore,
                                Upshot_Score = Math.Floor(obj.Upshot_score * 100),
                                Upshot_Xmin = obj.Upshot_xmim,
                                Upshot_Ymin = obj.Upshot_ymin,
                                Upshot_Xmax = obj.Upshot_xmax,
                                Upshot_Ymax = obj.Upshot_ymax,
                                StartPoint = startPoint,
                                EndPoint = endPoint,
                                IsExists = true
                            });
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                pipeClient?.Close();
            }
            return rectangleInfoDatas;
        }

     }
}

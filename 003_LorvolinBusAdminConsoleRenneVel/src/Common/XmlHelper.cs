/*
 * Persists objects as UTF-8 XML files under a given directory. ReadOrWriteXml deserializes a type
 * derived from XmlDataBase, and when the file is absent or cannot be deserialized it builds a new
 * instance, calls Init on it and saves it through WriteXml, so the caller gets an object and a
 * file on disk. WriteXml overwrites the target and creates its directory if needed, and DeleteXml
 * removes the file. Errors are logged through LogHelper and reported as false or through
 * isSuccess.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Xml;
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Common
{
    /// <summary>
    /// Xml相关
    /// </summary>
    public class XmlHelper
    {

        /// <summary>
        /// 写入XML文件
        /// </summary>
        /// <param name="xmlPath"></param>
        /// <param name="xmlFileName"></param>
        /// <param name="xmlSerial"></param>
        /// <returns></returns>
        public static bool WriteXml(string xmlPath, string xmlFileName, object xmlSerial, string mac)
        {
            // Returns true only after serialization and the flush finish; any exception inside the
            // try block, such as a null xmlSerial reaching GetType, is logged and gives false.
            bool flag = false;
            string filePath = Path.Combine(xmlPath, xmlFileName);
            try
            {
                if (!Directory.Exists(xmlPath))
                {
                    Directory.CreateDirectory(xmlPath);
                }

                // FileMode.Create truncates an existing file, so the new XML fully replaces the
                // old content.
                using (FileStream fileStream = File.Open(filePath, FileMode.Create, FileAccess.Write, FileShare.Write))
                {
                    using (StreamWriter streamWriter = new StreamWriter(fileStream, Encoding.UTF8))
                    {
                        XmlSerializer xmlSerializer = new XmlSerializer(xmlSerial.GetType());
                        var xmlspacename = new XmlSerializerNamespaces();
                        // Registering an empty prefix and namespace stops the serializer from
                        // writing the default xsi and xsd declarations on the root element.
                        xmlspacename.Add("", "");
                        xmlSerializer.Serialize(streamWriter, xmlSerial, xmlspacename);
                        streamWriter.Flush();
                    }
                }
                flag = true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
                flag = false;
            }

            return flag;
        }
        /// <summary>
        /// 读取和创建XML文件
        /// </summary>
        /// <param name="xmlPath"></param>
        /// <param name="xmlFileName"></param>
        /// <returns></returns>
        public static object ReadOrWriteXml<T>(string xmlPath, string xmlFileName, string mac, out bool isSuccess) where T : XmlDataBase
        {
            object obj = (object)null;
            Type forT = typeof(T);
            // A missing directory returns null with isSuccess false; a missing file returns a new
            // instance with isSuccess set to the result of writing it; an existing file returns
            // the deserialized object with isSuccess true.
            isSuccess = false;
            try
            {
                string path = Path.Combine(xmlPath, xmlFileName);
                if (!Directory.Exists(xmlPath))
                {
                    // Unlike WriteXml, this path does not create the directory, so nothing is
                    // written.
                    return obj;
                }
                if (!File.Exists(path))
                {
                    // T needs a public parameterless constructor for Activator, and Init prepares
                    // the new instance before it is first saved.
                    XmlDataBase instance = Activator.CreateInstance(forT) as XmlDataBase;
                    instance.Init();
                    obj = (object)instance;
                    isSuccess = WriteXml(xmlPath, xmlFileName, obj, mac);
                }
                else
                {
                    using (FileStream fileStream = System.IO.File.Open(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        using (StreamReader streamReader = new StreamReader((Stream)fileStream, Encoding.UTF8))
                        {
                            XmlSerializer xmlSerializer = new XmlSerializer(forT);
                            obj = xmlSerializer.Deserialize((TextReader)streamReader);
                        }
                    }
                    isSuccess = true;
                }
            }
            catch (InvalidOperationException ex)
            {
                // XmlSerializer reports unreadable or mismatched content as
                // InvalidOperationException, so the file is overwritten with a fresh instance, and
                // the original error is logged only if that rewrite also fails.
                XmlDataBase instance = Activator.CreateInstance(forT) as XmlDataBase;
                instance.Init();
                obj = (object)instance;
                isSuccess = WriteXml(xmlPath, xmlFileName, obj, mac);
                if (!isSuccess)
                {
                    LogHelper.WriteLog((Exception)ex, "");
                }
            }
            catch (Exception ex)
            {
                // The returned object is whatever was assigned before the failure, null if nothing
                // was.
                LogHelper.WriteLog(ex, "");
                isSuccess = false;
            }
            return obj;
        }

        /// <summary>
        /// 删除XML文件
        /// </summary>
        /// <param name="xmlPath"></param>
        /// <param name="xmlFileName"></param>
        /// <returns></returns>
        public static bool DeleteXml(string xmlPath, string xmlFileName, string mac)
        {
            // Returns true only when the file existed and was deleted; a missing directory or file
            // gives false, as does a logged delete error.
            bool flag = false;
            string filePath = Path.Combine(xmlPath, xmlFileName);
            try
            {
                if (!Directory.Exists(xmlPath))
                {
                    return false;
                }

                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                    flag = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
                flag = false;
            }
            return flag;
        }
    }
}

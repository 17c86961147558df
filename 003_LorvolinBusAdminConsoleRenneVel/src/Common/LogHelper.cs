/*
 * Writes application log entries tagged with the method that called the logger. Every public entry
 * point takes frame 1 of a fresh StackTrace, which is the method that called it, and passes it to
 * Write with a level. Write adds any exception's message and stack trace to the extra text. It
 * also adds the camera model and IP address when CameraInfoModelMgr returns camera info, then the
 * process name and thread id, and hands everything to SharedInstance.AppLog.
 */
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.AppLogCtrl;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using System;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using System.Threading;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Common
{
    /// <summary>
    /// 日志帮助类
    /// </summary>
    public class LogHelper
    {
        /// <summary>
        /// Read only by WriteLog; the other entry points pick their own level, and inside Write the
        /// parameter of the same name hides this field.
        /// </summary>
        private static LogLevel logLevel = LogLevel.WARNING;

        /// <summary>
        /// 记录入口日志
        /// </summary>
        public static void WriteLogFuncIn()
        {
            var mb = new StackTrace(true).GetFrame(1).GetMethod();
            // The caller found above is passed on explicitly, because frame 1 seen from inside
            // WriteLogInfo would be WriteLogFuncIn rather than the method being entered.
            WriteLogInfo(null, "FUNC_IN.", mb);
        }

        /// <summary>
        /// 记录出口日志
        /// </summary>
        public static void WriteLogFuncOut()
        {
            var mb = new StackTrace(true).GetFrame(1).GetMethod();
            WriteLogInfo(null, "FUNC_OUT.", mb);
        }

        /// <summary>
        /// 记录通用日志Info(不带错误信息)
        /// </summary>
        /// <param name="logText"></param>
        public static void WriteLogInfo(string logText)
        {
            var mb = new StackTrace(true).GetFrame(1).GetMethod();
            Write(mb, LogLevel.INFO, null, logText);
        }

        /// <summary>
        /// 记录通用日志Info(带错误信息)
        /// </summary>
        /// <param name="e">错误信息</param>
        /// <param name="logText">日志文字</param>
        public static void WriteLogInfo(Exception e, string logText = "", MethodBase methodBase = null)
        {
            // Passing a method skips the stack walk, as WriteLogFuncIn and WriteLogFuncOut do;
            // otherwise frame 1 is whoever called this overload.
            if (methodBase == null)
            {
                methodBase = new StackTrace(true).GetFrame(1).GetMethod();
            }
            Write(methodBase, LogLevel.INFO, e, logText);
        }

        /// <summary>
        /// 记录错误日志Error
        /// </summary>
        /// <param name="e">错误信息</param>
        /// <param name="logText">日志文字</param>
        public static void WriteLogError(Exception e, string logText = "")
        {
            var mb = new StackTrace(true).GetFrame(1).GetMethod();
            Write(mb, LogLevel.ERROR, e, logText);
        }

        /// <summary>
        /// 记录警告日志Warn
        /// </summary>
        /// <param name="e">错误信息</param>
        /// <param name="logText">日志文字</param>
        public static void WriteLogWarn(Exception e, string logText = "")
        {
            var mb = new StackTrace(true).GetFrame(1).GetMethod();
            Write(mb, LogLevel.WARNING, e, logText);
        }

        /// <summary>
        /// 记录调试日志Debug
        /// </summary>
        /// <param name="e">错误信息</param>
        /// <param name="logText">日志文字</param>
        public static void WriteDebugLog(Exception e, string logText = "")
        {
            var mb = new StackTrace(true).GetFrame(1).GetMethod();
            Write(mb, LogLevel.DEBUG, e, logText);
        }

        /// <summary>
        /// 写日志
        /// </summary>
        /// <param name="e">错误信息</param>
        /// <param name="logText">日志文字</param>
        public static void WriteLog(Exception e, string logText = "")
        {
            // A ThreadAbortException writes nothing; any other exception, or null, is logged at
            // the level held in the logLevel field, WARNING as initialised.
            if (!(e is ThreadAbortException))
            {
                var mb = new StackTrace(true).GetFrame(1).GetMethod();
                Write(mb, logLevel, e, logText);
            }
        }

        /// <summary>
        /// 写日志
        /// </summary>
        /// <param name="e">错误信息</param>
        /// <param name="logText">日志文字</param>
        private static void Write(MethodBase methodBase, LogLevel logLevel, Exception e, string logText = "", string logAddText = "")
        {
            // Message and stack trace are each appended after a CRLF, so with the default empty
            // logAddText the extra text begins with a line break.
            if (e != null)
            {
                logAddText = logAddText + "\r\n" + e.Message;
                logAddText = logAddText + "\r\n" + e.StackTrace;
            }
            // With no camera info the model and IP address arguments are empty strings; otherwise
            // the call is the same. The thread id is written in uppercase hex padded to four
            // digits, so managed id 26 appears as [001A].
            var cameraInfo = CameraInfoModelMgr.Instance.GetCameraModelInfo();
            if (cameraInfo != null)
            {
                //记日志
                SharedInstance.AppLog.Write(logLevel, cameraInfo.CameraModel.GetWholeModel(), cameraInfo.IpAddress, Process.GetCurrentProcess().ProcessName,
                                                 "[" + Thread.CurrentThread.ManagedThreadId.ToString("X04") + "]", CreateClassInfo(methodBase), logText, logAddText);
            }
            else
            {
                //记日志
                SharedInstance.AppLog.Write(logLevel, "", "", Process.GetCurrentProcess().ProcessName,
                                                 "[" + Thread.CurrentThread.ManagedThreadId.ToString("X04") + "]", CreateClassInfo(methodBase), logText, logAddText);
            }
        }

        /// <summary>
        /// 生成类信息
        /// </summary>
        /// <param name="methodBase"></param>
        /// <returns></returns>
		private static string CreateClassInfo(MethodBase methodBase)
		{
			// Only the short type name is used, without namespace: a method Load declared on
			// MainView gives "MainView:Load".
			StringBuilder sb = new StringBuilder();
			sb.Append(methodBase.DeclaringType.Name);
			sb.Append(":");
			sb.Append(methodBase.Name);
			return sb.ToString();
		}
    }
}

/*
 * Gives callers one lazily created shared LogHelper through Instance, whose five level methods
 * pass each message unchanged to the matching log4net level.
 */
using log4net;

namespace GarsaVik.AiOnsiteCommonLib.Utils
{
    public class LogHelper
    {
        private ILog Logger;
        public LogHelper()
        {
            // DeclaringType here is LogHelper itself, so every message goes to the logger named
            // after this class, whichever class calls it.
            Logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }

        private static LogHelper instance = null;
        private static readonly object locker = new object();

        public static LogHelper Instance
        {
            get
            {
                // The outer check skips locking once created; the inner check stops two threads
                // that both saw null from each constructing one.
                if (instance == null)
                {
                    lock (locker)
                    {
                        if (instance == null)
                        {
                            instance = new LogHelper();
                        }
                    }
                }
                return instance;
            }
        }

        public void Debug(string mesg)
        {
            Logger.Debug(mesg);
        }
        public void Error(string mesg)
        {
            Logger.Error(mesg);
        }
        public void Fatal(string mesg)
        {
            Logger.Fatal(mesg);
        }
        public void Info(string mesg)
        {
            Logger.Info(mesg);
        }
        public void Warn(string mesg)
        {
            Logger.Warn(mesg);
        }
    }

}

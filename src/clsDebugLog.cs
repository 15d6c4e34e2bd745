/*
 * Formats error text under a heading, adding the stack trace and source for exceptions, and writes
 * it under the given title through a new clsLogFile on each call.
 */
namespace AnalysisMD
{
    public class clsDebugLog
    {
        public void LogWrite(string title, string message)
        {
            string Message = string.Empty;
            clsLogFile clsLogFile = new clsLogFile();

            Message = "【エラー内容】\n" + message + "\r\n";
            clsLogFile.LogWrite(title, Message);
        }

        public void DebugLog(string title, string message)
        {
            DebugLog(title, message, true);
        }
        public void DebugLog(string title, string message, bool isMsg)
        {
            string Message = string.Empty;
            clsLogFile clsLogFile = new clsLogFile();

            // Only this overload catches failures of the log write; the others let them propagate
            // to the caller.
            try
            {
                Message = "【エラー内容】\n" + message + "\r\n";
                clsLogFile.LogWrite(title, Message);
                return;
            }
            catch{}
        }

        public void DebugLog(System.Exception ex)
        {
            // The log title is the name of the method that threw, taken from ex.TargetSite.
            DebugLog(ex.TargetSite.Name, ex);
        }

        public void DebugLog(string title, System.Exception ex)
        {
            string Message = string.Empty;
            clsLogFile clsLogFile = new clsLogFile();

            Message = "【エラー内容】\n" + ex.Message + "\r\n";
            Message += "【スタックトレース】\r\n" + ex.StackTrace + "\r\n";
            Message += "【ソース】\r\n" + ex.Source + "\r\n";
            clsLogFile.LogWrite(title, Message);
        }
    }
}

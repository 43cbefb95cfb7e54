// Stand-in: the logging service's reader interface and record.
using System;

namespace Agilent.BELDEREX.Logging.ServiceInterface
{
    public class LogRecord
    {
        public LogRecord(DateTime issuedTime, int nlsMessageId, string nlsMessageValue,
            string processName, string userName, string hostName)
        {
            IssuedTime = issuedTime;
            NlsMessageId = nlsMessageId;
            NlsMessageValue = nlsMessageValue;
            ProcessName = processName;
            UserName = userName;
            HostName = hostName;
        }

        public DateTime IssuedTime { get; private set; }
        public int NlsMessageId { get; private set; }
        public string NlsMessageValue { get; private set; }
        public string ProcessName { get; private set; }
        public string UserName { get; private set; }
        public string HostName { get; private set; }
    }

    public class LogReaderTimeoutException : Exception
    {
        public LogReaderTimeoutException() : base("No log record arrived in time.") { }
    }

    public interface ILogReader
    {
        LogRecord[] ReadToEnd();
        LogRecord[] Read(TimeSpan span);
        void Close();
    }
}

// Stand-in: the logging service's reader, here over a simulated instrument's event log.
using System;
using Agilent.BELDEREX.Logging.ServiceInterface;

namespace Agilent.BELDEREX.Stubs.Instrument
{
    /// <summary>Reads the records of a SimLog in order, each once.</summary>
    public class SimLogReader : ILogReader
    {
        private readonly SimLog log;
        private int position;
        private volatile bool closed;

        public SimLogReader(SimLog log) { this.log = log; }

        /// <summary>The records not read yet, at once (possibly none).</summary>
        public LogRecord[] ReadToEnd() { return Take(TimeSpan.Zero); }

        /// <summary>The records not read yet; waits up to span for one, then throws LogReaderTimeoutException.</summary>
        public LogRecord[] Read(TimeSpan span)
        {
            LogRecord[] records = Take(span);
            if (records.Length == 0) throw new LogReaderTimeoutException();
            return records;
        }

        public void Close() { closed = true; }

        private LogRecord[] Take(TimeSpan wait)
        {
            if (closed) throw new ObjectDisposedException(GetType().Name);
            LogRecord[] records = log.ReadFrom(position, wait);
            if (closed) throw new ObjectDisposedException(GetType().Name);
            position += records.Length;
            return records;
        }
    }
}

// Stand-in for the product library's log: informational messages go to the trace listeners.
using System.Diagnostics;

namespace GarteTo.Framework.Logging
{
    public static class Logger
    {
        public static void WriteInfo(string message)
        {
            Trace.TraceInformation(message);
        }
    }
}

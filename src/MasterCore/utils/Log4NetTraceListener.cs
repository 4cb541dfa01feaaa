/*
 * A trace listener that sends every Trace write to log4net at Info level. Write and WriteLine do
 * the same thing, so partial writes are never joined into one line.
 */
using System;
using System.Diagnostics;
using log4net;
using log4net.Config;

namespace MasterCore.utils
{
    public class Log4NetTraceListener : TraceListener
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(Log4NetTraceListener));

        static Log4NetTraceListener()
        {
            // Runs once, before the first use of the type, and applies log4net's basic console
            // configuration to this assembly's repository.
            BasicConfigurator.Configure(LogManager.GetRepository(typeof(Log4NetTraceListener).Assembly));
        }

        public override void Write(String message)
        {
            log.Info(message);
        }

        public override void WriteLine(String message)
        {
            log.Info(message);
        }
    }
}

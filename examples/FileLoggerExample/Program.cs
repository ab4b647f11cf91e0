using System;
using FileLogger;

namespace FileLoggerExample
{
    /// <summary>
    /// Logs the message given on the command line with the MessageType named there, e.g.
    /// <c>Error "disk full"</c>, and prints the path of today's log file.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            MessageType type = (MessageType)Enum.Parse(typeof(MessageType), args[0]);
            FileLogger.FileLogger.SingleInstance.LogMessage(args[1], type);
            Console.WriteLine(FileLogger.FileLogger.GetfileLocation(""));
        }
    }
}

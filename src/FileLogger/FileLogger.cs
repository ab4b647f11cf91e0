using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using System.Configuration;

namespace FileLogger
{
    public sealed class FileLogger
    {
        #region ctor

        /// <summary>
        /// Private so that instances come only through SingleInstance.
        /// </summary>
        private FileLogger() => instanceCounter++;

        #endregion ctor

        #region SingleInstance

        public static FileLogger SingleInstance
        {
            get
            {
                return singleInstance.Value;
            }
        }
        #endregion SingleInstance

        #region Public Methods

        /// <summary>
        /// This method is used to log custom messages to a text file.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="type"></param>
        /// <example>
        /// <code>
        /// logger.LogMessage("This is log", MessageType.Log);
        /// </code>
        /// </example>
        /// <exception cref="System.Exception">Thrown when an exception occurs while writing to log file</exception>
        public void LogMessage(string message, MessageType type)
        {
            try
            {
                // Logging runs only when "islogging" parses as true; a missing setting gives
                // false, while a value that is not "true" or "false" throws a FormatException.
                if (Convert.ToBoolean(ConfigurationManager.AppSettings["islogging"]))
                {
                    // Values outside the named members fall through to Info.
                    if (type.ToString() == MessageType.Error.ToString())
                        WriteLog(message, "#ff4d4d", "Error");
                    else if (type.ToString() == MessageType.Success.ToString())
                        WriteLog(message, "#28a745", "Success");
                    else if (type.ToString() == MessageType.Warning.ToString())
                        WriteLog(message, "#ffc107", "Warning");
                    else if (type.ToString() == MessageType.Log.ToString())
                        WriteLog(message, "default", "Log");
                    else
                        WriteLog(message, "default", "Info");
                }
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }
        #endregion Public Methods

        #region helper methods

        /// <summary>
        /// This method calls WriteToFile method to finish the process.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="color"></param>
        /// <param name="_Type"></param>
        /// <exception cref="System.Exception">Thrown when an exception occurs while calling WriteToFile method</exception>
        public void WriteLog(string message, string color, string _Type)
        {
            try
            {
                WriteToFile(message, color, _Type);
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// This method is used to log a message in a html file with different colors and types
        /// </summary>
        /// <param name="message"></param>
        /// <param name="color"></param>
        /// <param name="_Type"></param>
        /// <exception cref="System.Exception">Thrown when an exception occurs while writing to file.</exception>
        /// <example>
        /// <code>
        /// WriteToFile(message, "#ff4d4d", "Error");
        /// WriteToFile(message, "#28a745", "Success");
        /// WriteToFile(message, "#ffc107", "Warning");
        /// WriteToFile(message, "default", "Log");
        /// WriteToFile(message, "default", "Info");
        /// </code>
        /// </example>
        // Synchronized on the single instance, so threads logging at once neither overwrite each
        // other's entries nor rename the same day file twice.
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void WriteToFile(string message, string color, string _Type)
        {
            // The empty argument has no effect on the path; the file is chosen by today's date
            // only.
            string logFile = GetfileLocation("");

            // Append creates the file when it is missing, so a new day file starts without any
            // HTML header and holds only div lines.
            using (FileStream fileStream = File.Open(logFile, FileMode.Append, FileAccess.Write, FileShare.Write))
            {
                using (StreamWriter writer = new StreamWriter(fileStream))
                {
                    StringBuilder sb = new StringBuilder();

                    // "default" draws black text with no background; any other value is used as
                    // the background and border colour, with white text.
                    if (color == "default")
                        sb.Append("<div style='width:100%; color: black; padding: 2px 10px; margin: 4px 0px; border-radius: 3px;' >");
                    else
                        sb.Append("<div style='width:100%;background-color: " + WebUtility.HtmlEncode(color) + "; color: white; padding: 2px 10px; margin: 4px 0px; border-radius: 3px; border: solid 1px " + WebUtility.HtmlEncode(color) + ";' >");

                    // Type and message are HTML encoded so their text cannot add markup to the log
                    // page. DateTime.Now.ToString() follows the culture of the current thread, so
                    // the time format can differ between machines.
                    sb.Append("<b>" + DateTime.Now.ToString() + " : " + WebUtility.HtmlEncode(_Type) + " </b>" + WebUtility.HtmlEncode(message));
                    sb.Append("</div>");

                    writer.WriteLine(sb.ToString());
                }
            }
            GC.Collect();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// This method builds the path of today's html log file, creating the year and month folders
        /// and renaming the existing file when it has grown too large.
        /// </summary>
        /// <returns>the path of the html log file</returns>
        /// <exception cref="System.Exception">Thrown when an exception occurs while preparing the log location</exception>
        public static string GetfileLocation(string _LogType)
        {
            string filepath = string.Empty;
            try
            {
                // The month folder is always named in English, e.g. "March", whatever the culture
                // of the machine, so folder names stay the same across servers.
                string currentMonthName = DateTime.Today.ToString("MMMM", new CultureInfo("en-US"));

                string logFolderName = ConfigurationManager.AppSettings["logFolderName"];
                // Throws when "logPath" is missing from the settings; the caught exception is
                // rethrown to the caller.
                filepath = ConfigurationManager.AppSettings["logPath"].ToString() + Path.DirectorySeparatorChar;
                filepath += logFolderName + Path.DirectorySeparatorChar;

                if (!Directory.Exists(filepath + DateTime.Today.Year))
                    Directory.CreateDirectory(filepath + DateTime.Today.Year);
                filepath = filepath + DateTime.Today.Year + Path.DirectorySeparatorChar;


                if (!Directory.Exists(filepath + currentMonthName))
                    Directory.CreateDirectory(filepath + currentMonthName);
                filepath = filepath + currentMonthName + Path.DirectorySeparatorChar;


                // "dd" pads the day to two digits, so the 7th gives 07.html inside Year\Month.
                filepath = filepath + DateTime.Today.ToString("dd") + ".html";
                if (File.Exists(filepath))
                {
                    long length = new System.IO.FileInfo(filepath).Length;
                    // Size is checked only before a write, so a day file may pass the limit by one
                    // entry before it is renamed on the next call.
                    if (length > 1109000)
                    {
                        // The time suffix has second resolution and no colons, as colons are not
                        // allowed in Windows file names; at 14:05:09 the day file 07.html becomes
                        // 07_140509.html, and a later write then starts a fresh 07.html.
                        string currentTime = DateTime.Now.ToString("HH:mm:ss").Replace(":", "");
                        File.Move(filepath, filepath.Replace(".html", "_" + currentTime + ".html"));
                    }
                }

            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            return filepath;
        }

        /// <summary>
        /// This method creates the html file
        /// </summary>
        /// <param name="filepath">path of the html file to create</param>
        /// <exception cref="System.Exception">Thrown when an exception occurs while creating the html file</exception>
        public static void createHtmlFile(string filepath)
        {
            // FileMode.Create overwrites any file already at the path.
            using (System.IO.FileStream fs = new System.IO.FileStream(filepath, System.IO.FileMode.Create))
            {
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(fs))
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();

                    sb.Append("<!DOCTYPE html>  ");
                    sb.Append("<html>                               ");
                    sb.Append("<head>                               ");
                    sb.Append("<title> Page Title </title>          ");
                    sb.Append("<link rel='stylesheet' href='https://maxcdn.bootstrapcdn.com/bootstrap/3.4.0/css/bootstrap.min.css'> ");
                    sb.Append("</head>                               ");
                    sb.Append("<body>                               ");
                    sb.Append("The content of the document......     ");
                    sb.Append("</body>                               ");
                    sb.Append("</html>                               ");

                    sw.WriteLine(sb.ToString());
                }
            }
        }

        #endregion helper methods

        private static int instanceCounter = 0;
        //Lazy to ensure thread safe initialization
        private static readonly Lazy<FileLogger> singleInstance = new Lazy<FileLogger>(() =>
                                                                  new FileLogger());
    }
}

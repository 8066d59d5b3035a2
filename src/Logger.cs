using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Web;

namespace Dorvivo
{
    /// <summary>
    /// Logs error information to errors.txt
    /// located on the root of the web application. This can be used on any ASP.NET application to log error information to a file. For this 
    /// class to work, the ASP.NET worker process, Network Service, must have write permission to the root folder, or this file would need
    /// to be created manually in the root folder and the write permission must be set manually on the file.
    /// </summary>
    public static class Logger
    {
        public static void Log(Exception exception)
        {
            Log(exception, EventLogEntryType.Error);
        }

        public static void Log(Exception exception, EventLogEntryType eventLogEntryType)
        {
            StringBuilder stringBuilder = new StringBuilder();
            do
            {
                stringBuilder.Append("Exception Type" + Environment.NewLine);
                stringBuilder.Append(exception.GetType().Name);
                stringBuilder.Append(Environment.NewLine + Environment.NewLine);
                stringBuilder.Append("Message" + Environment.NewLine + exception.Message + Environment.NewLine + Environment.NewLine);
                stringBuilder.Append("Stack Trace" + Environment.NewLine );
                stringBuilder.Append(exception.StackTrace + Environment.NewLine + Environment.NewLine);
                exception = exception.InnerException;
            } while (exception != null);

            string errorLogLocation = HttpContext.Current.Server.MapPath("~/errors.txt");

            try
            {
                StreamWriter streamWriter = File.AppendText(errorLogLocation);
                streamWriter.Write(stringBuilder.ToString());
                streamWriter.Close();
                streamWriter.Dispose();
            }
            catch (ArgumentNullException ex) { Trace.TraceError(ex.ToString()); }
            catch (ArgumentException ex) { Trace.TraceError(ex.ToString()); }
            catch (PathTooLongException ex) { Trace.TraceError(ex.ToString()); }
            catch (DirectoryNotFoundException ex) { Trace.TraceError(ex.ToString()); }
            catch (IOException ex) { Trace.TraceError(ex.ToString()); }
            catch (UnauthorizedAccessException ex) { Trace.TraceError(ex.ToString()); }
            catch (NotSupportedException ex) { Trace.TraceError(ex.ToString()); }
        }
    }
}

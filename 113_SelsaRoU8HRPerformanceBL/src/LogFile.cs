/*
 * Appends one timestamped line per call to a fixed log file on the C drive. Each call opens,
 * writes and closes the file itself, and every exception is swallowed, so a logging failure never
 * reaches the caller.
 */
using System;
using System.IO;
using SelsaRo.U8.HR.Performance.TableSchema;
using  SelsaRo.U8.HR.Performance.TableSchema.Const;


namespace SelsaRo.U8.HR.Performance.BL
{
    public class LogFile
    {
        public static void WriteLog(string ss)
        {
           

            try
            {

                string logPath = "c:\\U8_HR_PF.log";

               

                try
                {
                    long iFileSize = new FileInfo(logPath).Length;
                }
                catch
                { }


                try
                {
                    // File.AppendText creates the file if it is absent, otherwise it writes at the
                    // end of the existing content.
                    StreamWriter sw = File.AppendText(logPath);
                    sw.AutoFlush = true;
                    DateTime timenow=System.DateTime.Now;
                    // The millisecond is padded to three digits, so 7 ms prints as ",007". Four
                    // spaces then separate the timestamp from the message.
                    sw.WriteLine(timenow.ToString("yyyy-MM-dd HH:mm:ss,") +timenow.Millisecond.ToString("000")+"    " + ss);
                    sw.Close();
                }
                catch
                {
                }

            }
            catch
            {
            }

        }


    }
}

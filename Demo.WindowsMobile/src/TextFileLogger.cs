using System.IO;
using GMap.NET.WindowsMobile;
using System.Collections.Generic;

namespace Demo.WindowsMobile
{
    /// <summary>
    /// Rewrites the whole file on each call, keeping at most its last 500 lines plus the new error.
    /// </summary>
    public class TextFileLogger : LoggerImplementation
    {
        public override void LogError(string error)
        {
            List<string> lines = new List<string>();

            lock (this)
            {
                if (File.Exists(Details.exceptionPath))
                {
                    using (var sr = new StreamReader(Details.exceptionPath))
                    {
                        string line = null;

                        while ((line = sr.ReadLine()) != null)
                            lines.Add(line);
                    }
                }


                int start = 0; // The start of the log we want to get data from


                //If there are more than 500 entries in the log, start at the end of the 500 entries prior
                if (lines.Count > 500)
                    start = lines.Count - 500;

                //Open the new file for writing
                using (var sw = new StreamWriter(Details.exceptionPath, false))
                {
                    //Write the lines to the newly opened file (overwriting)
                    for (int i = start; i < lines.Count; i++)
                        sw.WriteLine(lines[i]);

                    //Write the new error to the end
                    sw.Write(error);
                }
            }
        }
    }
}

using System;
using System.IO;
using System.Threading;

namespace DalveRia
{
    /// <summary>
    /// Writes one debug file per station: time-stamped lines, in a new file for each board scanned.
    /// </summary>
    public class ClassDebug
    {
        /// <summary>
        /// Static, so every station's writer is serialized.
        /// </summary>
        private static Mutex mutex = new Mutex();
        private string myPathName;
        private string[] myFileName = new string[(int)STATION_NUMBER.MAX_STATION];

        public ClassDebug(string path)
        {
            myPathName = path;
            Directory.CreateDirectory(myPathName);
            // Until a board is scanned, a station's lines go to its own file.
            for (int i = 0; i < myFileName.Length; i++)
            {
                myFileName[i] = myPathName + "Dock" + i + ".txt";
            }
        }

        public void StartDebug(int station, string product, string serial, string bom)
        {
            mutex.WaitOne();
            myFileName[station] = myPathName + "Dock" + station + "_" + product + "_" + serial + "_" + DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss") + ".txt";
            mutex.ReleaseMutex();
            AppendFile(station, "Product:" + product + " Serial:" + serial + " BOM:" + bom);
        }

        public void AppendFile(int station, string text)
        {
            mutex.WaitOne();
            try
            {
                using (StreamWriter w = File.AppendText(myFileName[station]))
                {
                    w.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + text);
                }
            }
            catch
            {
            }
            mutex.ReleaseMutex();
        }
    }
}

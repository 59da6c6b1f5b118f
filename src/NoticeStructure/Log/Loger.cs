/*
 * Appends timestamped lines to a daily log file, serialized within the process by one lock, and
 * never lets a logging error reach the caller.
 */
using System;
using System.IO;

namespace NoticeStructure.Log
{
    /// <summary>
    /// 日志：每天一个文件，写在程序目录下的 Log 文件夹
    /// </summary>
    public static class Loger
    {
        private static readonly object locker = new object();

        public static void Print(string message)
        {
            try
            {
                lock (locker)
                {
                    DateTime now = DateTime.Now;
                    string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
                    Directory.CreateDirectory(dir);
                    // The file name takes its date from the same instant as the line's timestamp,
                    // so a line written near midnight still goes into the file named for its own
                    // day.
                    File.AppendAllText(Path.Combine(dir, now.ToString("yyyyMMdd") + ".log"),
                        now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + message + Environment.NewLine);
                }
            }
            catch
            {
                // 日志写不进去时不影响程序运行
            }
        }
    }
}

/*
 * Path helpers: a per-program temp folder created on demand, and the program's base directory
 * without its trailing separator.
 */
using System;
using System.IO;

namespace NoticeStructure.Helper
{
    public static class Utils
    {
        /// <summary>
        /// 系统临时目录下本程序的文件夹，不存在时创建；结尾不带分隔符
        /// </summary>
        public static string GetTempDirectory()
        {
            string dir = Path.Combine(Path.GetTempPath(), "NoticeApp");
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// NoticeApp.exe 所在目录，结尾不带分隔符
        /// </summary>
        public static string CurrentAppSetupRootDir
        {
            get
            {
                // Example: "C:\App\" becomes "C:\App".
                return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
            }
        }
    }
}

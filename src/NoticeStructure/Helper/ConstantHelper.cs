/*
 * Reads the update package address from appSettings on every access, so a missing key yields null
 * instead of an error.
 */
using System.Configuration;

namespace NoticeStructure.Helper
{
    public static class ConstantHelper
    {
        /// <summary>
        /// 在线更新包的下载地址（配置项 UpgradeSourceServerAPIURL）
        /// </summary>
        public static string UpgradeSourceServerAPIURL
        {
            get
            {
                return ConfigurationManager.AppSettings["UpgradeSourceServerAPIURL"];
            }
        }
    }
}

/*
 * Opens the shop's page by appending ShopId as plain text to the configured base URL; a missing
 * config key leaves just the ID, which new Uri rejects.
 */
using System;
using System.Configuration;
using System.Windows;
using NoticeModel.BizEntity;

namespace NoticeApp.Main
{
    public partial class MainViewBrowser : Window
    {
        /// <summary>
        /// 打开登录商户的通知页面：配置项 MainViewBrowserURL 加上 ShopId
        /// </summary>
        public MainViewBrowser(UserEntity user)
        {
            InitializeComponent();
            browser.Navigate(new Uri(ConfigurationManager.AppSettings["MainViewBrowserURL"] + user.ShopId));
        }
    }
}

/*
 * Creates the login window and shows it only while it is still the application's main window,
 * since auto-login may already have replaced and closed it.
 */
using System.Windows;
using NoticeApp.Index;

namespace NoticeApp
{
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            LoginView login = new LoginView();
            // 自动登录成功时，构造函数里已经打开主界面并关闭了登录窗口，关闭后的窗口不能再 Show
            if (MainWindow == login)
            {
                login.Show();
            }
        }
    }
}

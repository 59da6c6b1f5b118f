/*
 * Runs the sign-in window. It fills the form from a locally encrypted credentials file and posts
 * the name, password and role code as JSON to the configured login API. On any id other than "0"
 * it opens MainViewBrowser with that id as ShopId and closes itself. After a successful sign-in,
 * ClientChooseStatus rewrites the file from the two check boxes, and GetClientPrivateUser reads
 * and decrypts it again on every access. The window also compares a server version with the
 * running executable, can start a separate updater, and keeps a tray icon that restores it when
 * minimized.
 */
using SpeechLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using NoticeApp.Main;
using System.Runtime.InteropServices;
using System.Configuration;
using NoticeStructure.Helper;
using System.Xml;
using System.IO;
using Microsoft.Win32;
using System.Diagnostics;
using System.Windows.Threading;
using NoticeStructure.Log;
using NoticeStructure.DataConvert;
using NoticeModel.NoticeModel;
using NoticeModel.BizEntity;
using NoticeModel.ResponseEntiy;
using NoticeModel.RequestEntity;

namespace NoticeApp.Index
{
    public partial class LoginView : Window
    {
        /// <summary>
        /// Describes an update package: the temp folder it lands in, the setup folder it is
        /// unpacked into, the file name agreed with the server and the server address; it is filled
        /// once in the constructor.
        /// </summary>
        UpdateFileModel UpdateInfo = null;
        Dictionary<string, UserData> _dcUsers = new Dictionary<string, UserData>();
        /// <summary>
        /// Tray icon, created in Window_Loaded and disposed by miRun_Click before the window
        /// closes.
        /// </summary>
        System.Windows.Forms.NotifyIcon notifyIcon;
        /// <summary>
        /// The main window opened after a sign-in succeeds; this window closes itself right after
        /// showing it.
        /// </summary>
        MainViewBrowser mainView = null;

        public LoginView()
        {
            UpdateInfo = new UpdateFileModel()
            {
                //临时文件夹
                TempPath = Utils.GetTempDirectory()+"\\",
                //需要解压缩文件的目录
                UnpackPath = Utils.CurrentAppSetupRootDir,
                //这个是需要跟服务端那边约定的文件名！
                FileName = "update.zip",
                //服务端下载目录
                UpdateFileUrl = ConstantHelper.UpgradeSourceServerAPIURL
            };
            Loger.Print("开始使用");
            // InitializeComponent has to run before the calls below, because each of them reads or
            // sets named controls. DefaultInit must come before AutoLogin, which takes the role
            // from drpType.Text and the check-box states that DefaultInit set. A successful
            // AutoLogin closes this window while it is still being constructed.
            InitializeComponent();
            ChangeLoginStatusToUnLogin();
            //完成数据初始化动作
            DefaultInit();
            //初始化当前页面版本号
            InitCurrnetPageVersion();
            //自动登录
            AutoLogin();
        }
        public void ChangeLoginStatusToLogin()
        {
            // Subtracts a fixed 252 from the current height rather than setting a value, so from
            // the 450 set by ChangeLoginStatusToUnLogin one call leaves 198, and a second call
            // without a reset subtracts again.
            this.loginContainer.Height -= 252;
            this.lding.Visibility = Visibility.Visible;
        }
        public void ChangeLoginStatusToUnLogin()
        {
            // Sets the absolute height 450 and hides the loading indicator, which undoes any
            // number of ChangeLoginStatusToLogin calls.
            this.loginContainer.Height = 450;
            this.lding.Visibility = Visibility.Collapsed;
        }
        public void DefaultInit()
        {
            //用户类型初始化
            drpType.SelectedIndex = 0;
            //初始化绑定用户数据信息
            UserData clientUserData = LoginView.GetClientPrivateUser;
            // The form is overwritten only when a stored record exists; the flags are the strings
            // written by bool.ToString, so only the exact text "True" checks a box and any other
            // value, blank included, unchecks it.
            if (clientUserData != null)
            {
                //记住我
                if (!string.IsNullOrWhiteSpace(clientUserData.IsRemenberPwd) && clientUserData.IsRemenberPwd == "True")
                {
                    chkIsRember.IsChecked = true;
                }
                else
                {
                    chkIsRember.IsChecked = false;
                }
                //自动登录
                if (!string.IsNullOrWhiteSpace(clientUserData.IsAuto) && clientUserData.IsAuto == "True")
                {
                    chkIsAuto.IsChecked = true;
                }
                else
                {
                    chkIsAuto.IsChecked = false;
                }
                //账号名
                txtLoginName.Text = !string.IsNullOrWhiteSpace(clientUserData.UserName) ? clientUserData.UserName : "";
                //角色类型
                if (!string.IsNullOrWhiteSpace(clientUserData.UserTypeId))
                {
                    // Maps the stored role code back to a list index: "3" to 1, "0" to 2, "10" to
                    // 3; any other code leaves the index 0 set above.
                    switch (clientUserData.UserTypeId)
                    {
                        case "3":
                            drpType.SelectedIndex = 1;
                            break;
                        case "0":
                            drpType.SelectedIndex = 2;
                            break;
                        case "10":
                            drpType.SelectedIndex = 3;
                            break;
                    }

                }
                //密码
                if (!string.IsNullOrWhiteSpace(clientUserData.UserPwd))
                {
                    // The stored password goes back into the box, which is where btnLogin_Click
                    // and AutoLogin later read it from through SecurePassword.
                    this.txtLoginPassWord.Password = clientUserData.UserPwd;
                }

            }

        }

        public void InitCurrnetPageVersion()
        {
            this.lblVersion.Content = GetCurrentVersionNumberStr();
            
        }

        /// <summary>
        /// 角色类型名称转成类型值
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public string ConvertTypeNameToValue(string name)
        {
            // Turns the selected role text into the code sent as UserTypeId and stored in the
            // file; for example "门店" gives "0", and any unmatched text, the placeholder included,
            // falls through to "3".
            switch (name)
            {
                case "商户":
                    return "3";
                case "门店":
                    return "0";
                case "收银员":
                    return "10";
                default:
                    return "3";

            }
        }

        /// <summary>
        /// 判断是否记住了密码
        /// </summary>
        public bool isHaveRememberPwdAction
        {

            // Each read decrypts the file again through GetClientPrivateUser; the result is true
            // only when a record exists and its IsRemenberPwd field is exactly "True".
            get
            {
                //如果是第一登录，采用输入用户名密码登录
                if (LoginView.GetClientPrivateUser == null)
                {
                    return false;
                }
                return LoginView.GetClientPrivateUser.IsRemenberPwd == "True";

            }
        }

        //*********************Login_Click事件*************************
        private void btnLogin_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string username = this.txtLoginName.Text;
                //通过SecurePassword获取密码  
                System.Security.SecureString securestring = this.txtLoginPassWord.SecurePassword;
                //通过Marshal.SecureStringToBSTR非托管返回密码  
                IntPtr ptr = Marshal.SecureStringToBSTR(securestring);
                //通过Marshal.PtrToStringBSTR托管返回密码  
                string userpass = Marshal.PtrToStringBSTR(ptr);

                // Blank or whitespace-only entries in either field stop here, before any request
                // is made.
                if (string.IsNullOrWhiteSpace(username) || string.IsNullOrWhiteSpace(userpass))
                {
                    MessageBox.Show("账号，密码不能为空!");
                    return;
                }
                if (string.IsNullOrWhiteSpace(drpType.Text) || drpType.Text == "-请选择-")
                {
                    MessageBox.Show("请选择角色!");
                    return;
                }
                //检查是否为第一次用户采用用户名密码登录
                if (this.isHaveRememberPwdAction)
                {
                    //采用本地保存的账户名密码验证
                    string localUserName = LoginView.GetClientPrivateUser.UserCode;
                    if (!string.IsNullOrWhiteSpace(localUserName))
                    {
                        // Signs in with the typed name and password; DefaultInit has put the stored
                        // password in the box, so it is sent unless the user typed another.
                        string shopId = BeginLogin(username, userpass, chkIsRember.IsChecked.Value, chkIsAuto.IsChecked.Value);
                        // BeginLogin returns an empty string when it throws, so a failed request
                        // is refused here too.
                        if (string.IsNullOrWhiteSpace(shopId))
                        {
                            MessageBox.Show("账号或密码不不正确!");
                            this.ChangeLoginStatusToUnLogin();
                            return;
                        }
                        else
                        {
                            // Persists the typed password, the one that has just signed in.
                            LoginView.ClientChooseStatus(username, userpass, chkIsRember.IsChecked.Value, shopId, chkIsAuto.IsChecked.Value, this.ConvertTypeNameToValue(drpType.Text));
                            mainView = new MainViewBrowser(new UserEntity() { ShopId = shopId });
                            mainView.Show();
                            this.txtLoginName.Text = "";
                            this.Close();
                            return;
                        }
                    }
                }
                //采用输入框中的账户名密码验证
                var requestUserParam = new RequestUserParams()
                {
                    UserName = username,
                    UserPass = userpass,
                    UserTypeId = ConvertTypeNameToValue(drpType.Text)
                };
                string reqParam = JsonHelper.ToJson(requestUserParam);
                // The endpoint comes from the LoginServiceAPI app setting; because
                // UpdateSettingString calls RefreshSection, a value it writes is seen by this
                // read.
                string serviceUrl = System.Configuration.ConfigurationManager.AppSettings["LoginServiceAPI"];
                string result = HttpHelper.HttpPost(serviceUrl, reqParam);
                Loger.Print("【API请求行为】登录url" + serviceUrl + ",响应结果：" + result);
                // An empty body is reported as a general error, while a body that cannot be parsed
                // throws and lands in the catch below.
                if (string.IsNullOrWhiteSpace(result))
                {
                    MessageBox.Show("登录过程中发生异常，请联系管理员");
                    return;
                }
                var apiResult = JsonHelper.JsonToEntity<ResponseUserEntity>(result);
                // The API signals an unknown user with id "0"; any other id is accepted and used
                // as the shop id.
                if (apiResult.id == "0")
                {
                    MessageBox.Show("用户不存在!");
                    return;
                }
                var userImputData = new UserEntity();
                userImputData.ShopId = apiResult.id;
                // The record is saved only after a successful answer, so a failed attempt leaves
                // the stored file unchanged.
                ClientChooseStatus(username, userpass, chkIsRember.IsChecked.Value, apiResult.id, chkIsAuto.IsChecked.Value, this.ConvertTypeNameToValue(drpType.Text));
                mainView = new MainViewBrowser(userImputData);
                mainView.Show();
                this.txtLoginName.Text = "";
                this.Close();

            }
            catch (Exception ex)
            {
                // A message containing this fixed identifier gets a specific install hint instead
                // of the generic error, and that case is not logged.
                if (ex.Message.IndexOf("96749377-3391-11D2-9EE3-00C04F797396") > -1)
                {
                    MessageBox.Show("安装过程中程序中缺少必要的微软语音安装包，请到窝窝官网自行下载！");
                    return;
                }
                MessageBox.Show("登录异常,请联系管理员");
                Loger.Print("【异常行为】登陆异常：" + ex);
            }

        }
        /// <summary>
        /// 调用登录API
        /// </summary>
        /// <param name="uname">登录名称</param>
        /// <param name="upass">登录密码</param>
        /// <param name="rememberState">是否记住密码</param>
        /// <param name="autoState">是否自动登录</param>
        /// <returns></returns>
        public string BeginLogin(string uname,string upass,bool rememberState,bool autoState)
        {
            try
            {
                // Sends the same request as the direct path in btnLogin_Click but folds every
                // failure, an id of "0" or any exception, into an empty string. The role code
                // comes from drpType.Text, not from the stored record.
                var requestUserParam = new RequestUserParams()
                {
                    UserName = uname,
                    UserPass = upass,
                    UserTypeId = ConvertTypeNameToValue(drpType.Text)
                };
                string reqParam = JsonHelper.ToJson(requestUserParam);
                string serviceUrl = System.Configuration.ConfigurationManager.AppSettings["LoginServiceAPI"];
                string result = HttpHelper.HttpPost(serviceUrl, reqParam);
                Loger.Print("【api请求行为】请求api:" + serviceUrl + ",响应结果：" + result);
                // A blank or unparsable response throws inside this try, so the caller gets an
                // empty string, read as a failed login.
                var apiResult = JsonHelper.JsonToEntity<ResponseUserEntity>(result);
                if (apiResult.id == "0")
                {
                    return string.Empty;
                }
                return apiResult.id;
            }
            catch (Exception er)
            {
                Loger.Print("【异常行为】BeginLogin,异常信息：" + er);
                return string.Empty;
            }
        }
        /// <summary>
        /// 自动登录方法
        /// </summary>
        public void AutoLogin()
        {
            try
            {

                // These box values were filled by DefaultInit from the stored record, and it is
                // these values, not loginName and pass, that ClientChooseStatus saves after
                // success.
                string username = this.txtLoginName.Text;
                //通过SecurePassword获取密码  
                System.Security.SecureString securestring = this.txtLoginPassWord.SecurePassword;
                //通过Marshal.SecureStringToBSTR非托管返回密码  
                IntPtr ptr = Marshal.SecureStringToBSTR(securestring);
                //通过Marshal.PtrToStringBSTR托管返回密码  
                string userpass = Marshal.PtrToStringBSTR(ptr);


                UserData clientUserData = LoginView.GetClientPrivateUser;
                if (clientUserData != null)
                {
                    // Runs only when the record's IsAuto is exactly "True"; with no record or any
                    // other value the window stays open for manual sign-in.
                    string isAutoLogin = clientUserData.IsAuto;
                    //自动登录
                    if (!string.IsNullOrWhiteSpace(isAutoLogin) && isAutoLogin == "True")
                    {
                        //用户名
                        string loginName = clientUserData.UserName;
                        //密码
                        string pass = clientUserData.UserPwd;
                        // The request uses the name and password read from the file, not the text
                        // boxes.
                        string shopId = BeginLogin(loginName, pass, chkIsRember.IsChecked.Value, chkIsAuto.IsChecked.Value);
                        if (string.IsNullOrWhiteSpace(shopId))
                        {
                            MessageBox.Show("账号或密码不不正确，请重新输入!");
                            return;
                        }
                        else
                        {
                            LoginView.ClientChooseStatus(username, userpass, chkIsRember.IsChecked.Value, shopId, chkIsAuto.IsChecked.Value, this.ConvertTypeNameToValue(drpType.Text));
                            mainView = new MainViewBrowser(new UserEntity() { ShopId = shopId });
                            mainView.Show();
                            this.txtLoginName.Text = "";
                            this.Close();
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions, such as the one SetClientUsers throws when saving fails, are only
                // logged, so construction finishes and the form stays open.
                Loger.Print("【异常行为】AutoLogin,异常信息：" + ex);
            }

        }

        /// <summary>
        /// 设置客户端状态
        /// </summary>
        /// <param name="username"></param>
        /// <param name="userpass"></param>
        /// <param name="checkState"></param>
        /// <param name="loginId"></param>
        /// <param name="autoState"></param>
        /// <param name="userType"></param>
        public static void ClientChooseStatus(string username, string userpass, bool checkState, string loginId, bool autoState, string userType="")
        {
            //如果两个状态都是空，清空本地保存的状态
            if (checkState == false && autoState == false)
            {
                // With both boxes unchecked the stored record is erased instead of rewritten.
                LoginView.ClearLocalStorage();
            }
            else
            {
                // Name, password and role are kept only when remember is checked, while UserCode
                // always gets the login id; for example remember false and auto true stores
                // UserName "", UserPwd "", "False", "True". bool.ToString writes "True" or
                // "False", the exact strings the readers compare against.
                UserData data = new UserData
                {
                   UserName =checkState==true? username:"",
                    UserPwd = checkState == true ? userpass : "",
                    IsRemenberPwd = checkState.ToString(),
                    IsAuto = autoState.ToString(),
                    UserCode = loginId,
                    UserTypeId = checkState == true ? userType : ""
                };
                LoginView.SetClientUsers(data);
            }
        }

        /// <summary>
        /// 设置手机客户端本地储存用户信息
        /// </summary>
        /// <param name="data"></param>
        private static void SetClientUsers(UserData data)
        {

            try
            {
                //文件加密存储方式
                LoginView.ClearLocalStorage();
                // The record is one line of six comma-separated fields ending in ';', e.g.
                // UserCode 125, password abc, True, False, role 3, name shop1 gives
                // "125,abc,True,False,3,shop1;". GetClientPrivateUser splits it back in this
                // order, so no value may contain ',' or ';'.
                StringBuilder sb = new StringBuilder();
                sb.Append(data.UserCode + "," + data.UserPwd + "," + data.IsRemenberPwd + "," + data.IsAuto +","+data.UserTypeId+","+data.UserName+ ";");
                string dir = AppDomain.CurrentDomain.BaseDirectory + "UserData.dat";
                CryptoHelp.EncryptFile(sb.ToString(), dir);
            }
            catch
            {
                // Any failure, including one in ClearLocalStorage, is rethrown as a new exception
                // with a fixed message, and the original exception is not attached.
                throw new Exception("设置客户端用户错误");
            }
        }

        /// <summary>
        /// 【属性】获取本地保存的用户信息
        /// </summary>
        /// <returns>客户端用户类</returns>
        public static UserData GetClientPrivateUser
        {
            get
            {
                try
                {
                    UserData data = null;
                    // The same path under the base directory that SetClientUsers and
                    // ClearLocalStorage write to.
                    string dir = AppDomain.CurrentDomain.BaseDirectory + "UserData.dat";
                    string info = string.Empty;
                    //检查客户端目录是否存在用户配置文件
                    if (File.Exists(dir))
                    {
                        //读取用户配置文件
                        info = File.ReadAllText(dir).Trim();
                    }
                    // Decryption is attempted only when the raw file has non-whitespace text; a
                    // missing file leaves info empty, and the getter returns null.
                    if (info.Length != 0)
                    {
                        //对读取的单纯的文本配置进行解密
                        info = CryptoHelp.DecryptFile(dir);

                        //分割用户配置信息
                        string[] szUsers = info.Split(';');
                        //用户ID
                        string[] szUserInfo = szUsers[0].Split(',');

                        // Only the first ';'-separated record is read, and its six fields go to
                        // the constructor in the order SetClientUsers wrote them; fewer than six
                        // fields, or a failed decryption, raise an exception that the catch turns
                        // into null.
                        data = new UserData(szUserInfo[0], szUserInfo[1], szUserInfo[2], szUserInfo[3], szUserInfo[4],szUserInfo[5]);
                    }


                    return data;
                }
                catch
                {
                    return null;
                }


            }
        }

        /// <summary>
        /// 清空本地保存的用户信息
        /// </summary>
        private static void ClearLocalStorage()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory + "UserData.dat";
            // Overwrites the file with the helper's encryption of an empty string instead of
            // deleting it.
            CryptoHelp.EncryptFile("", dir);
        }

        public static void UpdateSettingString(string settingName, string valueName)
        {
            // Writes one appSettings key to the executable's config file: the old entry is
            // removed, the new one added, Save with Modified writes the change, and RefreshSection
            // makes later ConfigurationManager.AppSettings reads reload it instead of using the
            // cached value.
            Configuration cfg = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (ConfigurationManager.AppSettings[settingName] != null)
            {
                cfg.AppSettings.Settings.Remove(settingName);
            }
            cfg.AppSettings.Settings.Add(settingName, valueName);
            cfg.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }

        private void Login_minBtn_Click(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }

        private void Login_closeBtn_Click(object sender, RoutedEventArgs e)
        {

            Close();
        }

        private void InitNotifyShow(object sender, EventArgs e)
        {
            // A double-click on the tray icon restores only a minimized window; other states are
            // left alone.
            if (this.WindowState == WindowState.Minimized)
                this.WindowState = WindowState.Normal;
        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove moves the window while the left button stays down, and it needs that button
            // pressed, which this handler guarantees.
            this.DragMove();
        }
        /// <summary>
        /// 当前运行版本
        /// </summary>
        private string CurrentRunningVersion
        {
            get
            {
                // FileVersion of NoticeApp.exe in the setup folder is what the upgrade check
                // compares; the version label instead shows the entry assembly's ProductVersion,
                // and the two can differ.
                string version = FileVersionInfo.GetVersionInfo(CurrentAppSetupRootDir + "\\NoticeApp.exe").FileVersion;
                return version;
            }
        }

        public string CurrentAppSetupRootDir
        {
            get
            {
                return Utils.CurrentAppSetupRootDir;
            }
        }
        /// <summary>
        /// 文本内容获取版本号
        /// </summary>
        /// <returns></returns>
        private string TextContentConvertValue(string content)
        {
            try
            {
                XmlDocument xd = new XmlDocument();
                xd.LoadXml(content);
                XmlElement xe = xd.DocumentElement;
                // Returns the text of the first AppVersion element; content that is not XML or
                // lacks that element ends in the catch and gives an empty string.
                return xe.GetElementsByTagName("AppVersion")[0].InnerText;
            }
            catch (Exception)
            {

                return "";
            }
        }

        /// <summary>
        /// 远程服务器版本
        /// </summary>
        /// <returns></returns>
        private string RemoteServerPublisherVersion()
        {
                string servicePath = ConfigurationManager.AppSettings["CheckUpgradeVersionAPIURL"];
                // Posts an empty body to the CheckUpgradeVersionAPIURL setting and returns the
                // JSON version field; a blank response gives "", while request or parse exceptions
                // are not caught here and reach the caller.
                string str = HttpHelper.HttpPost(servicePath, "");
                if (string.IsNullOrWhiteSpace(str))
                {
                    return "";
                }
                var apiEntity = JsonHelper.JsonToEntity<ResponeConfigEntity>(str);
                return apiEntity.version;
        }

        /// <summary>
        /// 远程升级版本
        /// </summary>
        private string RemoteUpgradeVersion
        {
            get
            {
                // The server's version field goes through TextContentConvertValue, so a value
                // results only when that field holds XML with an AppVersion element.
                return this.TextContentConvertValue(this.RemoteServerPublisherVersion());

            }
        }

        private bool IsPublishVersion()
        {
            string versionNum = CurrentRunningVersion;
            Loger.Print("【检查版本号】当前用户运行版本：" + versionNum);
            string versionNumRemote = RemoteServerPublisherVersion();
            Loger.Print("【检查版本号】远程服务器运行版本：" + versionNumRemote);
            Version versionLocal;
            Version versionRemote;
            // If either string fails Version.TryParse, a blank server answer included, the result
            // is "no newer version".
            if (!Version.TryParse(versionNum, out versionLocal) || !Version.TryParse(versionNumRemote, out versionRemote))
            {
                return false;
            }

            if (versionLocal < versionRemote)
            {
                return true;
            }
            return false;
        }
        private string UpgradeSourceServer
        {
            get
            {
                return ConstantHelper.UpgradeSourceServerAPIURL;
            }
        }
        private void BtnCheckUpgrade_Click(object sender, RoutedEventArgs e)
        {
            bool isPublish = this.IsPublishVersion();
            if (isPublish)
            {
                try
                {
                    // With no upgrade source configured, the user is pointed to the website
                    // instead of the updater being started.
                    if (string.IsNullOrWhiteSpace(this.UpgradeSourceServer))
                    {
                        Loger.Print("【用户点击在线更新行为】在线更新URL为空");
                        MessageBox.Show("请到官网：http://www.wowoshijie.example 下载最新软件版本!", "温馨提示");
                        return;
                        
                    }
                    string myVersion = "0";
                    string fileName = "NoticeApp";
                    // The updater's command line becomes "NoticeApp" "0": the application name and
                    // a version of zero, each quoted.
                    string Arguments = "\"" + fileName + "\"";
                    string strAddVersion = "\"" + myVersion + "\"";

                    // The updater is looked for in the upgradeX folder under the base directory;
                    // if Start fails, for example because the file is missing, the catch only logs
                    // it.
                    string upExe = AppDomain.CurrentDomain.BaseDirectory + "\\upgradeX\\MAutoUpdate.exe";
                    Process p = new Process();
                    
                    var start = new ProcessStartInfo(upExe);
                    p.StartInfo = start;
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.Arguments = Arguments + " " + strAddVersion;
                    p.StartInfo.Verb = "runas";
                    p.Start();
                    

                }
                catch (Exception er)
                {
                    Loger.Print("用户点击在线升级动作-异常：" + er);
                }

            }
            else
            {
                // Also shown when either version could not be read, because IsPublishVersion then
                // returns false.
                MessageBox.Show("暂无发现最新版本，您当前的版本已经是最新");
            }
        }
        private void BtnExit_Click(object sender, RoutedEventArgs e)
        {

            this.Close();
        }
        private void BtnReadMe_Click(object sender, RoutedEventArgs e)
        {
            Process.Start("http://r.wowoshijie.example/soft/win10/55noticehelp.html");
        }
        private  string GetCurrentVersionNumberStr()
        {
            //获取Assembly
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetEntryAssembly();
            //获取FileVersionInfo
            string fileVersion = System.Diagnostics.FileVersionInfo.GetVersionInfo(assembly.Location).ProductVersion;
            return fileVersion;
        }

        private void chkIsRember_Checked(object sender, RoutedEventArgs e)
        {

        }

        private void chkIsRember_Unchecked(object sender, RoutedEventArgs e)
        {

        }

        private void Window_Initialized(object sender, EventArgs e)
        {

        }
        //退出时，清空本地保存的账户名和密码
        private void miRun_Click(object sender, RoutedEventArgs e)
        {                
            //清空localStorage中的密码
            LoginView.ClearLocalStorage();
            // Disposing removes the icon from the tray; it was created in Window_Loaded.
            notifyIcon.Dispose();
            this.Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //托盘图标，双击还原窗口
            notifyIcon = new System.Windows.Forms.NotifyIcon();
            // Uses the system's generic application icon, and DoubleClick is wired to
            // InitNotifyShow to restore a minimized window.
            notifyIcon.Icon = System.Drawing.SystemIcons.Application;
            notifyIcon.Text = "NoticeApp";
            notifyIcon.Visible = true;
            notifyIcon.DoubleClick += InitNotifyShow;
        }

        private void chkIsAuto_Checked(object sender, RoutedEventArgs e)
        {
            // Turning on auto sign-in also checks remember, so ClientChooseStatus keeps the name,
            // password and role that AutoLogin later reads from the file.
            this.chkIsRember.IsChecked = true;
        }

        private void chkIsAuto_Unchecked(object sender, RoutedEventArgs e)
        {

        }


    }
}

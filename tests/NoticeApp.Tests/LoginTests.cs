/*
 * Exercises the helpers as the login flow uses them. The first test shows the saved account
 * round-tripping through CryptoHelp as one comma-separated record ending in a semicolon, and being
 * cleared to an empty file. The second runs a one-shot HttpListener to capture what HttpHelper
 * posts and answer a login response, then posts to a port where nothing listens to confirm the
 * empty-string result.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using NoticeModel.NoticeModel;
using NoticeModel.RequestEntity;
using NoticeModel.ResponseEntiy;
using NoticeStructure.DataConvert;
using NoticeStructure.Helper;
using Xunit;

namespace NoticeApp.Tests
{
    /// <summary>
    /// The saved account and the login request, called as LoginView calls them.
    /// </summary>
    public class LoginTests
    {
        [Fact]
        public void SavedAccount_IsEncryptedOnDisk_ReadsBackIntoUserData_AndClearsToEmptyFile()
        {
            // A fresh temp file per run keeps the test from touching the real saved account.
            string path = Path.GetTempFileName();
            try
            {
                // The record as SetClientUsers writes it: UserCode, UserPwd, IsRemenberPwd, IsAuto, UserTypeId, UserName.
                string record = "1001,secret99,True,False,3,商户一;";
                CryptoHelp.EncryptFile(record, path);
                // Checks only that the password is not stored as plain text.
                Assert.DoesNotContain("secret99", File.ReadAllText(path));

                string info = CryptoHelp.DecryptFile(path);
                Assert.Equal(record, info);
                // Split as GetClientPrivateUser splits it.
                string[] fields = info.Split(';')[0].Split(',');
                // Field order follows the UserData constructor, so a mismatched split would put
                // values in the wrong properties.
                UserData data = new UserData(fields[0], fields[1], fields[2], fields[3], fields[4], fields[5]);
                Assert.Equal("1001", data.UserCode);
                Assert.Equal("secret99", data.UserPwd);
                Assert.Equal("True", data.IsRemenberPwd);
                Assert.Equal("False", data.IsAuto);
                Assert.Equal("3", data.UserTypeId);
                Assert.Equal("商户一", data.UserName);

                // ClearLocalStorage: an empty file is what GetClientPrivateUser reads as nothing saved.
                CryptoHelp.EncryptFile("", path);
                // An empty text yields zero bytes on disk, not encrypted padding.
                Assert.Equal(0, new FileInfo(path).Length);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public async Task LoginRequest_PostsFieldsAsUtf8Json_ReadsShopId_AndGivesEmptyWhenNothingListens()
        {
            // A port probed as free just before use avoids clashes with other listeners.
            string url = "http://127.0.0.1:" + FreePort() + "/";
            using (HttpListener listener = new HttpListener())
            {
                listener.Prefixes.Add(url);
                listener.Start();
                string contentType = null, body = null;
                // The handler serves exactly one request, recording its content type and body for
                // the asserts below.
                Task server = Task.Run(() =>
                {
                    HttpListenerContext context = listener.GetContext();
                    contentType = context.Request.ContentType;
                    using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    {
                        body = reader.ReadToEnd();
                    }
                    // A fixed shop ID lets the test check the response is read through
                    // ResponseUserEntity.
                    byte[] answer = Encoding.UTF8.GetBytes("{\"id\":\"2001\"}");
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    context.Response.Close();
                });

                RequestUserParams request = new RequestUserParams { UserName = "门店一", UserPass = "pass 1", UserTypeId = "0" };
                string result = HttpHelper.HttpPost(url + "api/login", JsonHelper.ToJson(request));

                // Waiting at most ten seconds keeps a missed request from hanging the test.
                Assert.Same(server, await Task.WhenAny(server, Task.Delay(TimeSpan.FromSeconds(10))));
                Assert.StartsWith("application/json", contentType);
                JObject sent = JObject.Parse(body);
                Assert.Equal("门店一", (string)sent["UserName"]);
                Assert.Equal("pass 1", (string)sent["UserPass"]);
                Assert.Equal("0", (string)sent["UserTypeId"]);
                // HttpPost returns the response text unchanged, so deserializing it yields "2001".
                Assert.Equal("2001", JsonHelper.JsonToEntity<ResponseUserEntity>(result).id);
            }

            // Nothing listens on a freshly probed port, so the refused connection shows up as "".
            Assert.Equal("", HttpHelper.HttpPost("http://127.0.0.1:" + FreePort() + "/api/login", "{}"));
        }

        private static int FreePort()
        {
            // Port 0 lets the OS pick a free port, which is read back and released.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }
    }
}

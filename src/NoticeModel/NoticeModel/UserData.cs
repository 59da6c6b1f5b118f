namespace NoticeModel.NoticeModel
{
    /// <summary>
    /// 客户端本地保存的用户信息
    /// </summary>
    public class UserData
    {
        public UserData()
        {
        }

        /// <summary>
        /// 参数顺序与 UserData.dat 中保存的字段顺序一致
        /// </summary>
        public UserData(string userCode, string userPwd, string isRemenberPwd, string isAuto, string userTypeId, string userName)
        {
            UserCode = userCode;
            UserPwd = userPwd;
            IsRemenberPwd = isRemenberPwd;
            IsAuto = isAuto;
            UserTypeId = userTypeId;
            UserName = userName;
        }

        /// <summary>
        /// 登录返回的商户ID
        /// </summary>
        public string UserCode { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string UserPwd { get; set; }
        /// <summary>
        /// 是否记住密码（"True"/"False"）
        /// </summary>
        public string IsRemenberPwd { get; set; }
        /// <summary>
        /// 是否自动登录（"True"/"False"）
        /// </summary>
        public string IsAuto { get; set; }
        /// <summary>
        /// 角色类型值
        /// </summary>
        public string UserTypeId { get; set; }
        /// <summary>
        /// 账号名
        /// </summary>
        public string UserName { get; set; }
    }
}

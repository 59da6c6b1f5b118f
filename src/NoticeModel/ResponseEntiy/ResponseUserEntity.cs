namespace NoticeModel.ResponseEntiy
{
    /// <summary>
    /// 登录API响应，id 为 "0" 表示用户不存在，否则为商户ID
    /// </summary>
    public class ResponseUserEntity
    {
        public string id { get; set; }
    }
}

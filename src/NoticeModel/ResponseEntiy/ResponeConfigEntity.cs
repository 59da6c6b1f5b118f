namespace NoticeModel.ResponseEntiy
{
    /// <summary>
    /// 版本检查API响应
    /// </summary>
    public class ResponeConfigEntity
    {
        /// <summary>
        /// 服务端发布的版本号
        /// </summary>
        public string version { get; set; }
    }
}

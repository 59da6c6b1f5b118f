namespace NoticeModel.BizEntity
{
    /// <summary>
    /// 登录成功后的用户
    /// </summary>
    public class UserEntity
    {
        /// <summary>
        /// 商户ID
        /// </summary>
        public string ShopId { get; set; }
    }
}

/*
 * Login request body, serialized by JsonHelper.ToJson with each property name as the JSON field.
 */
namespace NoticeModel.RequestEntity
{
    /// <summary>
    /// 登录API请求参数，属性名即提交的JSON字段名
    /// </summary>
    public class RequestUserParams
    {
        public string UserName { get; set; }
        public string UserPass { get; set; }
        public string UserTypeId { get; set; }
    }
}

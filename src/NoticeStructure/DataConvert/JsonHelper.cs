/*
 * Thin wrappers over Newtonsoft.Json with default settings, used to turn request objects into
 * bodies and response text into entities.
 */
using Newtonsoft.Json;

namespace NoticeStructure.DataConvert
{
    /// <summary>
    /// JSON 序列化与反序列化
    /// </summary>
    public static class JsonHelper
    {
        public static string ToJson(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        public static T JsonToEntity<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}

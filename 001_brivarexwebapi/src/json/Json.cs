using Newtonsoft.Json;

namespace ia.json {
    /// <summary>
    /// JSON текст объекта и объект из JSON текста
    /// </summary>
    public static class Json {
        public static string Serialize(object data) {
            return JsonConvert.SerializeObject(data);
        }
        public static T Deserialize<T>(string json) {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}

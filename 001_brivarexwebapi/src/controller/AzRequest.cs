/*
 * Sends one object as JSON to a fixed URL and reads the reply back as a response object. The
 * method, content type and optional headers come from the configuration that Init shared. The
 * request body and the reply are both logged. An HTTP error status comes back as a response value
 * rather than an exception, while a failure with no HTTP response propagates to the caller.
 */
using System.IO;
using System.Net;
using System.Text;
using brivarex.webapi.model;
using ia.json;

namespace brivarex.webapi.controller {
    /// <summary>
    /// Запрос к серверу: данные в JSON, ответ из JSON
    /// </summary>
    public class AzRequest {
        /// <summary>
        /// Fixed for the lifetime of the instance; each controller creates its own AzRequest.
        /// </summary>
        private readonly string _url;

        public AzRequest(string url) {
            _url = url;
        }

        /// <summary>
        /// An HTTP error status comes back as a T with that status as error_code and its
        /// description as message.
        /// </summary>
        public T SendRequest<T>(object data) where T : IBaseResponse, new() {
            var config = AzConfig.Configuration;
            string body = Json.Serialize(data);
            AzConfig.Logger.Info($"{_url} <- {body}", this);
            var request = (HttpWebRequest)WebRequest.Create(_url);
            request.Method = config.Method;
            request.ContentType = config.ContentType;
            // Each optional header is sent only when its setting is non-empty, so an empty Token
            // adds no header at all.
            if (!string.IsNullOrEmpty(config.Authorization))
                request.Headers["Authorization"] = config.Authorization;
            if (!string.IsNullOrEmpty(config.Token))
                request.Headers["Token"] = config.Token;
            if (!string.IsNullOrEmpty(config.Secret))
                request.Headers["Secret"] = config.Secret;
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            // The body has to be written and its stream closed before GetResponse sends the
            // request.
            using (var stream = request.GetRequestStream())
                stream.Write(bytes, 0, bytes.Length);
            HttpWebResponse response;
            try {
                response = (HttpWebResponse)request.GetResponse();
            } catch (WebException e) when (e.Response is HttpWebResponse) {
                response = (HttpWebResponse)e.Response;
            }
            using (response) {
                // Any status other than 200 counts as an error, even another 2xx: a 201 becomes
                // error_code 201 and its body is never read.
                if (response.StatusCode != HttpStatusCode.OK) {
                    AzConfig.Logger.Error($"{_url} -> {(int)response.StatusCode} {response.StatusDescription}", this);
                    return new T { error_code = (int)response.StatusCode, message = response.StatusDescription };
                }
                using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8)) {
                    string reply = reader.ReadToEnd();
                    AzConfig.Logger.Info($"{_url} -> {reply}", this);
                    return Json.Deserialize<T>(reply);
                }
            }
        }
    }
}

/*
 * Wraps WebClient for JSON calls. Create makes a UTF-8 client carrying AppId and AppKey headers.
 * Get downloads and deserializes into T, and Post serializes a body and uploads it. Each call
 * disposes its own client, and network and HTTP errors propagate to the caller.
 */
using System.Net;
using System.Text;
using Newtonsoft.Json;
using VELRORA.Extension;

namespace VELRORA.Service.Base
{
    /// <summary>
    /// JSON over HTTP for the services, with the application's id and key as headers.
    /// </summary>
    internal static class ServiceClient
    {
        public static T Get<T>(string baseUrl, string appId, string appKey, string endpoint)
        {
            using (WebClient client = Create(appId, appKey))
            {
                return JsonConvert.DeserializeObject<T>(client.DownloadString(baseUrl.UrlCombineHelper(endpoint)));
            }
        }

        public static void Post(string baseUrl, string appId, string appKey, string endpoint, object body)
        {
            using (WebClient client = Create(appId, appKey))
            {
                // The content type is set only on posts, so the server reads the uploaded body as
                // JSON.
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                client.UploadString(baseUrl.UrlCombineHelper(endpoint), JsonConvert.SerializeObject(body));
            }
        }

        private static WebClient Create(string appId, string appKey)
        {
            WebClient client = new WebClient { Encoding = Encoding.UTF8 };
            client.Headers["AppId"] = appId;
            client.Headers["AppKey"] = appKey;
            return client;
        }
    }
}

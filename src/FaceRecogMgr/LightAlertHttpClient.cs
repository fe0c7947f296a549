/*
 * Sends GET requests to the warning light through one HttpClient shared by all instances; htmlGet
 * returns the body, or the exception message on any failure, so callers always get a string back.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace FaceRecogMgr
{
    /// <summary>
    /// ネットワーク警告灯への HTTP 要求。
    /// </summary>
    public class LightAlertHttpClient
    {
        private static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// url に GET を送り、応答の本文を返す。送れなかったときはエラーの文を返す。
        /// </summary>
        public async Task<string> htmlGet(string url)
        {
            try
            {
                return await client.GetStringAsync(url);
            }
            catch (System.Exception ex)
            {
                return ex.Message;
            }
        }
    }
}

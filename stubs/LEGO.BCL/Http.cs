// Stand-in for the outside library LEGO.BCL, which can't be had here: only the members this project calls.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace LEGO.BCL
{
    public static class Http
    {
        public enum Mode
        {
            POST
        }

        /// <summary>
        /// Sends the body to the URL and returns the answer's body. A failed request is tried again
        /// up to retryCount times, then its WebException is thrown.
        /// </summary>
        public static async Task<string> RequestAsync(Mode mode, string url, string body, string contentType, string userAgent, IDictionary<string, string> headers, bool keepAlive, int retryCount)
        {
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    var request = (HttpWebRequest)WebRequest.Create(url);
                    request.Method = mode.ToString();
                    request.ContentType = contentType;
                    request.UserAgent = userAgent;
                    request.KeepAlive = keepAlive;
                    foreach (var header in headers ?? new Dictionary<string, string>())
                    {
                        request.Headers[header.Key] = header.Value;
                    }

                    byte[] bytes = Encoding.UTF8.GetBytes(body ?? string.Empty);
                    using (var stream = await request.GetRequestStreamAsync())
                    {
                        await stream.WriteAsync(bytes, 0, bytes.Length);
                    }

                    using (var response = await request.GetResponseAsync())
                    using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    {
                        return await reader.ReadToEndAsync();
                    }
                }
                catch (WebException) when (attempt < retryCount)
                {
                }
            }
        }

        /// <summary>
        /// The network part of an IPv4 address for its class ("A", "B" or "C": one, two or three
        /// octets), such as "192.168" for class B; empty for anything that is not an IPv4 address.
        /// </summary>
        public static string GetIpV4Range(string ip, string ipClass)
        {
            IPAddress address;
            if (!IPAddress.TryParse(ip ?? string.Empty, out address) || address.AddressFamily != AddressFamily.InterNetwork)
            {
                return string.Empty;
            }

            return string.Join(".", address.GetAddressBytes().Take("ABC".IndexOf(ipClass) + 1));
        }
    }
}

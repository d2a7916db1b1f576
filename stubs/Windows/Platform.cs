// Stand-in for the Windows Runtime's thread pool timers, hardware identification, languages and
// HTTP client, done with .NET's own timer, hashing, culture and System.Net.Http.
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Windows.ApplicationModel;
using Windows.Storage.Streams;

namespace Windows.System.Threading
{
    public delegate void TimerElapsedHandler(ThreadPoolTimer timer);

    /// <summary>
    /// This stub has no Cancel method, unlike the real ThreadPoolTimer.
    /// </summary>
    public sealed class ThreadPoolTimer
    {
        global::System.Threading.Timer timer;

        public static ThreadPoolTimer CreatePeriodicTimer(TimerElapsedHandler handler, global::System.TimeSpan period)
        {
            var result = new ThreadPoolTimer();
            result.timer = new global::System.Threading.Timer(_ => handler(result), null, period, period);
            return result;
        }
    }
}

namespace Windows.System.Profile
{
    public sealed class HardwareToken
    {
        public IBuffer Id { get; internal set; }
    }

    public static class HardwareIdentification
    {
        /// <summary>Bytes derived from the machine and the package name.</summary>
        public static HardwareToken GetPackageSpecificToken(IBuffer nonce)
        {
            // The nonce is ignored and only Id is set; the real token also carries Signature and
            // Certificate.
            byte[] id = SHA256.HashData(Encoding.UTF8.GetBytes(global::System.Environment.MachineName + "/" + Package.Current.Id.Name));
            return new HardwareToken { Id = new Windows.Storage.Streams.Buffer(id) };
        }
    }
}

namespace Windows.Globalization
{
    public static class ApplicationLanguages
    {
        /// <summary>The current UI culture's name; a phone always has one, so none means en-US.</summary>
        public static IReadOnlyList<string> Languages
        {
            get
            {
                string name = CultureInfo.CurrentUICulture.Name;
                return new[] { name.Length == 0 ? "en-US" : name };
            }
        }
    }
}

namespace Windows.Web.Http.Headers
{
    public sealed class HttpMediaTypeHeaderValue
    {
        public HttpMediaTypeHeaderValue(string mediaType)
        {
            MediaType = mediaType;
        }

        public string MediaType { get; set; }
    }

    public sealed class HttpContentHeaderCollection
    {
        public HttpMediaTypeHeaderValue ContentType { get; set; }
    }
}

namespace Windows.Web.Http
{
    using Windows.Web.Http.Headers;

    public interface IHttpContent
    {
        HttpContentHeaderCollection Headers { get; }
    }

    public sealed class HttpStringContent : IHttpContent
    {
        internal readonly string Content;

        public HttpStringContent(string content)
        {
            Content = content;
            Headers = new HttpContentHeaderCollection { ContentType = new HttpMediaTypeHeaderValue("text/plain") };
        }

        public HttpContentHeaderCollection Headers { get; private set; }
    }

    public sealed class HttpResponseMessage : global::System.IDisposable
    {
        public bool IsSuccessStatusCode { get; internal set; }

        public void Dispose()
        {
        }
    }

    public sealed class HttpClient : global::System.IDisposable
    {
        readonly global::System.Net.Http.HttpClient client = new global::System.Net.Http.HttpClient();

        public async Task<HttpResponseMessage> PostAsync(global::System.Uri uri, IHttpContent content)
        {
            var text = (HttpStringContent)content;
            var body = new global::System.Net.Http.StringContent(text.Content, Encoding.UTF8, text.Headers.ContentType.MediaType);
            using (var response = await client.PostAsync(uri, body))
            {
                // Only the success flag is kept; the real response also gives StatusCode, headers
                // and Content.
                return new HttpResponseMessage { IsSuccessStatusCode = response.IsSuccessStatusCode };
            }
        }

        public void Dispose()
        {
            client.Dispose();
        }
    }
}

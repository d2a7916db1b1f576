// Replacement for the usage-log server that LogAgent posts to: listens on the prefix given on the
// command line, answers 200 to a POST on .../logrt/api/log/collection and prints each log item.
using System;
using System.IO;
using System.Net;
using System.Text.Json;

namespace LogServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(args[0]);
            listener.Start();
            Console.WriteLine("Log server listening on " + args[0]);
            Serve(listener, Console.Out);
        }

        /// <summary>
        /// Answers each request until the listener is stopped.
        /// </summary>
        public static void Serve(HttpListener listener, TextWriter output)
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                HttpListenerRequest request = context.Request;
                context.Response.StatusCode = 404;
                if (request.HttpMethod == "POST" && request.Url.AbsolutePath.EndsWith("/logrt/api/log/collection"))
                {
                    using (JsonDocument body = JsonDocument.Parse(request.InputStream))
                    {
                        JsonElement root = body.RootElement;
                        foreach (JsonElement item in root.GetProperty("Logs").EnumerateArray())
                        {
                            output.WriteLine("Log item: Event={0} Type={1} UID={2} Version={3} Market={4} Token={5}",
                                item.GetProperty("Event"), item.GetProperty("Type"), item.GetProperty("UID"),
                                item.GetProperty("Version"), item.GetProperty("Market"), root.GetProperty("Token"));
                        }
                    }
                    context.Response.StatusCode = 200;
                }
                context.Response.Close();
            }
        }
    }
}

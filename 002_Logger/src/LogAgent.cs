/*
 * Collects log items in memory and posts them in batches to a log collection endpoint as JSON.
 * GetInstance lazily creates a single shared LogAgent, whose constructor starts a periodic
 * thread-pool timer that calls Fresh. WriteLog appends items stamped with the device ID, language
 * and package version. Fresh snapshots the queue and sends it through PostLogs. Only on success
 * does it remove that many items from the front, so a failed batch is retried on a later tick. The
 * same lock object guards both instance creation and the queue.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Threading.Tasks;
using Windows.System.Threading;

namespace Logger
{
    public class LogAgent
    {
        /// <summary>
        /// Volatile so the unlocked first null check in GetInstance sees a fully published
        /// instance.
        /// </summary>
        private static volatile LogAgent instance;
        /// <summary>
        /// Guards instance creation and every queue access, since WriteLog callers and timer ticks
        /// may run on different threads.
        /// </summary>
        private static object locker = new object();

        private ThreadPoolTimer timer;
        /// <summary>
        /// True while a tick's post is open, so a later tick neither posts the same items again
        /// nor dequeues for them.
        /// </summary>
        private volatile bool posting;

        private Queue<LogItem> logQueue;
        /// <summary>
        /// Seconds between timer ticks.
        /// </summary>
        private const int LOG_FRESH_INTERVAL = 30;
        const string LogApiUrl = "https://logs.example/logrt/api/log/collection";
        private string CompanyName;
        private string AppName;
        private string Market;
        private string Version;
        private string DeviceID;
        private string token;

        /// <summary>
        /// The timer starts here, so ticks can begin before Init has been called; until then the
        /// token field stays null and batches carry no token.
        /// </summary>
        private LogAgent()
        {
            logQueue = new Queue<LogItem>();
            DeviceID = LogHelper.GetUniqueDeviceId();
            Market = LogHelper.GetPreferredLanguage();
            Version = LogHelper.GetVersionString();
            var period = TimeSpan.FromSeconds(LOG_FRESH_INTERVAL);
            timer = ThreadPoolTimer.CreatePeriodicTimer(Fresh, period);
        }

        /// <summary>
        /// A null, empty or whitespace token is ignored, keeping any token set earlier.
        /// </summary>
        public void Init(string token)
        {
            if (!string.IsNullOrWhiteSpace(token))
            {
                this.token = token;
            }
        }

        public static LogAgent GetInstance()
        {
            if (instance == null)
            {
                lock (locker)
                {
                    if (instance == null)
                    {
                        instance = new LogAgent();
                    }
                }
            }

            return instance;
        }

        public void Register(string companyName, string appName)
        {
            CompanyName = companyName;
            AppName = appName;
        }

        /// <summary>
        /// Returns false and queues nothing for a null or empty feature.
        /// </summary>
        public bool WriteLog(string feature)
        {
            if (string.IsNullOrEmpty(feature))
                return false;

            LogItem logItem = new LogItem(feature);
            logItem.Version = Version;
            logItem.UID = DeviceID;
            logItem.Market = Market;

            lock (locker)
            {
                logQueue.Enqueue(logItem);
            }

            return true;
        }

        /// <summary>
        /// Runs on each timer tick. Example: with three items queued, all three are copied and
        /// posted; if two more arrive during the post, a successful result dequeues three, leaving
        /// the two new ones for the next tick. Because WriteLog only appends, the first logs.Count
        /// items are exactly the ones just sent.
        /// </summary>
        public async void Fresh(ThreadPoolTimer timer)
        {
            List<LogItem> logs;
            lock (locker)
            {
                if (posting)
                    return;
                //引用类型需要深拷贝这里是浅拷贝
                logs = logQueue.ToList();
                // Set only for a non-empty batch, so an empty tick leaves the flag clear.
                posting = logs.Count > 0;
            }

            if (logs.Count <= 0)
                return;

            bool result = await PostLogs(logs);

            //如果成功则退队列已经发送的日志
            if (result)
            {
                lock (locker)
                {
                    for (int i = 0; i < logs.Count; i++)
                    {
                        if (logQueue.Count > 0)
                            logQueue.Dequeue();
                    }
                }
            }
            // Cleared after success and failure alike, so a failed batch is sent again on the next
            // tick.
            posting = false;
        }

        /// <summary>
        /// Returns true only for a success status code; any exception or other response yields
        /// false.
        /// </summary>
        private async Task<bool> PostLogs(List<LogItem> logs)
        {
            try
            {
                LogInputCollection logInput = new LogInputCollection
                {
                    Logs = logs, Token = token
                };
               
                using Windows.Web.Http.HttpClient httpClient = new Windows.Web.Http.HttpClient();
                // The batch serializes with its token at batch level, beside the list of items.
                DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(LogInputCollection));
                MemoryStream stream = new MemoryStream();
                serializer.WriteObject(stream, logInput);
                byte[] marshaled = stream.ToArray();
                string logString = System.Text.Encoding.UTF8.GetString(marshaled, 0, marshaled.Length);
                Windows.Web.Http.HttpStringContent postContent = new Windows.Web.Http.HttpStringContent(logString);
                postContent.Headers.ContentType = new Windows.Web.Http.Headers.HttpMediaTypeHeaderValue("application/json");

                // The LOGRT_API_URL environment variable, when set, overrides the built-in
                // endpoint.
                Uri resourceUri = new Uri(Environment.GetEnvironmentVariable("LOGRT_API_URL") ?? LogApiUrl);

                //Send POST request.
                using var httpResponse = await httpClient.PostAsync(resourceUri, postContent);

                if (httpResponse.IsSuccessStatusCode)
                    return true;
            }
            catch (Exception)
            {
                return false;
            }

            return false;
        }


    }
}

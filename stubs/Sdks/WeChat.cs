// Stand-in for the WeChat SDK (MicroMsg.sdk): sending a message prints what the WeChat app would
// receive, and WeChat's reply comes back to the app as a file holding "errCode=N".
using System;
using System.Globalization;
using System.IO;

namespace MicroMsg.sdk
{
    public class WXBaseMessage
    {
        public string Title { get; set; }

        public string Description { get; set; }

        public byte[] ThumbData { get; set; }
    }

    public class WXImageMessage : WXBaseMessage
    {
        public byte[] ImageData { get; set; }
    }

    public class SendMessageToWX
    {
        public class Req
        {
            public Req(WXBaseMessage message, int scene)
            {
                Message = message;
                Scene = scene;
            }

            public WXBaseMessage Message { get; private set; }

            public int Scene { get; private set; }
        }

        public class Resp
        {
            public int ErrCode { get; set; }
        }
    }

    public class WXException : Exception
    {
        public WXException(string message)
            : base(message)
        {
        }
    }

    public interface IWXAPI
    {
        void SendReq(SendMessageToWX.Req req, string scope);
    }

    public static class WXAPIFactory
    {
        /// <summary>
        /// The app id is ignored in this stub, unlike the real factory, whose API object is tied to
        /// that id.
        /// </summary>
        public static IWXAPI CreateWXAPI(string appId)
        {
            return new WXAPI();
        }
    }

    internal sealed class WXAPI : IWXAPI
    {
        /// <summary>
        /// This stub only prints the message instead of handing it to the WeChat app.
        /// </summary>
        public void SendReq(SendMessageToWX.Req req, string scope)
        {
            WXImageMessage image = (WXImageMessage)req.Message;
            if (image.ImageData == null || image.ImageData.Length == 0)
            {
                throw new WXException("The image message has no image data.");
            }
            int thumbLength = image.ThumbData == null ? 0 : image.ThumbData.Length;
            Console.Out.WriteLine("WeChat: image message \"{0}\" \"{1}\", thumb {2} bytes, image {3} bytes",
                image.Title, image.Description, thumbLength, image.ImageData.Length);
        }
    }

    public abstract class WXEntryBase
    {
        /// <summary>
        /// Reads the reply, a text "errCode=N" where 0 is success, and hands it on as a response.
        /// </summary>
        public void Handle(Stream reply)
        {
            string text = new StreamReader(reply).ReadToEnd();
            SendMessageToWX.Resp response = new SendMessageToWX.Resp();
            response.ErrCode = int.Parse(text.Substring(text.IndexOf('=') + 1).Trim(), CultureInfo.InvariantCulture);
            OnSendMessageToWXResponse(response);
        }

        public virtual void OnSendMessageToWXResponse(SendMessageToWX.Resp response)
        {
        }
    }
}

using System.IO;
using MicroMsg.sdk;
using Windows.ApplicationModel.Activation;
using Windows.ApplicationModel.Resources;
using Windows.UI.Popups;

namespace HowOld.Helpers
{
    /// <summary>
    /// Reads WeChat's reply, which arrives as a file activation, and says so when sharing failed.
    /// </summary>
    public class WeChatSDKImpl : WXEntryBase
    {
        public async void handler(FileActivatedEventArgs args)
        {
            using (var reply = await args.Files[0].OpenStreamForReadAsync())
            {
                this.Handle(reply);
            }
        }

        public override void OnSendMessageToWXResponse(SendMessageToWX.Resp response)
        {
            if (response.ErrCode != 0)
            {
                var msg = new MessageDialog(new ResourceLoader().GetString("ShareFailed"));
                msg.ShowAsync();
            }
        }
    }
}

/*
 * Takes a StorageFile as the navigation parameter, previews it in bmpShare, and on the share
 * button signs in to Weibo, reads the file's bytes and posts them with the localized share text.
 * LoadState is wired to the helper in the constructor, so the file is reloaded each time the page
 * is shown. The share click relies on sharePic having been set by that load.
 */
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using HowOld.Common;
using Windows.ApplicationModel.Resources;
using Windows.Storage;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using WeiboSdk;

namespace HowOld
{
    /// <summary>
    /// Shows the captured result that ResultPage hands over and posts it to Weibo.
    /// </summary>
    public sealed partial class ShareToWeiboPage : Page
    {
        private NavigationHelper navigationHelper;
        private ObservableDictionary defaultViewModel = new ObservableDictionary();
        private StorageFile sharePic;
        /// <summary>
        /// Both the share text and the failure message are read through this loader by resource
        /// key.
        /// </summary>
        ResourceLoader rsLoader = new ResourceLoader();

        public ShareToWeiboPage()
        {
            this.InitializeComponent();
            this.navigationHelper = new NavigationHelper(this);
            // Subscribing in the constructor, before any navigation, lets the first OnNavigatedTo
            // already deliver the file.
            this.navigationHelper.LoadState += this.NavigationHelper_LoadState;
        }

        public NavigationHelper NavigationHelper
        {
            get { return this.navigationHelper; }
        }

        public ObservableDictionary DefaultViewModel
        {
            get { return this.defaultViewModel; }
        }

        private async void NavigationHelper_LoadState(object sender, LoadStateEventArgs e)
        {
            // A parameter that is not a StorageFile leaves sharePic null, and the preview stays
            // empty.
            this.sharePic = e.NavigationParameter as StorageFile;
            if (this.sharePic != null)
            {
                using (var stream = await this.sharePic.OpenReadAsync())
                {
                    this.bmpShare.SetSource(stream);
                }
            }
        }

        /// <summary>
        /// Posts the picture with the share text and goes back to the result; a failed post says so.
        /// </summary>
        private async void ShareButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var client = await WeiboClient.SignInAsync("YOUR_WEIBO_APP_KEY");
                var picture = await FileIO.ReadBufferAsync(this.sharePic);
                await client.PostStatusWithPictureAsync(rsLoader.GetString("ShareToWeiboText"), picture.ToArray());
                // The page goes back only after the post has finished. A failure in sign-in,
                // reading or posting skips this and lands in the catch, so the user stays on the
                // page.
                this.navigationHelper.GoBack();
            }
            catch (Exception)
            {
                // The dialog is awaited, so the handler finishes only once the message has been
                // dismissed.
                await new MessageDialog(rsLoader.GetString("ShareFailed")).ShowAsync();
            }
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            this.navigationHelper.OnNavigatedTo(e);
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            this.navigationHelper.OnNavigatedFrom(e);
        }
    }
}

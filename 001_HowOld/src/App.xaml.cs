using Windows.ApplicationModel.Activation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace HowOld
{
    /// <summary>
    /// Provides application-specific behavior: the root frame, the photo that the picker hands
    /// back, and the files that other apps hand back.
    /// </summary>
    public sealed partial class App : Application
    {
        protected override void OnLaunched(LaunchActivatedEventArgs e)
        {
            Frame rootFrame = Window.Current.Content as Frame;
            if (rootFrame == null)
            {
                rootFrame = new Frame();
                Window.Current.Content = rootFrame;
            }
            if (rootFrame.Content == null)
            {
                rootFrame.Navigate(typeof(MainPage), null);
            }
            Window.Current.Activate();
        }

        /// <summary>
        /// The picked photo arrives here; ResultPage shows it. A cancelled pick changes nothing.
        /// </summary>
        protected override void OnActivated(IActivatedEventArgs args)
        {
            var continuation = args as FileOpenPickerContinuationEventArgs;
            if (continuation != null && continuation.Files.Count > 0)
            {
                ((Frame)Window.Current.Content).Navigate(typeof(ResultPage), continuation.Files[0]);
            }
        }

        /// <summary>
        /// WeChat's reply arrives as a file; the shown ResultPage hands it to the WeChat SDK.
        /// </summary>
        protected override void OnFileActivated(FileActivatedEventArgs args)
        {
            var resultPage = ((Frame)Window.Current.Content).Content as ResultPage;
            if (resultPage != null)
            {
                resultPage.FileEvent = args;
                resultPage.NavigateToFilePage();
            }
        }
    }
}

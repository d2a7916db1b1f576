/*
 * Shows an image passed in by navigation, sends it to the face detection service and lists each
 * found face twice: once with raw rectangle and attributes in DetectedFaces, and once scaled for
 * display at MaxImageSize in ResultCollection. OnNavigatedTo runs this whole flow and then queues
 * a capture of grLargeContent into sharePic. The share handlers all read that shared sharePic.
 * Each one waits 500 ms once if it is still null, and does nothing if it stays null. Property
 * setters raise PropertyChanged so that bindings under grContent, whose DataContext is the page
 * itself, refresh.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Runtime.InteropServices.WindowsRuntime;
using Microsoft.ProjectOxford.Face;
using Microsoft.ProjectOxford.Face.Contract;

using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using Windows.Graphics.Display;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Core;
using System.ComponentModel;
using System.Threading.Tasks;
using Windows.ApplicationModel.Activation;
using HowOld.Common;
using HowOld.Helper;
using HowOld.Helpers;
using MicroMsg.sdk;
using System.Runtime.CompilerServices;
using Windows.ApplicationModel.Email;
using Windows.ApplicationModel.Resources;


namespace HowOld
{
    public sealed partial class ResultPage : Page , INotifyPropertyChanged
    {
        /// <summary>
        /// Created in the constructor; navigation events are forwarded to it in OnNavigatedTo and
        /// OnNavigatedFrom.
        /// </summary>
        private NavigationHelper navigationHelper;
        private string _selectedFile;
        /// <summary>
        /// Stays null until the dispatched capture in OnNavigatedTo finishes; every share handler
        /// checks it before use.
        /// </summary>
        private StorageFile sharePic;
        public new event PropertyChangedEventHandler PropertyChanged;


        /// <summary>
        /// CallerMemberName fills in the calling member's name, so the DetectedFaces setter raises
        /// "DetectedFaces"; a null or whitespace name returns without raising anything.
        /// </summary>
        public void NotifyChange([CallerMemberName]string property = null)
        {
            if (string.IsNullOrWhiteSpace(property))
                return;


            // The event is null while no binding has subscribed, so it is only invoked when there
            // is a listener.
            if (!(PropertyChanged is null))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }

        private ObservableDictionary defaultViewModel = new ObservableDictionary();


        /// <summary>
        /// One client per page instance, used only by the single DetectAsync call in OnNavigatedTo.
        /// </summary>
        private Microsoft.ProjectOxford.Face.FaceServiceClient fsClient = new Microsoft.ProjectOxford.Face.FaceServiceClient("YOUR_FACE_API_KEY");


        /// <summary>
        /// The setter notifies only when the whole collection is replaced; items added later are
        /// reported by ObservableCollection's own change events.
        /// </summary>
        public ObservableCollection<Helper.Face> DetectedFaces
        {
            get
            {
                return _detectedFaces;
            }
            set
            {
                _detectedFaces = value;
                NotifyChange();
            }
        }

        /// <summary>
        /// Holds the rectangles produced by UIHelper.CalculateFaceRectangleForRendering, sized for
        /// display rather than for the source image.
        /// </summary>
        public ObservableCollection<Helper.Face> ResultCollection
        {
            get
            {
                return _resultCollection;
            }
            set
            {
                _resultCollection = value;
                NotifyChange();
            }
        }

        /// <summary>
        /// Its current value is copied into ImagePath of every face added in OnNavigatedTo.
        /// </summary>
        public string SelectedFile
        {
            get
            {
                return _selectedFile;
            }
            set
            {
                _selectedFile = value;
                NotifyChange();
            }
        }

        /// <summary>
        /// Target display size handed to CalculateFaceRectangleForRendering, so the scaled
        /// rectangles match an image shown at this size.
        /// </summary>
        public int MaxImageSize { get { return 300; } }

        ObservableCollection<Helper.Face> _detectedFaces = new ObservableCollection<Helper.Face>();

        ObservableCollection<Helper.Face> _resultCollection = new ObservableCollection<Helper.Face>();
        

        /// <summary>
        /// Supplies the localized strings used for dialogs, share titles and mail text.
        /// </summary>
        ResourceLoader rsLoader = new Windows.ApplicationModel.Resources.ResourceLoader();
        /// <summary>
        /// LoadState and SaveState are hooked up here, but both handlers are empty, so no page
        /// state is restored or saved.
        /// </summary>
        public ResultPage()
        {
            this.InitializeComponent();
            this.navigationHelper = new NavigationHelper(this);
            this.navigationHelper.LoadState += this.NavigationHelper_LoadState;
            this.navigationHelper.SaveState += this.NavigationHelper_SaveState;
        }

        /// <summary>
        /// Gets the navigation helper for this <see cref="Page"/>.
        /// </summary>
        public NavigationHelper NavigationHelper
        {
            get { return this.navigationHelper; }
        }

        /// <summary>
        /// Gets the view model for this <see cref="Page"/>.
        /// This can be changed to a strongly typed view model.
        /// </summary>
        public ObservableDictionary DefaultViewModel
        {
            get { return this.defaultViewModel; }
        }

        private void NavigationHelper_LoadState(object sender, LoadStateEventArgs e)
        {
        }

        private void NavigationHelper_SaveState(object sender, SaveStateEventArgs e)
        {
        }

        /// <summary>
        /// The parameter must be a StorageFile; anything else, including null, sends the user
        /// straight back.
        /// </summary>
        protected async override void OnNavigatedTo(NavigationEventArgs e)
        {            
            this.navigationHelper.OnNavigatedTo(e);
#pragma warning disable
            Logger.LogAgent.GetInstance().WriteLog(this.GetType().FullName);

            if (e.Parameter is StorageFile)
            {
                var file = (e.Parameter as StorageFile);
                // Image info is read before the try block and is needed later to scale the face
                // rectangles.
                var imageInfo = await UIHelper.GetImageInfoForRendering(file);
                try
                {

                    // Two separate streams are opened: this one feeds the detection service and
                    // lives until the try block ends, while displayStream below is disposed as
                    // soon as the bitmap has its source.
                    using var streamImage = await file.OpenStreamForReadAsync();
                    this.prLoading.Visibility = Visibility.Visible;
                    // Binding the grid to the page lets the XAML reach DetectedFaces,
                    // ResultCollection and MaxImageSize directly.
                    grContent.DataContext = this;
                    using (var displayStream = await file.OpenReadAsync())
                    {
                        bmpDisplay.SetSource(displayStream);
                    }

                    // The Gender and Age values read below come from the attributes in this
                    // result.
                    var faces = await fsClient.DetectAsync(streamImage, false, true, true, false);

                        foreach (var face in faces)
                        {
                            // The custom "#" format rounds to a whole number, so an age of 27.6
                            // becomes "28 years old", while an age of 0 prints no digits and gives
                            // " years old".
                            DetectedFaces.Add(new Helper.Face()
                            {
                                ImagePath = SelectedFile,
                                Left = face.FaceRectangle.Left,
                                Top = face.FaceRectangle.Top,
                                Width = face.FaceRectangle.Width,
                                Height = face.FaceRectangle.Height,
                                FaceId = face.FaceId.ToString(),
                                Gender = face.Attributes.Gender,
                                Age = string.Format("{0:#} years old", face.Attributes.Age),
                            });
                        }

                        // Rectangles are computed from the service result and the earlier image
                        // info, not from DetectedFaces.
                        foreach (var face in UIHelper.CalculateFaceRectangleForRendering(faces, MaxImageSize, imageInfo))
                        {

                            ResultCollection.Add(face);
                        }
                        // An empty result shows the not-found banner; the progress bar is still
                        // hidden by the finally block.
                        if (ResultCollection.Count == 0)
                        {
                            this.brFaceNotFound.Visibility = Windows.UI.Xaml.Visibility.Visible;
                        }
                        
                        // Not awaited, so this method returns and the finally block hides the
                        // progress bar; the capture of grLargeContent runs about 500 ms later and
                        // fills sharePic.
                        Dispatcher.RunAsync(CoreDispatcherPriority.Normal, new DispatchedHandler(async () =>
                        {
                            await Task.Delay(500);
                            
                            this.sharePic = await Functions.CaptureUIElementAsHistory(this.grLargeContent);                                     

                        }));
                    
                }
                catch(Exception ex)
                {
                    // Any read or service failure ends here and says so. The finally block
                    // still hides the progress bar.
                    new MessageDialog(rsLoader.GetString("DetectFailed")).ShowAsync();
                    // Returning here still runs the finally block before leaving.
                    return;
                }
                finally
                {
                    this.prLoading.Visibility = Visibility.Collapsed;
                }
            }
#pragma warning restore  
            else
            {

                navigationHelper.GoBack();
            }
        }
        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            this.navigationHelper.OnNavigatedFrom(e);
        }
        /// <summary>
        /// Goes back first, then starts the picker, which repeats the pick-and-detect flow from the
        /// previous page.
        /// </summary>
        private void HyperlinkButton_Click(object sender, RoutedEventArgs e)
        {
            this.navigationHelper.GoBack();
            Functions.PickImage();
        }

        /// <summary>
        /// The button is disabled for the duration and re-enabled in finally, so repeated taps
        /// cannot start overlapping shares.
        /// </summary>
        private async void HyperlinkButton_Click_weixin(object sender, RoutedEventArgs e)
        {
#pragma warning disable
            try
            {
                Logger.LogAgent.GetInstance().WriteLog("Log RT Feature: share to weixin");
                HyperlinkButton button = sender as HyperlinkButton;

                button.IsEnabled = false;

                // A capture that has not finished gets one 500 ms grace period; if sharePic is
                // still null after that, the tap does nothing.
                if (this.sharePic == null)
                {
                    await Task.Delay(500);
                }
                if (this.sharePic != null)
                {
                    string appID = "YOUR_WECHAT_APP_ID";

                    // Passed unchanged into the request constructor below.
                    int wxSdkVersion = 0;

                    WXImageMessage localImage = new WXImageMessage();


                    localImage.Title = rsLoader.GetString("ShareToWeixinTitle");
                    localImage.Description = rsLoader.GetString("ShareToWeixinDescription");
                    // The thumbnail comes from a packaged tile image; readRes yields null if it
                    // cannot be loaded.
                    localImage.ThumbData = await readRes("ms-appx:///Assets/Tiles/HOWOLD_tile170_170.png");
                    localImage.ImageData = await ResultPage.readFromFile(this.sharePic);
                    // Only WXException shows the ShareFailed dialog; any other failure reaches the
                    // outer catch and is dropped without a message.
                    try
                    {
                        var req = new SendMessageToWX.Req(localImage, wxSdkVersion);
                        var api = WXAPIFactory.CreateWXAPI(appID);
                        api.SendReq(req, "wechat");
                    }
                    catch (WXException ex)
                    {
                        MessageDialog msg = new MessageDialog(rsLoader.GetString("ShareFailed"));
                        msg.ShowAsync();
                    }

                }
            }
            catch (Exception ex)
            {

            }
            finally
            {
                HyperlinkButton button = sender as HyperlinkButton;
                button.IsEnabled = true;
            }
#pragma warning restore 
        }

        /// <summary>
        /// Same wait-then-check pattern as the other share handlers, but it hands sharePic to
        /// ShareToWeiboPage through navigation.
        /// </summary>
        private async void HyperlinkButton_Click_weibo(object sender, RoutedEventArgs e)
        {
			#pragma warning disable
			try {
                Logger.LogAgent.GetInstance().WriteLog("Log RT Feature: share to weibo");
                HyperlinkButton button = sender as HyperlinkButton;
                button.IsEnabled = false;
                if (this.sharePic == null)
                {
                    await Task.Delay(500);                    
                }
                if (this.sharePic != null)
                {
                    this.Frame.Navigate(typeof(ShareToWeiboPage), this.sharePic);
                }
            }
            catch (Exception ex)
            {

            }
            finally
            {
                HyperlinkButton button = sender as HyperlinkButton;
                button.IsEnabled = true;
            }
#pragma warning restore 
        }
        /// <summary>
        /// Resolves an ms-appx URI to a packaged file and reads all its bytes; any failure returns
        /// null instead of throwing.
        /// </summary>
        private async Task<byte[]> readRes(string path)
        {
            try
            {
                Uri uri = new Uri(path);
                StorageFile file = await StorageFile.GetFileFromApplicationUriAsync(uri);
                if (file == null)
                    return null;
                return await readFromFile(file);
            }
            catch (Exception ex)
            {
                return null;
            }
        }


        /// <summary>
        /// Reads the whole file into one buffer and copies it into an array of exactly
        /// buffer.Length bytes; returns null on any exception.
        /// </summary>
        private static async Task<byte[]> readFromFile(Windows.Storage.StorageFile file)
        {
            try
            {
                var buffer = await Windows.Storage.FileIO.ReadBufferAsync(file);
                using (Windows.Storage.Streams.DataReader dataReader = Windows.Storage.Streams.DataReader.FromBuffer(buffer))
                {
                    byte[] data = new byte[buffer.Length];
                    dataReader.ReadBytes(data);
                    return data;
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        

        /// <summary>
        /// Read by NavigateToFilePage, so it must be assigned before that method runs.
        /// </summary>
        public FileActivatedEventArgs FileEvent { get { return _fileEventArgs; } set { _fileEventArgs = value; } }

        FileActivatedEventArgs _fileEventArgs;

        public ProtocolActivatedEventArgs ProtocolEvent
        {
            get
            {
                return _protocolEventArgs;
            }

            set
            {
                _protocolEventArgs = value;
            }
        }

        ProtocolActivatedEventArgs _protocolEventArgs;
        /// <summary>
        /// Hands the stored file activation args to WeChatSDKImpl.handler; FileEvent is passed as
        /// it is, even if it was never set.
        /// </summary>
        public void NavigateToFilePage()
        {
            var wechatImpl = new WeChatSDKImpl();
            wechatImpl.handler(this.FileEvent);
        }

        /// <summary>
        /// Same as HyperlinkButton_Click_weibo but without logging or disabling the sender.
        /// </summary>
        private async void shareToWeibo_Btn_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.sharePic == null)
                {
                    await Task.Delay(500);                    
                }
                if (this.sharePic != null)
                {
                    this.Frame.Navigate(typeof(ShareToWeiboPage), this.sharePic);
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Attaches sharePic under its own file name and opens the system compose window; any
        /// failure simply returns, and the button is re-enabled in finally.
        /// </summary>
        private async  void HyperlinkButton_Click_Mail(object sender, RoutedEventArgs e)
        {
#pragma warning disable 
            try
            { 
                Logger.LogAgent.GetInstance().WriteLog("Log RT Feature: share to mail");
                HyperlinkButton button = sender as HyperlinkButton;
                button.IsEnabled = false;


                if (this.sharePic == null)
                {
                    await Task.Delay(500);
                }
                if (this.sharePic != null)
                {
                    var message = new EmailMessage();
                    message.Attachments.Add(new EmailAttachment(this.sharePic.Name, RandomAccessStreamReference.CreateFromStream(await this.sharePic.OpenReadAsync())));
                    message.Body = rsLoader.GetString("mailBody");
                    message.Subject = rsLoader.GetString("mailTitle");
                    await EmailManager.ShowComposeNewEmailAsync(message);
                }
            }
            catch (Exception ex)
            {
                return;
            }
            finally
            {
                HyperlinkButton button = sender as HyperlinkButton;
                button.IsEnabled = true;
            }
#pragma warning restore 
        }
    }
}

/*
 * Shows the installed package's version as Major.Minor.Build.Revision and passes the page's
 * navigation events to a NavigationHelper, so the hardware back key goes back in the frame while
 * this page is shown.
 */
using HowOld.Common;
using Windows.ApplicationModel;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace HowOld
{
    /// <summary>
    /// Shows the app's name and its package version.
    /// </summary>
    public sealed partial class About : Page
    {
        private NavigationHelper navigationHelper;
        private ObservableDictionary defaultViewModel = new ObservableDictionary();

        public About()
        {
            this.InitializeComponent();
            this.navigationHelper = new NavigationHelper(this);
            PackageVersion version = Package.Current.Id.Version;
            this.versionText.Text = string.Format("Version {0}.{1}.{2}.{3}", version.Major, version.Minor, version.Build, version.Revision);
        }

        public NavigationHelper NavigationHelper
        {
            get { return this.navigationHelper; }
        }

        public ObservableDictionary DefaultViewModel
        {
            get { return this.defaultViewModel; }
        }

        /// <summary>
        /// The helper hooks the back key here and unhooks it in OnNavigatedFrom, so only the shown
        /// page reacts to it.
        /// </summary>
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

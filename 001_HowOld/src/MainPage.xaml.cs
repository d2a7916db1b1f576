using HowOld.Helpers;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace HowOld
{
    /// <summary>
    /// The first screen: pick a photo to see how old its faces look.
    /// </summary>
    public sealed partial class MainPage : Page
    {
        public MainPage()
        {
            this.InitializeComponent();
        }

        private void PickButton_Click(object sender, RoutedEventArgs e)
        {
            Functions.PickImage();
        }

        private void AboutButton_Click(object sender, RoutedEventArgs e)
        {
            this.Frame.Navigate(typeof(About), null);
        }
    }
}

using System;
using Windows.Phone.UI.Input;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace HowOld.Common
{
    /// <summary>
    /// Raises LoadState with the navigation parameter when its page is shown and SaveState when the
    /// page is left. While the page is shown, the hardware back key goes back in the page's frame.
    /// The page calls OnNavigatedTo and OnNavigatedFrom from its own overrides.
    /// </summary>
    public class NavigationHelper : DependencyObject
    {
        private Page Page { get; set; }

        public NavigationHelper(Page page)
        {
            this.Page = page;
        }

        public event EventHandler<LoadStateEventArgs> LoadState;

        public event EventHandler<SaveStateEventArgs> SaveState;

        public void GoBack()
        {
            if (this.Page.Frame != null && this.Page.Frame.CanGoBack)
            {
                this.Page.Frame.GoBack();
            }
        }

        public void OnNavigatedTo(NavigationEventArgs e)
        {
            HardwareButtons.BackPressed += HardwareButtons_BackPressed;
            var handler = this.LoadState;
            if (handler != null)
            {
                handler(this, new LoadStateEventArgs(e.Parameter));
            }
        }

        public void OnNavigatedFrom(NavigationEventArgs e)
        {
            HardwareButtons.BackPressed -= HardwareButtons_BackPressed;
            var handler = this.SaveState;
            if (handler != null)
            {
                handler(this, new SaveStateEventArgs());
            }
        }

        private void HardwareButtons_BackPressed(object sender, BackPressedEventArgs e)
        {
            if (this.Page.Frame != null && this.Page.Frame.CanGoBack)
            {
                e.Handled = true;
                this.GoBack();
            }
        }
    }

    public class LoadStateEventArgs : EventArgs
    {
        public LoadStateEventArgs(object navigationParameter)
        {
            this.NavigationParameter = navigationParameter;
        }

        public object NavigationParameter { get; private set; }
    }

    public class SaveStateEventArgs : EventArgs
    {
    }
}

// Stand-in for the Windows Runtime XAML platform of Windows Phone 8.1: the elements hold what the
// app sets and print themselves on the phone host's text screen (see Host.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Windows.ApplicationModel.Activation;
using Windows.Storage;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Markup;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Navigation;

namespace Windows.Foundation
{
    public enum PropertyType
    {
        UInt8,
        Boolean
    }

    public struct Rect
    {
        /// <summary>
        /// A negative width or height is stored as given here, whereas the platform's Rect
        /// constructor throws for either.
        /// </summary>
        public Rect(double x, double y, double width, double height)
            : this()
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public double X { get; set; }
        public double Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
    }
}

namespace Windows.Foundation.Collections
{
    public enum CollectionChange
    {
        Reset,
        ItemInserted,
        ItemRemoved,
        ItemChanged
    }

    public interface IMapChangedEventArgs<K>
    {
        CollectionChange CollectionChange { get; }
        K Key { get; }
    }

    public delegate void MapChangedEventHandler<K, V>(IObservableMap<K, V> sender, IMapChangedEventArgs<K> @event);

    public interface IObservableMap<K, V> : IDictionary<K, V>
    {
        event MapChangedEventHandler<K, V> MapChanged;
    }
}

namespace Windows.UI
{
    public struct Color
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }

        public static Color FromArgb(byte a, byte r, byte g, byte b)
        {
            return new Color { A = a, R = r, G = g, B = b };
        }
    }
}

namespace Windows.UI.Core
{
    public enum CoreDispatcherPriority
    {
        Normal
    }

    public delegate void DispatchedHandler();

    public sealed class CoreDispatcher
    {
        readonly SynchronizationContext context;

        internal CoreDispatcher(SynchronizationContext context)
        {
            this.context = context;
        }

        /// <summary>Runs the callback on the UI thread after the work before it.</summary>
        public Task RunAsync(CoreDispatcherPriority priority, DispatchedHandler agileCallback)
        {
            var done = new TaskCompletionSource<bool>();
            // The priority argument is ignored and every callback is posted the same way, whereas
            // the platform dispatcher schedules work by priority.
            context.Post(_ =>
            {
                agileCallback();
                done.SetResult(true);
            }, null);
            return done.Task;
        }
    }
}

namespace Windows.UI.Popups
{
    public sealed class MessageDialog
    {
        readonly string content;

        public MessageDialog(string content)
        {
            this.content = content;
        }

        public Task ShowAsync()
        {
            // The platform dialog stays up until the user dismisses it and reports the chosen
            // command; this one writes a single line and completes at once.
            Console.WriteLine("dialog: " + content);
            return Task.CompletedTask;
        }
    }
}

namespace Windows.UI.ViewManagement
{
    public sealed class StatusBar
    {
    }
}

namespace Windows.Phone.UI.Input
{
    public sealed class BackPressedEventArgs
    {
        public bool Handled { get; set; }
    }

    public static class HardwareButtons
    {
        public static event EventHandler<BackPressedEventArgs> BackPressed;

        /// <summary>Raises BackPressed; tells whether the app handled it.</summary>
        internal static bool PressBack()
        {
            var args = new BackPressedEventArgs();
            EventHandler<BackPressedEventArgs> handler = BackPressed;
            if (handler != null)
                handler(null, args);
            return args.Handled;
        }

        internal static void Reset()
        {
            BackPressed = null;
        }
    }
}

namespace Windows.UI.Xaml
{
    public delegate void ApplicationInitializationCallback(ApplicationInitializationCallbackParams p);

    public sealed class ApplicationInitializationCallbackParams
    {
    }

    public class Application
    {
        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        /// <summary>Runs the app on the phone host until the user quits or the app closes.</summary>
        public static void Start(ApplicationInitializationCallback callback)
        {
            PhoneHost.Run(callback);
        }

        public static void LoadComponent(object component, Uri resourceLocator, ComponentResourceLocation componentResourceLocation)
        {
            XamlLoader.Load((FrameworkElement)component, StorageFile.AppPath(resourceLocator));
        }

        protected internal virtual void OnLaunched(LaunchActivatedEventArgs args)
        {
        }

        protected internal virtual void OnActivated(IActivatedEventArgs args)
        {
        }

        protected internal virtual void OnFileActivated(FileActivatedEventArgs args)
        {
        }
    }

    public sealed class Window
    {
        public static Window Current { get; internal set; }

        public UIElement Content { get; set; }

        /// <summary>
        /// Activate does nothing here; on the platform it brings the window to the foreground and
        /// ends the splash screen.
        /// </summary>
        public void Activate()
        {
        }
    }

    public enum Visibility
    {
        Visible,
        Collapsed
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class DependencyObject
    {
        public CoreDispatcher Dispatcher
        {
            // Every element returns the one host dispatcher here, whereas on the platform it is
            // the dispatcher of the thread that created the object.
            get { return PhoneHost.Dispatcher; }
        }
    }

    public class UIElement : DependencyObject
    {
        public Visibility Visibility { get; set; }

        internal virtual IEnumerable<UIElement> Inner
        {
            get { return new UIElement[0]; }
        }

        /// <summary>Prints the element's visible content on the host's screen.</summary>
        internal virtual void Print(TextWriter output, string indent)
        {
            foreach (UIElement child in Inner)
            {
                if (child != null && child.Visibility == Visibility.Visible)
                    child.Print(output, indent);
            }
        }
    }

    public class FrameworkElement : UIElement
    {
        internal readonly Dictionary<string, Binding> Bindings = new Dictionary<string, Binding>();
        internal Dictionary<string, object> Names;

        public string Name { get; set; }
        public object DataContext { get; set; }
        public DependencyObject Parent { get; internal set; }

        public object FindName(string name)
        {
            for (FrameworkElement element = this; element != null; element = element.Parent as FrameworkElement)
            {
                object found;
                if (element.Names != null)
                    return element.Names.TryGetValue(name, out found) ? found : null;
            }
            return null;
        }

        /// <summary>
        /// The value of a property: a bound one is read from the inherited DataContext through the
        /// app's metadata provider, as the platform does for the app's own types.
        /// </summary>
        internal object Read(string property, object value)
        {
            Binding binding;
            if (!Bindings.TryGetValue(property, out binding))
                return value;
            object source = null;
            for (FrameworkElement element = this; element != null && source == null; element = element.Parent as FrameworkElement)
                source = element.DataContext;
            // The binding is resolved only when the element prints, from the nearest non-null
            // DataContext up the Parent chain, and its Path goes whole to GetMember as one member
            // name, while the platform also follows dotted paths, Source and ElementName.
            IXamlType type = source == null ? null : ((IXamlMetadataProvider)Application.Current).GetXamlType(source.GetType());
            IXamlMember member = type == null ? null : type.GetMember(binding.Path);
            return member == null ? null : member.GetValue(source);
        }
    }

    public sealed class DataTemplate : DependencyObject
    {
        internal XElement Content;
        internal object Component;

        /// <summary>Makes a fresh tree of the template's content.</summary>
        public DependencyObject LoadContent()
        {
            return XamlLoader.Create(Content, Component, new Dictionary<string, object>());
        }
    }
}

namespace Windows.UI.Xaml.Data
{
    public sealed class Binding
    {
        public string Path { get; set; }
    }
}

namespace Windows.UI.Xaml.Input
{
    public sealed class TappedRoutedEventArgs : RoutedEventArgs
    {
    }
}

namespace Windows.UI.Xaml.Markup
{
    public interface IXamlMember
    {
        object GetValue(object instance);
    }

    public interface IXamlType
    {
        string FullName { get; }
        Type UnderlyingType { get; }
        object ActivateInstance();
        IXamlMember GetMember(string name);
    }

    public interface IXamlMetadataProvider
    {
        IXamlType GetXamlType(Type type);
    }
}

namespace Windows.UI.Xaml.Media
{
    public class ImageSource : DependencyObject
    {
    }

    public sealed class SolidColorBrush : DependencyObject
    {
        public SolidColorBrush(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }
    }
}

namespace Windows.UI.Xaml.Media.Animation
{
    public sealed class Storyboard : DependencyObject
    {
    }
}

namespace Windows.UI.Xaml.Shapes
{
    public sealed class Rectangle : FrameworkElement
    {
    }
}

namespace Windows.UI.Xaml.Navigation
{
    public sealed class NavigationEventArgs : EventArgs
    {
        internal NavigationEventArgs(object parameter)
        {
            Parameter = parameter;
        }

        public object Parameter { get; private set; }
    }
}

namespace Windows.UI.Xaml.Controls.Primitives
{
    public enum ComponentResourceLocation
    {
        Application,
        Nested
    }

    public class ButtonBase : ContentControl
    {
        public event RoutedEventHandler Click;

        internal void RaiseClick()
        {
            RoutedEventHandler handler = Click;
            if (handler != null)
                handler(this, new RoutedEventArgs());
        }

        internal override void Print(TextWriter output, string indent)
        {
            output.WriteLine(indent + "[" + Content + "]");
        }
    }
}

namespace Windows.UI.Xaml.Controls
{
    public class Control : FrameworkElement
    {
        public Control()
        {
            IsEnabled = true;
        }

        public bool IsEnabled { get; set; }
    }

    public class ContentControl : Control
    {
        public object Content { get; set; }

        internal override IEnumerable<UIElement> Inner
        {
            get { return new[] { Content as UIElement }; }
        }
    }

    public class UserControl : Control
    {
        public UIElement Content { get; set; }

        internal override IEnumerable<UIElement> Inner
        {
            get { return new[] { Content }; }
        }
    }

    public class Page : UserControl
    {
        public Frame Frame { get; internal set; }

        protected internal virtual void OnNavigatedTo(NavigationEventArgs e)
        {
        }

        protected internal virtual void OnNavigatedFrom(NavigationEventArgs e)
        {
        }
    }

    /// <summary>
    /// Shows one page at a time. GoBack makes a fresh page of the previous type with the parameter
    /// it was first shown with, as the phone does without a page cache.
    /// </summary>
    public class Frame : ContentControl
    {
        readonly Stack<KeyValuePair<Type, object>> backStack = new Stack<KeyValuePair<Type, object>>();
        KeyValuePair<Type, object>? shown;

        public bool CanGoBack
        {
            get { return backStack.Count > 0; }
        }

        public bool Navigate(Type sourcePageType, object parameter)
        {
            if (shown != null)
                backStack.Push(shown.Value);
            Show(sourcePageType, parameter);
            // Always true here; the platform's Navigate returns false when navigation fails and a
            // NavigationFailed handler marks it handled.
            return true;
        }

        public void GoBack()
        {
            // The page being left is not recorded for going forward, unlike the platform's Frame,
            // which keeps a forward stack beside the back stack.
            KeyValuePair<Type, object> previous = backStack.Pop();
            Show(previous.Key, previous.Value);
        }

        void Show(Type type, object parameter)
        {
            var page = (Page)((IXamlMetadataProvider)Application.Current).GetXamlType(type).ActivateInstance();
            page.Frame = this;
            var old = Content as Page;
            shown = new KeyValuePair<Type, object>(type, parameter);
            if (old != null)
                old.OnNavigatedFrom(new NavigationEventArgs(parameter));
            Content = page;
            page.OnNavigatedTo(new NavigationEventArgs(parameter));
        }
    }

    public class Panel : FrameworkElement
    {
        public Panel()
        {
            Children = new List<UIElement>();
        }

        public IList<UIElement> Children { get; private set; }

        internal override IEnumerable<UIElement> Inner
        {
            get { return Children; }
        }
    }

    public sealed class RowDefinition : DependencyObject
    {
    }

    public sealed class Grid : Panel
    {
        public Grid()
        {
            RowDefinitions = new List<RowDefinition>();
        }

        public IList<RowDefinition> RowDefinitions { get; private set; }
    }

    public sealed class StackPanel : Panel
    {
    }

    public sealed class Border : FrameworkElement
    {
        public UIElement Child { get; set; }

        internal override IEnumerable<UIElement> Inner
        {
            get { return new[] { Child }; }
        }
    }

    public class Button : ButtonBase
    {
    }

    public sealed class HyperlinkButton : ButtonBase
    {
    }

    public sealed class TextBlock : FrameworkElement
    {
        public string Text { get; set; }

        internal override void Print(TextWriter output, string indent)
        {
            var text = Read("Text", Text) as string;
            if (!string.IsNullOrEmpty(text))
                output.WriteLine(indent + text);
        }
    }

    public sealed class ProgressBar : Control
    {
        internal override void Print(TextWriter output, string indent)
        {
            output.WriteLine(indent + "(working)");
        }
    }

    public sealed class Image : FrameworkElement
    {
        public ImageSource Source { get; set; }

        internal override void Print(TextWriter output, string indent)
        {
            var picture = Source as BitmapImage;
            if (picture != null && picture.Rgba != null)
                output.WriteLine(indent + "(picture " + picture.PixelWidth + "x" + picture.PixelHeight + ")");
        }
    }

    /// <summary>Shows each item of its source through its item template.</summary>
    public sealed class ItemsControl : Control
    {
        public object ItemsSource { get; set; }
        public DataTemplate ItemTemplate { get; set; }

        internal override void Print(TextWriter output, string indent)
        {
            var items = Read("ItemsSource", ItemsSource) as IEnumerable;
            if (items == null || ItemTemplate == null)
                return;
            foreach (object item in items)
            {
                var block = (FrameworkElement)ItemTemplate.LoadContent();
                block.DataContext = item;
                block.Parent = this;
                block.Print(output, indent + "  ");
            }
        }
    }
}

// The phone host stand-in: makes the calling thread the UI thread, starts the app, reads the
// user's actions from standard input, one a line, and prints the screen after each of them.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Windows.ApplicationModel.Activation;
using Windows.Phone.UI.Input;
using Windows.Storage;
using Windows.Storage.Pickers;
using Windows.UI.Core;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;

namespace Windows.UI.Xaml
{
    internal static class PhoneHost
    {
        static UiContext context;
        internal static CoreDispatcher Dispatcher;
        internal static FileOpenPicker Picker;

        internal static void Run(ApplicationInitializationCallback callback)
        {
            SynchronizationContext previous = SynchronizationContext.Current;
            context = new UiContext();
            Dispatcher = new CoreDispatcher(context);
            Picker = null;
            Window.Current = new Window();
            HardwareButtons.Reset();
            SynchronizationContext.SetSynchronizationContext(context);
            try
            {
                callback(new ApplicationInitializationCallbackParams());
                Act(() => Application.Current.OnLaunched(new LaunchActivatedEventArgs()));
                string line;
                while ((line = Console.In.ReadLine()) != null)
                {
                    line = line.Trim();
                    if (Picker != null)
                    {
                        Pick(line);
                        continue;
                    }
                    if (line == "quit")
                        return;
                    if (line == "back")
                    {
                        bool handled = false;
                        Act(() => handled = HardwareButtons.PressBack(), false);
                        if (!handled)
                        {
                            Console.WriteLine("The app closed.");
                            return;
                        }
                        PrintScreen();
                    }
                    else if (line.StartsWith("tap "))
                    {
                        string label = line.Substring(4).Trim();
                        ButtonBase button = Visible(Window.Current.Content).OfType<ButtonBase>()
                            .FirstOrDefault(b => b.IsEnabled && (label == b.Content as string || label == b.Name));
                        if (button == null)
                            Console.WriteLine("There is no button \"" + label + "\" on the screen.");
                        else
                            Act(button.RaiseClick);
                    }
                    else if (line.StartsWith("open "))
                    {
                        string path = Path.GetFullPath(line.Substring(5).Trim());
                        if (File.Exists(path))
                            Act(() => Application.Current.OnFileActivated(new FileActivatedEventArgs(new[] { new StorageFile(path) })));
                        else
                            Console.WriteLine("There is no file " + path + ".");
                    }
                    else if (line.Length > 0)
                    {
                        Console.WriteLine("Actions: tap LABEL, back, open PATH, quit.");
                    }
                }
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        /// <summary>The picker's answer: a file of a type in its filter, else nothing.</summary>
        static void Pick(string path)
        {
            FileOpenPicker picker = Picker;
            Picker = null;
            var files = new List<StorageFile>();
            if (path.Length > 0 && File.Exists(path) && picker.FileTypeFilter.Contains(Path.GetExtension(path).ToLowerInvariant()))
                files.Add(new StorageFile(Path.GetFullPath(path)));
            Act(() => Application.Current.OnActivated(new FileOpenPickerContinuationEventArgs(files)));
        }

        static void Act(Action action, bool print = true)
        {
            action();
            context.RunUntilIdle();
            if (print)
                PrintScreen();
        }

        static void PrintScreen()
        {
            var frame = Window.Current.Content as Frame;
            UIElement page = frame == null ? Window.Current.Content : frame.Content as UIElement;
            Console.WriteLine("== " + (page == null ? "" : page.GetType().Name) + " ==");
            if (page != null)
                page.Print(Console.Out, "");
            if (Picker != null)
                Console.WriteLine("Picker: type the path of a " + string.Join(" or ", Picker.FileTypeFilter) + " file (an empty line cancels):");
        }

        static IEnumerable<UIElement> Visible(UIElement element)
        {
            if (element == null || element.Visibility != Visibility.Visible)
                return new UIElement[0];
            return new[] { element }.Concat(element.Inner.SelectMany(Visible));
        }

        /// <summary>
        /// The UI thread's queue. It counts the async void work that runs on it, so that the host
        /// can wait until all of an action's work is done.
        /// </summary>
        sealed class UiContext : SynchronizationContext
        {
            readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
            int running;

            public override void Post(SendOrPostCallback d, object state)
            {
                queue.Add(() => d(state));
            }

            public override void OperationStarted()
            {
                Interlocked.Increment(ref running);
            }

            public override void OperationCompleted()
            {
                Interlocked.Decrement(ref running);
                queue.Add(() => { });
            }

            public override SynchronizationContext CreateCopy()
            {
                return this;
            }

            internal void RunUntilIdle()
            {
                Action work;
                while (queue.TryTake(out work) || Volatile.Read(ref running) > 0 && queue.TryTake(out work, Timeout.Infinite))
                    work();
            }
        }
    }

    /// <summary>
    /// Reads a XAML file into a component: elements by their local names from this assembly's
    /// Windows.UI.Xaml types, x:Name, event handlers, {Binding Path}, and the other attributes
    /// where the type has that property; layout attributes are ignored.
    /// </summary>
    internal static class XamlLoader
    {
        static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        internal static void Load(FrameworkElement component, string path)
        {
            component.Names = new Dictionary<string, object>();
            Apply(component, XElement.Load(path), component, component.Names);
        }

        internal static DependencyObject Create(XElement element, object component, Dictionary<string, object> names)
        {
            // Types are matched by local name only, and the element's XML namespace is ignored,
            // while real XAML resolves that namespace; an unknown name makes First throw.
            Type type = typeof(XamlLoader).Assembly.GetTypes().First(t => t.Name == element.Name.LocalName && t.Namespace.StartsWith("Windows.UI.Xaml"));
            if (type == typeof(DataTemplate))
                return new DataTemplate { Content = element.Elements().First(), Component = component };
            var created = (DependencyObject)Activator.CreateInstance(type);
            Apply(created, element, component, names);
            return created;
        }

        static void Apply(DependencyObject target, XElement element, object component, Dictionary<string, object> names)
        {
            Type type = target.GetType();
            foreach (XAttribute attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration && !a.Name.LocalName.Contains('.')))
            {
                string name = attribute.Name.LocalName, value = attribute.Value;
                PropertyInfo property = type.GetProperty(name);
                EventInfo handler = type.GetEvent(name);
                if (attribute.Name == X + "Name")
                {
                    names[value] = target;
                    property = type.GetProperty("Name");
                }
                else if (attribute.Name.Namespace == X)
                    continue;
                if (handler != null)
                    handler.AddEventHandler(target, Delegate.CreateDelegate(handler.EventHandlerType, component,
                        component.GetType().GetMethod(value, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)));
                else if (value.StartsWith("{Binding "))
                    ((FrameworkElement)target).Bindings[name] = new Binding { Path = value.Substring(9).TrimEnd('}').Trim() };
                else if (property != null && property.CanWrite && property.PropertyType.IsEnum)
                    property.SetValue(target, Enum.Parse(property.PropertyType, value));
                else if (property != null && property.CanWrite && property.PropertyType == typeof(bool))
                    property.SetValue(target, bool.Parse(value));
                else if (property != null && property.CanWrite && property.PropertyType.IsAssignableFrom(typeof(string)))
                    property.SetValue(target, value);
            }
            foreach (XElement child in element.Elements())
            {
                string name = child.Name.LocalName;
                if (name.Contains('.'))
                {
                    PropertyInfo property = type.GetProperty(name.Substring(name.IndexOf('.') + 1));
                    foreach (XElement item in child.Elements())
                    {
                        DependencyObject value = Create(item, component, names);
                        var list = property.GetValue(target) as IList;
                        if (list != null)
                            list.Add(value);
                        else
                            property.SetValue(target, value);
                    }
                    continue;
                }
                var content = (FrameworkElement)Create(child, component, names);
                content.Parent = target;
                PropertyInfo children = type.GetProperty("Children");
                if (children != null)
                    ((IList)children.GetValue(target)).Add(content);
                else
                    (type.GetProperty("Child") ?? type.GetProperty("Content")).SetValue(target, content);
            }
        }
    }
}

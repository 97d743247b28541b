// Stand-in for the Silverlight runtime, which no longer exists: only the types and members
// that P11Anagram calls, in their namespaces. Nothing is drawn: LoadComponent reads a view's
// named elements and event attributes, and the plug-in's part (stubs/Host) raises the events.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Threading;
using System.Xml.Linq;

namespace System.Windows
{
    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class RoutedEventArgs : EventArgs
    {
    }

    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; set; }
        public bool Handled { get; set; }
    }

    public class UIElement
    {
    }

    public class FrameworkElement : UIElement
    {
        Dictionary<string, object> names = new Dictionary<string, object>();

        public event RoutedEventHandler Loaded;

        public IEnumerable<KeyValuePair<string, object>> Names
        {
            get { return names; }
        }

        public object FindName(string name)
        {
            object element;
            names.TryGetValue(name, out element);
            return element;
        }

        internal void Register(string name, object element)
        {
            names[name] = element;
        }

        internal void OnLoaded()
        {
            if (Loaded != null)
                Loaded(this, new RoutedEventArgs());
        }
    }

    public class Application
    {
        UIElement rootVisual;

        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public UIElement RootVisual
        {
            get { return rootVisual; }
            // Loaded is raised here at once, inside the setter, while Silverlight raises it later,
            // once the element has joined the live visual tree.
            set
            {
                rootVisual = value;
                if (value is FrameworkElement)
                    ((FrameworkElement)value).OnLoaded();
            }
        }

        public void OnStartup()
        {
            Run(delegate { if (Startup != null) Startup(this, new StartupEventArgs()); });
        }

        public void OnExit()
        {
            Run(delegate { if (Exit != null) Exit(this, EventArgs.Empty); });
        }

        // Hands the program one piece of input; an error that escapes it goes to UnhandledException,
        // and the work queued on the dispatcher runs once the input is over.
        public void Run(Action input)
        {
            try
            {
                input();
            }
            catch (Exception ex)
            {
                ApplicationUnhandledExceptionEventArgs args = new ApplicationUnhandledExceptionEventArgs();
                args.ExceptionObject = ex;
                if (UnhandledException != null)
                    UnhandledException(this, args);
                if (!args.Handled)
                    throw;
            }
            finally
            {
                Deployment.Current.Dispatcher.RunQueued();
            }
        }

        // Reads the view that the URI names ("/Assembly;component/File.xaml") from that assembly's resources,
        // creates the control of each element with an x:Name, registers it in the component under that name,
        // and joins each attribute that names one of the control's events to the component's method of that name.
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string[] parts = resourceLocator.OriginalString.TrimStart('/').Split(new string[] { ";component/" }, StringSplitOptions.None);
            XNamespace x = "http://schemas.microsoft.com/winfx/2006/xaml";
            XDocument view;
            using (Stream stream = Assembly.Load(parts[0]).GetManifestResourceStream(parts[1]))
                view = XDocument.Load(stream);

            // Unlike Silverlight, which builds every element and applies every attribute, this
            // stub creates only elements that carry x:Name, finds each control type by its bare
            // name among this stub's types, and ignores every attribute that is not an event.
            foreach (XElement element in view.Root.Descendants().Where(e => e.Attribute(x + "Name") != null))
            {
                Type type = typeof(Application).Assembly.GetTypes().First(t => t.Name == element.Name.LocalName);
                object control = Activator.CreateInstance(type);
                ((FrameworkElement)component).Register(element.Attribute(x + "Name").Value, control);
                foreach (XAttribute attribute in element.Attributes())
                {
                    EventInfo handled = type.GetEvent(attribute.Name.LocalName);
                    if (handled != null)
                        handled.AddEventHandler(control, Delegate.CreateDelegate(handled.EventHandlerType, component, attribute.Value));
                }
            }
        }
    }

    public class Deployment
    {
        static Deployment current = new Deployment();
        Dispatcher dispatcher = new Dispatcher();

        public static Deployment Current
        {
            get { return current; }
        }

        public Dispatcher Dispatcher
        {
            get { return dispatcher; }
        }
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        Queue<Action> queued = new Queue<Action>();

        public void BeginInvoke(Action work)
        {
            queued.Enqueue(work);
        }

        internal void RunQueued()
        {
            while (queued.Count > 0)
                queued.Dequeue()();
        }
    }
}

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement
    {
    }

    public class ChildWindow : FrameworkElement
    {
        static ChildWindow openWindow;
        bool? dialogResult;

        // The window that Show() opened and that is not closed yet, or null.
        public static ChildWindow OpenWindow
        {
            get { return openWindow; }
        }

        public bool? DialogResult
        {
            get { return dialogResult; }
            set
            {
                dialogResult = value;
                if (openWindow == this)
                    openWindow = null;
            }
        }

        public void Show()
        {
            openWindow = this;
        }
    }

    public class Canvas : FrameworkElement
    {
    }

    public class Grid : FrameworkElement
    {
    }

    public class StackPanel : FrameworkElement
    {
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; } = "";
    }

    public class TextBox : FrameworkElement
    {
        public string Text { get; set; } = "";

        public event System.Windows.Input.KeyEventHandler KeyDown;

        public void OnKeyDown(System.Windows.Input.KeyEventArgs e)
        {
            if (KeyDown != null)
                KeyDown(this, e);
        }
    }

    public class Button : FrameworkElement
    {
        public event RoutedEventHandler Click;

        public void OnClick()
        {
            if (Click != null)
                Click(this, new RoutedEventArgs());
        }
    }

    public class ComboBox : FrameworkElement
    {
        List<object> items = new List<object>();

        public List<object> Items
        {
            get { return items; }
        }

        public int SelectedIndex { get; set; } = -1;

        public object SelectedItem
        {
            get { return SelectedIndex < 0 ? null : items[SelectedIndex]; }
        }
    }
}

namespace System.Windows.Input
{
    public enum Key
    {
        /// <summary>
        /// Only Enter is defined, unlike Silverlight's Key with its full set of keys, so the host's
        /// key command accepts no other key name.
        /// </summary>
        Enter
    }

    public delegate void KeyEventHandler(object sender, KeyEventArgs e);

    public class KeyEventArgs : RoutedEventArgs
    {
        Key key;

        public KeyEventArgs(Key key)
        {
            this.key = key;
        }

        public Key Key
        {
            get { return key; }
        }
    }
}

namespace System.Windows.Media.Animation
{
    public enum ClockState
    {
        Active,
        Stopped
    }

    public class Storyboard
    {
        ClockState state = ClockState.Stopped;

        /// <summary>
        /// Begin only sets the state: no animation runs, and the state never moves to Filling or
        /// Stopped by itself as in Silverlight, so it stays Active until Stop.
        /// </summary>
        public void Begin()
        {
            state = ClockState.Active;
        }

        public void Stop()
        {
            state = ClockState.Stopped;
        }

        public ClockState GetCurrentState()
        {
            return state;
        }
    }
}

namespace System.Windows.Browser
{
    public class HtmlPage
    {
        static HtmlWindow window = new HtmlWindow();

        public static HtmlWindow Window
        {
            get { return window; }
        }
    }

    public class HtmlWindow
    {
        // No browser is here: the script goes to standard error, where the user sees it.
        public object Eval(string code)
        {
            Console.Error.WriteLine(code);
            return null;
        }
    }
}

namespace System.Windows.Ink
{
    // Placeholder: P11Anagram imports this namespace and uses nothing of it.
    public class Placeholder
    {
    }
}

namespace System.Windows.Documents
{
    // Placeholder: P11Anagram imports this namespace and uses nothing of it.
    public class Placeholder
    {
    }
}

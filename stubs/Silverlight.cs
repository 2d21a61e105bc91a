// Stand-in for the Silverlight runtime and its browser page: it loads the embedded XAML, runs the
// application the way the plug-in would, and writes what would be shown as text.
using System.Collections.Generic;
using System.Xml.Linq;

namespace System.Windows
{
    public class UIElement
    {
    }

    public class FrameworkElement : UIElement
    {
        internal readonly Dictionary<string, object> names = new Dictionary<string, object>();

        public object FindName(string name)
        {
            return names.GetValueOrDefault(name);
        }
    }

    public class StartupEventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs
    {
        public Exception ExceptionObject;
        public bool Handled;
    }

    public class Dispatcher : Queue<Action>
    {
        /// <summary>
        /// Unlike Silverlight, where BeginInvoke schedules the action on the UI thread, this stub
        /// only queues it, and queued actions run one by one inside Run after the Startup handlers.
        /// </summary>
        public void BeginInvoke(Action action)
        {
            Enqueue(action);
        }
    }

    public class Deployment
    {
        public static readonly Deployment Current = new Deployment();
        public readonly Dispatcher Dispatcher = new Dispatcher();
    }

    public class Application
    {
        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;
        public UIElement RootVisual;

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string name = resourceLocator.OriginalString.Split(";component/")[1];
            AddChildren(component, XElement.Load(component.GetType().Assembly.GetManifestResourceStream(name)), component as FrameworkElement);
        }

        private static void AddChildren(object parent, XElement xaml, FrameworkElement scope)
        {
            foreach (XElement child in xaml.Elements())
            {
                // Property elements such as Application.Resources hold no element of the tree.
                if (child.Name.LocalName.Contains('.'))
                {
                    continue;
                }
                string space = child.Name.NamespaceName.StartsWith("clr-namespace:") ? child.Name.NamespaceName.Substring(14).Split(';')[0] : "System.Windows.Controls";
                object element = Activator.CreateInstance(typeof(Application).Assembly.GetType(space + "." + child.Name.LocalName, true));
                // Of the XAML attributes only x:Name is read here, whereas Silverlight also sets
                // the element's properties from its other attributes.
                string name = (string)child.Attribute(XName.Get("Name", "http://schemas.microsoft.com/winfx/2006/xaml"));
                if (name != null)
                {
                    scope.names[name] = element;
                }
                if (parent is Controls.Grid)
                {
                    ((Controls.Grid)parent).Children.Add((UIElement)element);
                }
                else
                {
                    ((Controls.UserControl)parent).Content = (UIElement)element;
                }
                AddChildren(element, child, scope);
            }
        }

        // The plug-in's part: starts the application, shows its root visual and closes it.
        public void Run()
        {
            Raise(delegate { Startup?.Invoke(this, new StartupEventArgs()); });
            while (Deployment.Current.Dispatcher.Count > 0)
            {
                Raise(Deployment.Current.Dispatcher.Dequeue());
            }
            Console.WriteLine(RootVisual);
            Exit?.Invoke(this, EventArgs.Empty);
        }

        private void Raise(Action action)
        {
            try
            {
                action();
            }
            catch (Exception exception)
            {
                ApplicationUnhandledExceptionEventArgs args = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = exception };
                UnhandledException?.Invoke(this, args);
                if (!args.Handled)
                {
                    throw;
                }
            }
        }
    }
}

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement
    {
        public UIElement Content;

        public override string ToString()
        {
            return Content?.ToString();
        }
    }

    public class Grid : FrameworkElement
    {
        public readonly List<UIElement> Children = new List<UIElement>();

        public override string ToString()
        {
            return string.Join("\n", Children);
        }
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static readonly HtmlWindow Window = new HtmlWindow();
    }

    public class HtmlWindow
    {
        // There is no page here: the script goes to standard error, where the page's errors would show.
        public object Eval(string code)
        {
            Console.Error.WriteLine(code);
            return null;
        }
    }
}

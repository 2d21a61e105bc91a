/*
 * Sets up the application's lifecycle: on startup it shows MainPage as the root visual. When no
 * debugger is attached, an unhandled exception is marked as handled so the application keeps
 * running. The exception's message and stack trace are then passed to the hosting page as a thrown
 * JavaScript error.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Browser;

namespace SilverlightApplication17
{
    public partial class App : Application
    {
        public App()
        {
            this.Startup += this.Application_Startup;
            this.Exit += this.Application_Exit;
            this.UnhandledException += this.Application_UnhandledException;

            InitializeComponent();
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            this.RootVisual = new MainPage();
        }

        private void Application_Exit(object sender, EventArgs e)
        {

        }

        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            if (!System.Diagnostics.Debugger.IsAttached)
            {
                // NOTE: This will allow the application to continue running after an exception has been thrown
                // but not handled. 
                e.Handled = true;
                // The report is queued on the dispatcher, so it runs after this handler has
                // returned.
                Deployment.Current.Dispatcher.BeginInvoke(delegate { ReportErrorToDOM(e); });
            }
        }
        private void ReportErrorToDOM(ApplicationUnhandledExceptionEventArgs e)
        {
            try
            {
                string errorMsg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
                // Backslashes are escaped first so later escapes are not doubled. Double quotes
                // become single quotes, and each line break becomes a literal \n, so the text fits
                // in one double-quoted JavaScript string.
                errorMsg = errorMsg.Replace("\\", "\\\\").Replace('"', '\'').Replace("\r\n", "\\n").Replace("\n", "\\n").Replace("\r", "\\n");

                // Any exception raised while reporting, including from this script call, is caught
                // and ignored.
                System.Windows.Browser.HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight Application " + errorMsg + "\");");
            }
            catch (Exception)
            {
            }
        }
    }
}

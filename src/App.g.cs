// What the XAML compiler would have generated for App.xaml.
using System;
using System.Windows;

namespace SilverlightApplication17
{
    public partial class App
    {
        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/SilverlightApplication17;component/App.xaml", UriKind.Relative));
        }
    }
}

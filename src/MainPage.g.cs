// What the XAML compiler would have generated for MainPage.xaml.
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace SilverlightApplication17
{
    public partial class MainPage
    {
        internal Grid LayoutRoot;
        internal RadChart RadChart1;

        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/SilverlightApplication17;component/MainPage.xaml", UriKind.Relative));
            this.LayoutRoot = (Grid)this.FindName("LayoutRoot");
            this.RadChart1 = (RadChart)this.FindName("RadChart1");
        }
    }
}

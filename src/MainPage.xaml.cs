/*
 * Plots a fixed set of twelve points as a spline series on a Telerik RadChart. The constructor
 * fills the collection first and fixes the X axis to 1–12 in steps of 1, matching the Month
 * values. It then maps Month to X and Quantity to Y by property name, and binds the chart to the
 * collection.
 */
using Telerik.Windows.Controls.Charting;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace SilverlightApplication17
{
    public partial class MainPage : UserControl
    {
        /// <summary>
        /// This collection is bound as the chart's ItemsSource, so items added to or removed from
        /// it later are reported to the chart.
        /// </summary>
        ObservableCollection<Unit> units = new ObservableCollection<Unit>();

        public MainPage()
        {
            InitializeComponent();
            getUserCollection(); 

            // With AutoRange off, the axis keeps the range 1 to 12 whatever the data holds.
            RadChart1.DefaultView.ChartArea.AxisX.AutoRange = false;
            RadChart1.DefaultView.ChartArea.AxisX.MinValue = 1;
            RadChart1.DefaultView.ChartArea.AxisX.Step = 1;
            RadChart1.DefaultView.ChartArea.AxisX.MaxValue = 12;

            SeriesMapping mapping = new SeriesMapping();
            mapping.LegendLabel = "Fatigue Last 9 Games";
            mapping.SeriesDefinition = new SplineSeriesDefinition();

            // These strings must match Unit's property names exactly, because they are looked up
            // by name at run time, not checked by the compiler.
            mapping.ItemMappings.Add(new ItemMapping
            ("Month", DataPointMember.XValue));
            mapping.ItemMappings.Add(new ItemMapping
            ("Quantity", DataPointMember.YValue));

            RadChart1.SeriesMappings.Add(mapping);
            RadChart1.ItemsSource = units;
        }

        private void getUserCollection()
        {
            units.Add(new Unit { Month = 1, Quantity = 20 });
            units.Add(new Unit { Month = 2, Quantity = 33 });
            units.Add(new Unit { Month = 3, Quantity = 43 });
            units.Add(new Unit { Month = 4, Quantity = 54 });
            units.Add(new Unit { Month = 5, Quantity = 46 });
            units.Add(new Unit { Month = 6, Quantity = 62 });
            units.Add(new Unit { Month = 7, Quantity = 23 });
            units.Add(new Unit { Month = 8, Quantity = 61 });
            units.Add(new Unit { Month = 9, Quantity = 15 });
            units.Add(new Unit { Month = 10, Quantity = 24 });
            units.Add(new Unit { Month = 11, Quantity = 95 });
            units.Add(new Unit { Month = 12, Quantity = 84 });
        } 

        public class Unit
        {
            private long month;
            private long quantity;

            public long Month
            {
                get { return month; }
                set
                {
                    // The setters only store a changed value and raise no change notification.
                    if (value != month)
                        month = value;
                }
            }

            public long Quantity
            {
                get { return quantity; }
                set
                {
                    if (quantity != value)
                        quantity = value;
                }
            }
        }
    }
}

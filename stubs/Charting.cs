// Stand-in for the chart control library: it binds its items through the series mappings and
// draws itself as text, not as a picture.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using Telerik.Windows.Controls.Charting;

namespace Telerik.Windows.Controls
{
    public class RadChart : FrameworkElement
    {
        public readonly ChartDefaultView DefaultView = new ChartDefaultView();
        public readonly List<SeriesMapping> SeriesMappings = new List<SeriesMapping>();
        public IEnumerable ItemsSource;

        // Items are read when drawn, so items added to the source later are drawn too.
        public override string ToString()
        {
            // The real RadChart keeps Object's ToString, which gives only the type name; this stub
            // instead returns the axis range and every mapped point as text.
            Axis axis = DefaultView.ChartArea.AxisX;
            string text = "X axis: " + (axis.AutoRange ? "auto" : axis.MinValue + " to " + axis.MaxValue + " step " + axis.Step);
            foreach (SeriesMapping mapping in SeriesMappings)
            {
                text += "\n" + mapping.LegendLabel + " (" + mapping.SeriesDefinition.GetType().Name.Replace("SeriesDefinition", "") + "):";
                foreach (object item in ItemsSource)
                {
                    text += "\n";
                    foreach (ItemMapping itemMapping in mapping.ItemMappings)
                    {
                        PropertyInfo property = item.GetType().GetProperty(itemMapping.FieldName);
                        text += " " + itemMapping.DataPointMember + "=" + property?.GetValue(item);
                    }
                }
            }
            return text;
        }
    }
}

namespace Telerik.Windows.Controls.Charting
{
    public class ChartDefaultView
    {
        public readonly ChartArea ChartArea = new ChartArea();
    }

    public class ChartArea
    {
        public readonly Axis AxisX = new Axis();
    }

    public class Axis
    {
        public bool AutoRange = true;
        public double MinValue;
        public double MaxValue;
        public double Step;
    }

    public class SeriesMapping
    {
        public string LegendLabel;
        public SeriesDefinition SeriesDefinition;
        public readonly List<ItemMapping> ItemMappings = new List<ItemMapping>();
    }

    public class SeriesDefinition
    {
    }

    public class SplineSeriesDefinition : SeriesDefinition
    {
    }

    public enum DataPointMember
    {
        XValue,
        YValue
    }

    public class ItemMapping
    {
        public string FieldName;
        public DataPointMember DataPointMember;

        public ItemMapping(string fieldName, DataPointMember dataPointMember)
        {
            FieldName = fieldName;
            DataPointMember = dataPointMember;
        }
    }
}

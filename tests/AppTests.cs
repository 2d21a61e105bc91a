/*
 * Runs the application end to end and checks its text output: the chart's axis range and points on
 * standard output, and the script an unhandled error sends to the page on standard error.
 */
using System;
using System.IO;
using System.Windows;
using SilverlightApplication17;
using Xunit;

// One class, so the tests that swap the console never run at once.
public class AppTests
{
    [Fact]
    public void StartShowsFatigueChart()
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        new App().Run();
        Assert.Contains("X axis: 1 to 12 step 1\nFatigue Last 9 Games (Spline):\n XValue=1 YValue=20\n", output.ToString());
        Assert.Contains(" XValue=12 YValue=84", output.ToString());
    }

    [Fact]
    public void UnhandledErrorIsReportedToPage()
    {
        StringWriter error = new StringWriter();
        Console.SetOut(new StringWriter());
        Console.SetError(error);
        Deployment.Current.Dispatcher.BeginInvoke(() => throw new Exception("a\"b\\c\r\nd\ne"));
        new App().Run();
        string script = error.ToString().TrimEnd();
        // The test expects the quote to become a single quote, the backslash to be doubled and
        // each line break, CRLF or LF, to become \n, so the script stays on one line.
        Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application a'b\\\\c\\nd\\ne", script);
        Assert.DoesNotMatch("[\r\n]", script);
        Assert.EndsWith("\");", script);
    }
}

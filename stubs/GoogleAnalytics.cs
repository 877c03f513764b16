// Stand-in for Google Analytics: sends nothing, prints each event.
using System;

public class GoogleAnalytics
{
    public static GoogleAnalytics instance = new GoogleAnalytics();

    public void LogEvent(string category, string action)
    {
        Console.WriteLine("Analytics: " + category + "/" + action);
    }
}

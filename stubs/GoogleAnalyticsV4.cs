// Stand-in for the GoogleAnalyticsV4 analytics service, which is not rebuilt: nothing is sent;
// each event is written to the console, so a run shows what would be sent.
using System;

public class GoogleAnalyticsV4
{
    static GoogleAnalyticsV4 m_Instance = new GoogleAnalyticsV4();

    public static GoogleAnalyticsV4 getInstance()
    {
        return m_Instance;
    }

    public void LogEvent(string eventCategory, string eventAction, string eventLabel, long value)
    {
        Console.WriteLine("Analytics: " + eventCategory + " | " + eventAction + " | " + eventLabel + " | " + value);
    }
}

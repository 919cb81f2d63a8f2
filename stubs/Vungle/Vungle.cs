// Stand-in for the Vungle ad SDK: playing an ad reports it as fully watched.
using System;

public class AdFinishedEventArgs
{
    public double TimeWatched { get; set; }
    public double TotalDuration { get; set; }
    public bool IsCompletedView { get; set; }
}

public static class Vungle
{
    public static event Action<AdFinishedEventArgs> onAdFinishedEvent;

    public static void playAd(bool incentivized, string user, int orientation)
    {
        onAdFinishedEvent?.Invoke(new AdFinishedEventArgs { TimeWatched = 30, TotalDuration = 30, IsCompletedView = true });
    }
}

using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Ad failed to load event args.
    /// </summary>
    public class AdFailedToLoadEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the message describing why the ad failed to load.
        /// </summary>
        public string Message { get; set; }
    }
}

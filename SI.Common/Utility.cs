using Microsoft.Phone.Marketplace;

namespace SI.Common
{
    public static class Utility
    {
        /// <summary>
        /// Asks the phone's licence whether this copy is a trial.
        /// </summary>
        public static bool IsATrial()
        {
            return new LicenseInformation().IsTrial();
        }
    }
}

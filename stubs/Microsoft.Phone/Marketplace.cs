// Stand-in for the Windows Phone Marketplace (Microsoft.Phone.dll), a store that cannot be reached
// here: the licence always answers that this copy is an unpaid trial, and the store's page buys
// nothing.
namespace Microsoft.Phone.Marketplace
{
    public class LicenseInformation
    {
        public bool IsTrial()
        {
            return true;
        }
    }
}

namespace Microsoft.Phone.Tasks
{
    public class MarketplaceDetailTask
    {
        public void Show()
        {
        }
    }
}

/*
 * STAND-IN for the purchase (billing) service behind the start window's "buy activation code"
 * tile. The real service is not part of this program; this stand-in sells nothing: every purchase
 * answers unpaid. It is compiled into the program from stubs/.
 */
namespace GalneRa
{
    internal static class BillingStandIn
    {
        /// <summary>Asks for an activation code to be bought; the answer is always unpaid.</summary>
        internal static string BuyActiveCode()
        {
            return "unpaid";
        }
    }
}

/*
 * Declares an empty internal class that has no members.
 */
namespace MELDADEX.RMSPOP.Forms
{
    class horItemTax
    {
    }
}

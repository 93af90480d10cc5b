/*
 * Declares ItemEnum, an empty class with no members.
 */
#region Imports


#endregion

namespace MELDADEX.RMSPOP.Forms
{
    public class ItemEnum
    {
    }
}

/*
 * Declares an empty internal class with no fields or methods.
 */
using MELDADEX.RMSPOP.Forms;

namespace MELDADEX.RMSPOP
{
    class MatrixItem
    {
    }
}

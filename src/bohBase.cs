/*
 * Empty abstract base whose protected constructor allows creation only through a derived class.
 */
namespace MELDADEX.RMSPOP.Forms
{
    public abstract class bohBase
    {
        protected bohBase()
        {
        }
    }
}

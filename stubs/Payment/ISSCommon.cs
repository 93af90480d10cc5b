// Stand-in for the outside library ISSCommon's record interface: a grid row's object that can
// delete its own record implements IRecordDelete.
namespace ISSCommon
{
    public interface IRecordDelete
    {
        void Delete();
    }
}

using System.ComponentModel;

namespace MELDADEX.APP.Core.Shared
{
    /// <summary>
    /// Event data of the session's record events: the record concerned. A handler of a "before"
    /// event sets Cancel to stop the save.
    /// </summary>
    public class SessionEventArgs<T> : CancelEventArgs
    {
        public SessionEventArgs(T entity)
        {
            Entity = entity;
        }

        public T Entity { get; private set; }
    }
}

// Stand-in for the Infragistics WinForms suite (Infragistics.Shared.IKeyedSubObject), written from this program's callers only.
namespace Infragistics.Shared
{
    /// <summary>An object of a keyed collection (list view items, for example).</summary>
    public interface IKeyedSubObject
    {
    }
}

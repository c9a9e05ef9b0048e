/*
 * Contract for closing: save, handle an error message, and track pending changes.
 */
namespace IxteTro
{
    public interface ICloser
    {
        bool Save();
        bool HandleError(string message);

        bool AnyChanges { get; set; }
    }
}

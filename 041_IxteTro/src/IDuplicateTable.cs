/*
 * Contract to duplicate the shadow table with the given id, returning a bool outcome.
 */
namespace IxteTro
{
    public interface IDuplicateTable
    {
        bool duplicateTable(int ShadowId);
    }
}

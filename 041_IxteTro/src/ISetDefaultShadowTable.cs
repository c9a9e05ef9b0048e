/*
 * Contract to make the shadow table with the given id the default, returning a bool.
 */
namespace IxteTro
{
    public interface ISetDefaultShadowTable
    {
        bool setDefaultTable(int ShadowId);
    }
}

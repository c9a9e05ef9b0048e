/*
 * Contract to delete one shadow table given as an IdName, reporting success as a bool.
 */
namespace IxteTro
{
    public interface IDeleteShadowTable
    {
        bool deleteTable(Common.IdName table);
    }
}

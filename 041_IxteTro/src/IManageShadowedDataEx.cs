/*
 * Extends the shadowed-data contract with copying an existing item into a given shadow table.
 */
namespace IxteTro
{
    public interface IManageShadowedDataEx<T>: IManageShadowedData<T>
    {
        void duplicateitem(T old, int ShadowId);
    }
}

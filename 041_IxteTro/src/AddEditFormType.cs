/*
 * Lists the two form modes, Add and Edit, that code can choose between.
 */
namespace IxteTro
{
    public enum AddEditFormType
    {
        Add,
        Edit
    }
}

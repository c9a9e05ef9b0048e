/*
 * Contract with a single parameterless void method that loads data.
 */
namespace IxteTro
{
    public interface ILoadShadowTable
    {
        void loadData();
    }
}

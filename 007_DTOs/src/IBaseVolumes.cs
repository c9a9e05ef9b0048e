/*
 * Declares a contract of three settable volume values and three read-only ones.
 */
namespace DTOs
{
    public interface IBaseVolumes 
    {
        float bd { get; set; }
        float cu { get; set; }
        float to { get; set; } // ft3
        float mbf {  get; }
        float ccf {  get; }
        float ton {  get;  }
    }
}

// Stand-in for the DevExpress grid view (not served); begun here, completed with the grid behaviour.
using System.ComponentModel;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : Component
    {
    }
}

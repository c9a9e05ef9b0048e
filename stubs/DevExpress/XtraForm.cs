// Stand-in for DevExpress XtraForm (not served): a plain WinForms form.
namespace DevExpress.XtraEditors
{
    public class XtraForm : System.Windows.Forms.Form
    {
    }
}

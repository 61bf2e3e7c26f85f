// Stands in for DevExpress.XtraEditors.XtraForm, the skinnable form: a plain WinForms Form, drawn in WinForms' own look.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }
}

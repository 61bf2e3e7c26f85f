// Stands in for IPETRONIK.Visual.Controls.IPEButton, IPETRONIK's skinned button: a plain WinForms Button.
using System.Windows.Forms;

namespace IPETRONIK.Visual.Controls
{
    public class IPEButton : Button
    {
    }
}

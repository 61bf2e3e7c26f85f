// Stands in for IPETRONIK.Visual.Controls.IPEForm, IPETRONIK's skinned form: a plain WinForms Form.
using DevExpress.Skins;
using DevExpress.XtraEditors;

namespace IPETRONIK.Visual.Controls
{
    public class IPEForm : XtraForm
    {
        /// <summary>
        /// Adapts the form to a skin; the stand-in draws in WinForms' own look, so no skin changes it.
        /// </summary>
        public void AdaptToSkin(Skin skin)
        {
        }
    }
}

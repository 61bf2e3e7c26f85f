// Stands in for IPETRONIK.Visual.Controls.IPEDefaultLookAndFeel, the component that holds the application's skin:
// it keeps the skin's name; the stand-in draws in WinForms' own look, so skin assemblies add nothing to it.
using System.ComponentModel;
using System.Reflection;
using DevExpress.LookAndFeel;

namespace IPETRONIK.Visual.Controls
{
    public class IPEDefaultLookAndFeel : Component
    {
        public IPEDefaultLookAndFeel(IContainer container)
        {
            container.Add(this);
        }

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        /// <summary>
        /// Makes the skins of an assembly known by name.
        /// </summary>
        public void AddSkinAssembly(Assembly assembly)
        {
        }
    }
}

// Stands in for DevExpress's skins (DevExpress.Skins.SkinManager, CommonSkins, Skin) and DevExpress.LookAndFeel.UserLookAndFeel.
// The stand-in draws every control in WinForms' own look: a skin only carries its name and changes nothing on screen.
namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public string SkinName { get; set; }
    }
}

namespace DevExpress.Skins
{
    using DevExpress.LookAndFeel;

    public class Skin
    {
        public Skin(string name)
        {
            this.Name = name;
        }

        public string Name { get; private set; }
    }

    public static class SkinManager
    {
        /// <summary>
        /// Lets forms draw with the skin; the stand-in's forms keep WinForms' look either way.
        /// </summary>
        public static void EnableFormSkins()
        {
        }
    }

    public static class CommonSkins
    {
        /// <summary>
        /// The skin that a look and feel names.
        /// </summary>
        public static Skin GetSkin(UserLookAndFeel lookAndFeel)
        {
            return new Skin(lookAndFeel.SkinName);
        }
    }
}

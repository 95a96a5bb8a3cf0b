// Stand-in for DevExpress.Utils (commercial, not served here): the appearance settings,
// text alignment and key shortcut that the editors' Properties hold.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    public class AppearanceObject
    {
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }

        public Keys Key { get; }
    }
}

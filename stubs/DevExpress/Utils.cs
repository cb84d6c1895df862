// A small stand-in for the DevExpress controls the program uses, built on Windows Forms controls.
// This file: DevExpress.Utils, the appearance and shortcut settings the designer code sets.
// They are plain values; only LabelControl reads HAlignment and Font.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        Default,
        True,
        False
    }

    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far
    }

    public enum WordWrap
    {
        Default,
        Wrap,
        NoWrap
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }

        public WordWrap WordWrap { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
    }

    public class AppearanceObject
    {
        private readonly TextOptions textOptions = new TextOptions();
        private readonly AppearanceOptions options = new AppearanceOptions();

        public Color BackColor { get; set; }

        public Font Font { get; set; }

        public TextOptions TextOptions
        {
            get { return textOptions; }
        }

        public AppearanceOptions Options
        {
            get { return options; }
        }
    }

    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; private set; }
    }
}

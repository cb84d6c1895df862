// A small stand-in for the DevExpress controls the program uses, built on Windows Forms controls.
// This file: LabelControl (Label), GroupControl (GroupBox), XtraMessageBox (MessageBox) and the
// DevExpress.XtraEditors setting enums.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode
    {
        Default,
        None,
        Horizontal,
        Vertical
    }

    public enum ImageLocation
    {
        Default,
        MiddleCenter
    }

    /// <summary>
    /// A Label sized to its text unless AutoSizeMode is None; Appearance.Font and
    /// Appearance.TextOptions.HAlignment are applied when it is shown.
    /// </summary>
    public class LabelControl : Label
    {
        private readonly AppearanceObject appearance = new AppearanceObject();
        private LabelAutoSizeMode autoSizeMode;

        public LabelControl()
        {
            AutoSize = true;
        }

        public AppearanceObject Appearance
        {
            get { return appearance; }
        }

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set
            {
                autoSizeMode = value;
                AutoSize = value != LabelAutoSizeMode.None;
            }
        }

        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            if (appearance.Font != null)
            {
                Font = appearance.Font;
            }
            switch (appearance.TextOptions.HAlignment)
            {
                case HorzAlignment.Center:
                    TextAlign = ContentAlignment.TopCenter;
                    break;
                case HorzAlignment.Far:
                    TextAlign = ContentAlignment.TopRight;
                    break;
            }
        }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}

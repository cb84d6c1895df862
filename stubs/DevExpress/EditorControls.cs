// A small stand-in for the DevExpress controls the program uses, built on Windows Forms controls.
// This file: DevExpress.XtraEditors.Controls (editor buttons, list items, event arguments and the
// setting enums) and DevExpress.XtraEditors.Mask (mask settings, kept as plain values).
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Combo,
        Glyph,
        Delete
    }

    public enum BorderStyles
    {
        Default,
        NoBorder
    }

    public enum BestFitMode
    {
        None,
        BestFitResizePopup
    }

    public enum SearchMode
    {
        None,
        AutoComplete
    }

    public enum TextEditStyles
    {
        Standard,
        DisableTextEditor
    }

    /// <summary>
    /// A button of a button editor. Only visible Glyph buttons are shown (beside the editor).
    /// </summary>
    public class EditorButton
    {
        public EditorButton()
            : this(ButtonPredefines.Combo)
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
            Caption = string.Empty;
            ToolTip = string.Empty;
            Enabled = true;
            Visible = true;
        }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            string toolTip, object tag, object superTip, bool enableImageTransparency)
            : this(kind)
        {
            Caption = caption ?? string.Empty;
            Enabled = enabled;
            Visible = visible;
            Image = image;
            ToolTip = toolTip ?? string.Empty;
            Tag = tag;
        }

        public ButtonPredefines Kind { get; set; }

        public string Caption { get; set; }

        public bool Enabled { get; set; }

        public bool Visible { get; set; }

        public Image Image { get; set; }

        public string ToolTip { get; set; }

        public object Tag { get; set; }
    }

    /// <summary>
    /// The editors' lists of buttons and items, with AddRange as the designer code calls it.
    /// </summary>
    public class ItemCollection<T> : ObservableCollection<T>
    {
        public void AddRange(T[] items)
        {
            foreach (T item in items)
            {
                Add(item);
            }
        }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; private set; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class OpenLinkEventArgs : EventArgs
    {
        public OpenLinkEventArgs(object editValue)
        {
            EditValue = editValue;
        }

        public object EditValue { get; set; }
    }

    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description;
            Value = value;
            ImageIndex = imageIndex;
        }

        public string Description { get; set; }

        public object Value { get; set; }

        public int ImageIndex { get; set; }

        public override string ToString()
        {
            return Description;
        }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; set; }

        public string Description { get; set; }
    }

}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType
    {
        None,
        RegEx
    }

    /// <summary>
    /// Mask settings, kept but not applied: the program validates the values itself.
    /// </summary>
    public class MaskProperties
    {
        public string EditMask { get; set; }

        public MaskType MaskType { get; set; }
    }
}

// A small stand-in for the DevExpress controls the program uses, built on Windows Forms controls.
// This file: the editors' base (EditValue, bindings, buttons) and the single-value editors
// TextEdit (TextBox), CheckEdit (CheckBox), DateEdit (DateTimePicker), SpinEdit (NumericUpDown)
// and HyperLinkEdit (LinkLabel).
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// An editor: a control holding one Windows Forms control (and, for button editors, a button
    /// for each visible Glyph button), with a bindable EditValue. A change of EditValue, by the
    /// user or by code, is written at once to the object bound to it with
    /// DataBindings.Add("EditValue", ...), then EditValueChanged is raised.
    /// </summary>
    public class BaseEdit : Control
    {
        private readonly RepositoryItem properties;
        private Control inner;
        private object editValue;
        private bool showing;
        private ToolTip toolTip;

        protected BaseEdit(RepositoryItem properties, object editValue)
        {
            this.properties = properties;
            this.editValue = editValue;
            properties.Changed += delegate { ShowProperties(); };
            RepositoryItemButtonEdit buttonProperties = properties as RepositoryItemButtonEdit;
            if (buttonProperties != null)
            {
                buttonProperties.Buttons.CollectionChanged += delegate { ShowButtons(); };
            }
            Size = new Size(100, 20);
        }

        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return editValue; }
            set { ChangeEditValue(value, true); }
        }

        public RepositoryItem Properties
        {
            get { return properties; }
        }

        public override string Text
        {
            get { return inner == null ? base.Text : inner.Text; }
            set
            {
                if (inner == null)
                {
                    base.Text = value;
                }
                else
                {
                    inner.Text = value;
                }
            }
        }

        /// <summary>
        /// True while the inner control is being updated from EditValue or Properties, so that
        /// its change events are not taken for the user's.
        /// </summary>
        protected bool Showing
        {
            get { return showing; }
        }

        protected void SetInnerControl(Control control)
        {
            inner = control;
            inner.Dock = DockStyle.Fill;
            // Ctrl+Delete in a button editor is the user's shortcut to clear the value to null,
            // unless its Properties bar null input.
            inner.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                RepositoryItemLookUpEdit lookUpProperties = properties as RepositoryItemLookUpEdit;
                if (e.KeyData == (Keys.Control | Keys.Delete) && properties is RepositoryItemButtonEdit
                    && (lookUpProperties == null || lookUpProperties.AllowNullInput != DevExpress.Utils.DefaultBoolean.False))
                {
                    EditValue = null;
                }
            };
            Controls.Add(inner);
            ShowProperties();
        }

        /// <summary>
        /// Sets EditValue; show is false when the value comes from the inner control.
        /// </summary>
        protected void ChangeEditValue(object value, bool show)
        {
            if (Equals(editValue, value))
            {
                return;
            }
            editValue = value;
            if (show)
            {
                showing = true;
                try
                {
                    ShowEditValue();
                }
                finally
                {
                    showing = false;
                }
            }
            WriteBindings();
            OnEditValueChanged(EventArgs.Empty);
        }

        protected virtual void OnEditValueChanged(EventArgs e)
        {
            if (EditValueChanged != null)
            {
                EditValueChanged(this, e);
            }
        }

        /// <summary>
        /// Shows the Properties' settings in the inner control.
        /// </summary>
        protected virtual void ApplyProperties()
        {
        }

        /// <summary>
        /// Shows EditValue in the inner control.
        /// </summary>
        protected virtual void ShowEditValue()
        {
        }

        /// <summary>
        /// Equality of two values as the list editors match them: Equals, or the same number when
        /// both are numbers of different types (an int property against a long column).
        /// </summary>
        internal static bool ValuesEqual(object a, object b)
        {
            if (Equals(a, b))
            {
                return true;
            }
            if (IsNumber(a) && IsNumber(b))
            {
                return Convert.ToDecimal(a) == Convert.ToDecimal(b);
            }
            return false;
        }

        private static bool IsNumber(object value)
        {
            if (value == null || value is Enum)
            {
                return false;
            }
            switch (Type.GetTypeCode(value.GetType()))
            {
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Decimal:
                    return true;
                default:
                    return false;
            }
        }

        private void ShowProperties()
        {
            if (inner == null)
            {
                return;
            }
            showing = true;
            try
            {
                ApplyProperties();
                ShowEditValue();
            }
            finally
            {
                showing = false;
            }
        }

        private void WriteBindings()
        {
            foreach (Binding binding in DataBindings)
            {
                if (binding.PropertyName != "EditValue" || !binding.IsBinding)
                {
                    continue;
                }
                try
                {
                    binding.WriteValue();
                }
                catch (Exception)
                {
                    // A value the bound property can't hold (e.g. null for an int) isn't written.
                }
            }
        }

        private void ShowButtons()
        {
            for (int i = Controls.Count - 1; i >= 0; i--)
            {
                if (Controls[i] is Button)
                {
                    Controls[i].Dispose();
                }
            }
            RepositoryItemButtonEdit buttonProperties = (RepositoryItemButtonEdit)properties;
            foreach (EditorButton editorButton in buttonProperties.Buttons)
            {
                if (!editorButton.Visible || editorButton.Kind != ButtonPredefines.Glyph)
                {
                    continue;
                }
                EditorButton pressed = editorButton;
                Button button = new Button();
                button.Dock = DockStyle.Right;
                button.Width = 24;
                button.Text = editorButton.Caption.Length > 0 ? editorButton.Caption : "...";
                button.Image = editorButton.Image;
                button.Enabled = editorButton.Enabled;
                button.Click += delegate { buttonProperties.RaiseButtonClick(this, pressed); };
                Controls.Add(button);
                if (editorButton.ToolTip.Length > 0)
                {
                    if (toolTip == null)
                    {
                        toolTip = new ToolTip();
                    }
                    toolTip.SetToolTip(button, editorButton.ToolTip);
                }
            }
            if (inner != null)
            {
                // Docking goes from the back: the filling control must be in front.
                inner.BringToFront();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && toolTip != null)
            {
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// A text editor on a TextBox; EditValue is the text.
    /// </summary>
    public class TextEdit : BaseEdit
    {
        private readonly TextBox textBox = new TextBox();

        public TextEdit()
            : base(new RepositoryItemTextEdit(), null)
        {
            textBox.TextChanged += delegate
            {
                if (!Showing)
                {
                    ChangeEditValue(textBox.Text, false);
                }
            };
            SetInnerControl(textBox);
        }

        public new RepositoryItemTextEdit Properties
        {
            get { return (RepositoryItemTextEdit)base.Properties; }
        }

        protected override void ApplyProperties()
        {
            textBox.ReadOnly = Properties.ReadOnly;
            textBox.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
        }

        protected override void ShowEditValue()
        {
            textBox.Text = Convert.ToString(EditValue);
        }
    }

    /// <summary>
    /// A check box; EditValue is a bool, Properties.Caption its text.
    /// </summary>
    public class CheckEdit : BaseEdit
    {
        private readonly CheckBox checkBox = new CheckBox();

        public CheckEdit()
            : base(new RepositoryItemCheckEdit(), false)
        {
            checkBox.CheckedChanged += delegate
            {
                if (!Showing)
                {
                    ChangeEditValue(checkBox.Checked, false);
                }
            };
            SetInnerControl(checkBox);
        }

        public new RepositoryItemCheckEdit Properties
        {
            get { return (RepositoryItemCheckEdit)base.Properties; }
        }

        public bool Checked
        {
            get { return EditValue is bool && (bool)EditValue; }
            set { EditValue = value; }
        }

        protected override void ApplyProperties()
        {
            checkBox.Text = Properties.Caption;
            checkBox.Enabled = !Properties.ReadOnly;
        }

        protected override void ShowEditValue()
        {
            checkBox.Checked = Checked;
        }
    }

    /// <summary>
    /// A date editor on a DateTimePicker; EditValue is a DateTime (or null).
    /// </summary>
    public class DateEdit : BaseEdit
    {
        private readonly DateTimePicker picker = new DateTimePicker();

        public DateEdit()
            : base(new RepositoryItemDateEdit(), null)
        {
            picker.Format = DateTimePickerFormat.Short;
            picker.ValueChanged += delegate
            {
                if (!Showing)
                {
                    ChangeEditValue(picker.Value, false);
                }
            };
            SetInnerControl(picker);
        }

        public new RepositoryItemDateEdit Properties
        {
            get { return (RepositoryItemDateEdit)base.Properties; }
        }

        /// <summary>
        /// EditValue as a DateTime; DateTime.MinValue when it holds none.
        /// </summary>
        public DateTime DateTime
        {
            get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; }
            set { EditValue = value; }
        }

        protected override void ApplyProperties()
        {
            picker.Enabled = !Properties.ReadOnly;
        }

        protected override void ShowEditValue()
        {
            if (EditValue is DateTime)
            {
                // The picker can't show dates outside its range (e.g. DateTime.MinValue).
                DateTime value = (DateTime)EditValue;
                if (value < DateTimePicker.MinimumDateTime)
                {
                    value = DateTimePicker.MinimumDateTime;
                }
                if (value > DateTimePicker.MaximumDateTime)
                {
                    value = DateTimePicker.MaximumDateTime;
                }
                picker.Value = value;
            }
        }
    }

    /// <summary>
    /// A number editor on a NumericUpDown; EditValue is a decimal.
    /// </summary>
    public class SpinEdit : BaseEdit
    {
        private readonly NumericUpDown upDown = new NumericUpDown();

        public SpinEdit()
            : base(new RepositoryItemSpinEdit(), 0m)
        {
            upDown.ValueChanged += delegate
            {
                if (!Showing)
                {
                    ChangeEditValue(upDown.Value, false);
                }
            };
            SetInnerControl(upDown);
        }

        public new RepositoryItemSpinEdit Properties
        {
            get { return (RepositoryItemSpinEdit)base.Properties; }
        }

        public decimal Value
        {
            get { return EditValue == null || EditValue is DBNull ? 0m : Convert.ToDecimal(EditValue); }
            set { EditValue = value; }
        }

        protected override void ApplyProperties()
        {
            bool limited = Properties.MinValue != 0m || Properties.MaxValue != 0m;
            upDown.Minimum = limited ? Properties.MinValue : decimal.MinValue;
            upDown.Maximum = limited ? Math.Max(Properties.MinValue, Properties.MaxValue) : decimal.MaxValue;
            upDown.ReadOnly = Properties.ReadOnly;
        }

        protected override void ShowEditValue()
        {
            upDown.Value = Math.Min(Math.Max(Value, upDown.Minimum), upDown.Maximum);
        }
    }

    /// <summary>
    /// A link on a LinkLabel showing EditValue; clicking it raises OpenLink.
    /// </summary>
    public class HyperLinkEdit : BaseEdit
    {
        private readonly LinkLabel link = new LinkLabel();

        public HyperLinkEdit()
            : base(new RepositoryItemHyperLinkEdit(), null)
        {
            link.LinkClicked += delegate
            {
                if (OpenLink != null)
                {
                    OpenLink(this, new OpenLinkEventArgs(EditValue));
                }
            };
            SetInnerControl(link);
        }

        public event OpenLinkEventHandler OpenLink;

        public new RepositoryItemHyperLinkEdit Properties
        {
            get { return (RepositoryItemHyperLinkEdit)base.Properties; }
        }

        protected override void ShowEditValue()
        {
            link.Text = Convert.ToString(EditValue);
        }
    }
}

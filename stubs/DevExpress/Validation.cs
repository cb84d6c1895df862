// A small stand-in for the DevExpress controls the program uses, built on Windows Forms controls.
// This file: DXValidationProvider on an ErrorProvider, and the rules it runs.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public abstract class ValidationRuleBase
    {
        public string ErrorText { get; set; }

        /// <summary>
        /// True when value, the control's EditValue (its Text if it is no editor), is valid.
        /// </summary>
        public virtual bool Validate(Control control, object value)
        {
            return true;
        }
    }

    public abstract class ValidationRule : ValidationRuleBase
    {
    }

    /// <summary>
    /// Runs the rule set for each control on Validate and shows the ErrorText of each failing
    /// one beside its control.
    /// </summary>
    public class DXValidationProvider : Component, ISupportInitialize
    {
        private readonly Dictionary<Control, ValidationRuleBase> rules = new Dictionary<Control, ValidationRuleBase>();
        private readonly ErrorProvider errorProvider = new ErrorProvider();

        public DXValidationProvider(IContainer container)
        {
            container.Add(this);
            errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
        }

        public void SetValidationRule(Control control, ValidationRuleBase rule)
        {
            rules[control] = rule;
        }

        /// <summary>
        /// Runs every rule; true when all pass.
        /// </summary>
        public bool Validate()
        {
            bool valid = true;
            foreach (KeyValuePair<Control, ValidationRuleBase> pair in rules)
            {
                BaseEdit edit = pair.Key as BaseEdit;
                object value = edit != null ? edit.EditValue : pair.Key.Text;
                if (pair.Value.Validate(pair.Key, value))
                {
                    errorProvider.SetError(pair.Key, string.Empty);
                }
                else
                {
                    errorProvider.SetError(pair.Key, pair.Value.ErrorText ?? string.Empty);
                    valid = false;
                }
            }
            return valid;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                errorProvider.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

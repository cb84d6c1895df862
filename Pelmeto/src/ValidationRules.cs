using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Pelmeto
{
    /// <summary>
    /// Fails when the editor's value is empty or 0.
    /// </summary>
    public sealed class VrNieZeroEditValue : ValidationRule
    {
        public VrNieZeroEditValue(string errorText)
        {
            ErrorText = errorText;
        }

        public override bool Validate(Control control, object value)
        {
            return value != null && !(value is System.DBNull) && !value.Equals(0);
        }
    }

    /// <summary>
    /// Fails when no row of the lookup is selected.
    /// </summary>
    public sealed class VrNieUjemnyIndeks : ValidationRule
    {
        public VrNieUjemnyIndeks(string errorText)
        {
            ErrorText = errorText;
        }

        public override bool Validate(Control control, object value)
        {
            return ((LookUpEdit)control).ItemIndex >= 0;
        }
    }
}

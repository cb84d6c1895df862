using DevExpress.XtraEditors;

namespace Pelmeto.Utils
{
    /// <summary>
    /// The program's radio group.
    /// </summary>
    public class CustomRadioGroup : RadioGroup
    {
    }
}

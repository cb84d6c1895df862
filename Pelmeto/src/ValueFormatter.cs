/// <summary>
/// Sealed internal subclass of Pelmeto.Utils.PropertyNames that adds only an empty constructor.
/// </summary>
internal sealed class ValueFormatter : Pelmeto.Utils.PropertyNames
{
    public ValueFormatter()
    {
    }
}

/// <summary>
/// Sealed internal subclass of Pelmeto.Utils.LogiU that adds only an empty constructor.
/// </summary>
internal sealed class LogicHelper : Pelmeto.Utils.LogiU
{
    public LogicHelper()
    {
    }
}

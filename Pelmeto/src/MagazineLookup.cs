/// <summary>
/// Sealed internal subclass of Pelmeto.Utils.DocumentUtils that adds only an empty constructor.
/// </summary>
internal sealed class MagazineLookup : Pelmeto.Utils.DocumentUtils
{
    public MagazineLookup()
    {
    }
}

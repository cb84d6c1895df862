/// <summary>
/// Display names of the program's modules.
/// </summary>
public static class Ln
{
    /// <summary>
    /// Gives a fixed title for four module codes; any other code goes through default and is shown
    /// as its enum member name, so every code yields some text.
    /// </summary>
    public static string NazwaModulu(ModuleCode kod)
    {
        switch (kod)
        {
            case ModuleCode.Zest_Kontrahenci:
                return "Kontrahenci";
            case ModuleCode.Zest_Dokumenty:
                return "Dokumenty";
            case ModuleCode.Zest_Pliki:
                return "Zaimportowane wiersze";
            case ModuleCode.Zzzqa_Fak_SzablImp:
                return "Szablony importu";
            default:
                return kod.ToString();
        }
    }
}

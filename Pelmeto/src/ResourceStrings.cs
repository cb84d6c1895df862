/// <summary>
/// Stand-in for the program's hidden strings. The program keeps many of its texts, SQL among
/// them, behind numbers; this stand-in resolves none of them and returns the number itself as
/// text, so code that runs through a hidden string goes on with that text in its place.
/// </summary>
internal static class ResourceStrings
{
    public static string ResolveString(int number)
    {
        return number.ToString();
    }
}

using System.Drawing;

/// <summary>
/// Icons of the edit windows, blank placeholders.
/// </summary>
public static class FormIcons
{
    public static Icon GetPlusIcon()
    {
        return Pusta();
    }

    public static Icon GetEditIcon()
    {
        return Pusta();
    }

    public static Icon GetCopyIcon()
    {
        return Pusta();
    }

    private static Icon Pusta()
    {
        return Icon.FromHandle(new Bitmap(16, 16).GetHicon());
    }
}

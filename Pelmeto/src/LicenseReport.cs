/// <summary>
/// The program's current user.
/// </summary>
public static class LicenseReport
{
    /// <summary>
    /// Id of the current user, from the options file; set at start.
    /// </summary>
    public static int defaultValue;
}

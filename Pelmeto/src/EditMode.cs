/// <summary>
/// How an edit window opens its record.
/// </summary>
public enum EditMode
{
    Insert,
    Update,
    Copy
}

using System.Data;

/// <summary>
/// One field of an import template: where its value is read and how it is built.
/// </summary>
public sealed class ColumnMapping
{
    /// <summary>
    /// The field, an eImpFaktura value.
    /// </summary>
    public int IdPola;
    /// <summary>
    /// The first sheet column read, from 1; 0 for none.
    /// </summary>
    public int Col1;
    /// <summary>
    /// The second sheet column read, from 1; 0 for none.
    /// </summary>
    public int Col2;
    /// <summary>
    /// Texts put before the first column's value, between the two values and after them.
    /// </summary>
    public string Text1;
    public string Text2;
    public string Text3;
    /// <summary>
    /// The template item's row setting.
    /// </summary>
    public int Row1;
    /// <summary>
    /// The column of the imported rows' table that takes the value.
    /// </summary>
    public DataColumn Column;
}

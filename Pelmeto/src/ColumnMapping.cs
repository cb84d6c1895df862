using System.Data;

/// <summary>
/// One field of an import template: where its value is read and how it is built.
/// </summary>
public sealed class ColumnMapping
{
    /// <summary>
    /// The field, an eImpFaktura value.
    /// </summary>
    public int lu;
    /// <summary>
    /// The first sheet column read, from 1; 0 for none.
    /// </summary>
    public int ls;
    /// <summary>
    /// The second sheet column read, from 1; 0 for none.
    /// </summary>
    public int lt;
    /// <summary>
    /// Texts put before the first column's value, between the two values and after them.
    /// </summary>
    public string lx;
    public string ly;
    public string lz;
    /// <summary>
    /// The template item's row setting.
    /// </summary>
    public int lv;
    /// <summary>
    /// The column of the imported rows' table that takes the value.
    /// </summary>
    public DataColumn ma;
}

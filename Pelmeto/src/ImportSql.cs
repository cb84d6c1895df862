using System;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Pelmeto;
using Pelmeto.Utils;
using SheetItemKey = LabelResources.SheetItemKey;

/// <summary>
/// SQL and lists of the import templates.
/// </summary>
public static class ImportSql
{
    /// <summary>
    /// The SQL of a template's items.
    /// </summary>
    public static string ItemsSql(int idSzablonu)
    {
        return "select * from " + ModuleCode.Zzzqa_Fak_SzablImpItem
            + " where " + SheetItemKey.SiiIdSzablonu + " = " + PropertyNames.iInt(idSzablonu)
            + " order by " + SheetItemKey.SiiIdPola;
    }

    /// <summary>
    /// Lists the document types in the lookup and selects the given one.
    /// </summary>
    public static void FillDocumentTypes(LookUpEdit lookUp, int typDok)
    {
        DataTable table = new DataTable();
        table.Columns.Add("Typ", typeof(int));
        table.Columns.Add("Nazwa", typeof(string));
        foreach (DocumentUtils.DocumentType typ in Enum.GetValues(typeof(DocumentUtils.DocumentType)))
        {
            table.Rows.Add((int)typ, DocumentUtils.Get(typ));
        }
        DevU.TableToLookUp(table, lookUp, string.Empty, typDok);
    }

    /// <summary>
    /// Puts the template's items in the grid, with a new item (id 0) for each invoice field the
    /// template has none for, so a new template lists every field.
    /// </summary>
    public static void LoadTemplateItems(GridControl grid, int idSzablonu)
    {
        DataTable table = MsSqlU.ExeComToDataTable(ItemsSql(idSzablonu));
        foreach (DataColumn column in table.Columns)
        {
            column.DefaultValue = column.DataType == typeof(string) ? (object)string.Empty : 0;
        }
        foreach (eImpFaktura pole in Enum.GetValues(typeof(eImpFaktura)))
        {
            if (pole != eImpFaktura.NieWybrano && table.Select(SheetItemKey.SiiIdPola + " = " + (int)pole).Length == 0)
            {
                DataRow row = table.NewRow();
                row[SheetItemKey.SiiIdSzablonu.ToString()] = idSzablonu;
                row[SheetItemKey.SiiIdPola.ToString()] = (int)pole;
                table.Rows.Add(row);
            }
        }
        grid.DataSource = table;
    }
}

// A small replacement for AsDataSet() from the ExcelDataReader.DataSet package, which can't be had
// here. It reads a workbook through the IExcelDataReader of the ExcelDataReader package: each sheet
// becomes a DataTable named after the sheet, with one column per cell column (the widest row
// decides) and every row kept. There is no header row: row 0, column 0 is the sheet's top left cell.
using System;
using System.Data;

namespace ExcelDataReader
{
    public static class ExcelDataReaderExtensions
    {
        public static DataSet AsDataSet(this IExcelDataReader reader)
        {
            var dataSet = new DataSet();
            reader.Reset();
            for (var sheet = 0; sheet < reader.ResultsCount; sheet++)
            {
                if (sheet > 0)
                {
                    reader.NextResult();
                }

                dataSet.Tables.Add(ReadSheet(reader));
            }

            return dataSet;
        }

        private static DataTable ReadSheet(IExcelDataReader reader)
        {
            var table = new DataTable(reader.Name);
            while (reader.Read())
            {
                while (table.Columns.Count < reader.FieldCount)
                {
                    table.Columns.Add("Column" + table.Columns.Count, typeof(object));
                }

                var row = table.NewRow();
                for (var column = 0; column < reader.FieldCount; column++)
                {
                    row[column] = reader.GetValue(column) ?? DBNull.Value;
                }

                table.Rows.Add(row);
            }

            return table;
        }
    }
}

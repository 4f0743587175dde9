// Stand-in for AsDataSet() from the package ExcelDataReader.DataSet, which no registry here serves:
// one DataTable per sheet, every row read (the first too), each cell's value as the reader gives it.
using System.Data;

namespace ExcelDataReader
{
    static class ExcelDataReaderDataSet
    {
        public static DataSet AsDataSet(this IExcelDataReader reader)
        {
            var dataSet = new DataSet();
            do
            {
                var table = dataSet.Tables.Add(reader.Name);
                for (int i = 0; i < reader.FieldCount; i++)
                    table.Columns.Add(null, typeof(object));
                while (reader.Read())
                {
                    var row = table.NewRow();
                    for (int i = 0; i < reader.FieldCount; i++)
                        row[i] = reader.GetValue(i);
                    table.Rows.Add(row);
                }
            } while (reader.NextResult());
            return dataSet;
        }
    }
}

// Stand-in for the Microsoft.ACE.OLEDB.12.0 provider behind System.Data.OleDb, which is a Windows
// component (Mono's own OleDb throws NotImplementedException). Compiled into the program off
// Windows. Only the members that Form1_Load calls are here: Fill reads the sheet named in
// "Select * From [Name$]" from the workbook in the connection string's Data Source through
// ExcelDataReader, the first row giving the column names.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ExcelDataReader;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        public OleDbConnection(string connectionString)
        {
            DataSource = connectionString.Split(';')
                .Select(part => part.Split(new[] { '=' }, 2))
                .Where(pair => pair.Length == 2 && pair[0].Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                .Select(pair => pair[1].Trim())
                .FirstOrDefault();
        }

        internal string DataSource { get; }

        public void Close()
        {
        }
    }

    public class OleDbDataAdapter
    {
        private readonly string selectCommandText;
        private readonly OleDbConnection connection;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection connection)
        {
            this.selectCommandText = selectCommandText;
            this.connection = connection;
        }

        /// <summary>Adds the sheet's columns and rows to the table; returns the number of rows.</summary>
        public int Fill(DataTable dataTable)
        {
            Match sheet = Regex.Match(selectCommandText, @"^\s*Select\s+\*\s+From\s+\[(.+)\$\]\s*$", RegexOptions.IgnoreCase);
            if (!sheet.Success)
            {
                throw new NotSupportedException("Only Select * From [Sheet$] is supported: " + selectCommandText);
            }

            List<object[]> rows = new List<object[]>();
            using (FileStream stream = File.Open(connection.DataSource, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                while (reader.Name != sheet.Groups[1].Value)
                {
                    if (!reader.NextResult())
                    {
                        throw new InvalidOperationException("The workbook " + connection.DataSource + " has no sheet '" + sheet.Groups[1].Value + "$'.");
                    }
                }
                while (reader.Read())
                {
                    object[] row = new object[reader.FieldCount];
                    for (int c = 0; c < row.Length; c++)
                    {
                        row[c] = reader.GetValue(c);
                    }
                    rows.Add(row);
                }
            }
            if (rows.Count == 0)
            {
                return 0;
            }

            // Each column takes the type its values share, as the provider guesses it; mixed
            // columns are read as text.
            int columns = rows[0].Length;
            for (int c = 0; c < columns; c++)
            {
                List<Type> types = rows.Skip(1).Select(r => r[c]).Where(v => v != null).Select(v => v.GetType()).Distinct().ToList();
                Type type = types.Count == 1 ? types[0] : typeof(string);
                dataTable.Columns.Add(Convert.ToString(rows[0][c]), type);
            }
            foreach (object[] row in rows.Skip(1))
            {
                DataRow dataRow = dataTable.NewRow();
                for (int c = 0; c < columns; c++)
                {
                    dataRow[c] = row[c] == null ? DBNull.Value : dataTable.Columns[c].DataType == typeof(string) ? (object)Convert.ToString(row[c]) : row[c];
                }
                dataTable.Rows.Add(dataRow);
            }
            return rows.Count - 1;
        }
    }
}

// Stand-in for Microsoft.Office.Interop.Excel: Excel is an outside program that does not run
// here. Only the members that the project calls. A workbook is kept as a plain tab-separated text
// file, so Open, reading a cell, writing a cell and Save do real work on that file.
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public bool Visible { get; set; }
        public Workbooks Workbooks { get; } = new Workbooks();
        public void Quit() { }
    }

    public class Workbooks
    {
        /// <summary>
        /// All arguments but Filename are ignored, and a missing file opens as an empty workbook;
        /// Excel honours ReadOnly, Password and the rest, and fails on a missing file.
        /// </summary>
        public _Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null,
            object Origin = null, object Delimiter = null, object Editable = null, object Notify = null,
            object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            return new _Workbook(Filename);
        }
    }

    public class _Workbook
    {
        private readonly string path;
        private readonly _Worksheet sheet = new _Worksheet();

        public _Workbook(string path)
        {
            this.path = path;
            if (File.Exists(path))
            {
                string[] lines = File.ReadAllLines(path);
                for (int r = 0; r < lines.Length; r++)
                {
                    string[] cells = lines[r].Split('\t');
                    for (int c = 0; c < cells.Length; c++)
                        if (cells[c].Length > 0) sheet.Cells[r + 1, c + 1] = cells[c];
                }
            }
        }

        public Sheets Sheets => new Sheets(sheet);

        public void Save()
        {
            var lines = new List<string>();
            for (int r = 1; r <= sheet.Cells.LastRow; r++)
            {
                var row = new List<string>();
                for (int c = 1; c <= sheet.Cells.LastColumn; c++)
                    row.Add(Convert.ToString(sheet.Cells.Get(r, c)));
                lines.Add(string.Join("\t", row));
            }
            File.WriteAllLines(path, lines);
        }

        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null) { }
    }

    public class Sheets
    {
        private readonly _Worksheet sheet;
        public Sheets(_Worksheet sheet) { this.sheet = sheet; }
        public object this[object index] => sheet;
    }

    public class _Worksheet
    {
        public Range Cells { get; } = new Range();
        public Rows Rows { get; } = new Rows();
    }

    public class Rows
    {
        // Excel's sheet height (.xls).
        public int Count => 65536;
    }

    public class Cell
    {
        public object Value { get; set; }
    }

    public class Range
    {
        private readonly Dictionary<(int, int), object> values = new Dictionary<(int, int), object>();
        public int LastRow { get; private set; }
        public int LastColumn { get; private set; }

        public object Get(int row, int column) => values.TryGetValue((row, column), out object v) ? v : null;

        public dynamic this[int row, int column]
        {
            // Gives a new Cell holding a copy of the value, so setting its Value leaves the sheet
            // as it was, unlike an Excel Range.
            get => new Cell { Value = Get(row, column) };
            set
            {
                values[(row, column)] = value is Cell cell ? cell.Value : value;
                LastRow = Math.Max(LastRow, row);
                LastColumn = Math.Max(LastColumn, column);
            }
        }
    }
}

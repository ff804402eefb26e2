/*
 * Writes a DataTable to an .xlsx file through the Open XML SDK. The first row holds the chosen
 * column names and each following row holds one table row. Every value is stored as an inline
 * string. Two static helpers build such a DataTable from objects by reflection, either with
 * property names or with display names as headers. A static synchronized collection records which
 * file names are being written while an export runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using WelleNex.Annotations;
using DataTable = System.Data.DataTable;

namespace WelleNex.Common
{
    public class Export
    {
        #region Constructors

        public Export(DataTable dataTable)
        {
            ExportDataTable = dataTable;
        }

        #endregion

        #region Properties

        DataTable ExportDataTable { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Holds the file names of exports in progress. The collection is synchronized, so several
        /// threads can add, remove and check names at the same time.
        /// </summary>
        private static readonly SynchronizedCollection<string> openPathList = new SynchronizedCollection<string>(); 

        public static bool IsPathAlreadyOpen(string path)
        {
            return openPathList.Contains(path);
        }

        /// <summary>
        /// Exportieren der Datatable
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="selectedColumns"></param>
        /// <returns></returns>
        public bool ExportInExcel(string fileName, ExportColumn[] selectedColumns)
        {
            try
            {
                // The name is added before any file work, and the finally block removes it again,
                // whether the export succeeds or throws.
                openPathList.Add(fileName);
                if (System.IO.File.Exists(fileName))
                {
                    System.IO.File.Delete(fileName);
                }
                using (SpreadsheetDocument document = SpreadsheetDocument.Create(fileName,
                    SpreadsheetDocumentType.Workbook))
                {
                    var workbookPart = document.AddWorkbookPart();
                    workbookPart.Workbook = new Workbook();

                    WorksheetPart worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
                    worksheetPart.Worksheet = new Worksheet(new SheetData());

                    // The workbook gets exactly one sheet, named "mySheet", which points to the
                    // single worksheet part created above.
                    Sheets sheets = document.WorkbookPart.Workbook.AppendChild(new Sheets());
                    Sheet sheet = new Sheet()
                    {
                        Id = document.WorkbookPart.GetIdOfPart(worksheetPart),
                        SheetId = 1,
                        Name = "mySheet"
                    };
                    sheets.Append(sheet);

                    var sheetdata = worksheetPart.Worksheet.GetFirstChild<SheetData>();

                    // Row 0 is the header, so the loop runs Rows.Count + 1 times. Spreadsheet rows
                    // are 1-based, so data row i goes to sheet row i + 1.
                    for (uint iRow = 0; iRow <= ExportDataTable.Rows.Count ; iRow++)
                    {
                        var row = new Row { RowIndex = iRow + 1 };

                        for (uint iCell = 0; iCell < selectedColumns.Count(); iCell++)
                        {
                            Text text;
                            if (iRow == 0)
                                text = new Text(selectedColumns[iCell].Name);
                            else
                            {
                                // The cell value is looked up by column name. A selected name that
                                // is missing from the table throws, and the catch then makes the
                                // method return false.
                                var temp = ExportDataTable.Rows[(int)iRow - 1][selectedColumns[iCell].Name];
                                // Control characters U+0000 to U+001F, including tab and line
                                // breaks, are stripped out. DBNull becomes an empty string.
                                var ok = temp.GetType() != typeof (DBNull)
                                    ? Regex.Replace(temp.ToString(), "[\u0000-\u001F]", string.Empty)
                                    : "";
                                text = new Text(ok);
                            }

                            var inline = new InlineString(text);

                            // For example, iCell 0 and iRow 0 give "A1", and iCell 27 and iRow 4
                            // give "AB5".
                            Cell cell = new Cell(inline)
                            {
                                CellReference = ColumnNameFromIndex(iCell + 1) + (iRow + 1),
                                DataType = CellValues.InlineString
                            };
                            row.Append(cell);
                        }
                        
                        sheetdata.Append(row);
                        
                    }

                    
                }

                // True is returned only after the using block has disposed the document, which
                // writes the file.
                return true;
            }
            catch (Exception e)
            {
                Logger.Error(e.ToString());
                return false;
            }
            finally
            {
                openPathList.Remove(fileName);
            }
            
        }

        /// <summary>
        /// Tabelle mit einer Spalte je Datenbankspalte der Elemente (Spaltenname = Eigenschaft)
        /// </summary>
        public static DataTable ConvertToDataTable<T>(IEnumerable<T> items)
        {
            // Only readable, non-indexed properties whose type the database layer supports become
            // columns. Their order sets both the column order and the value order in each row.
            var properties = typeof(T).GetProperties()
                .Where(property => property.CanRead && property.GetIndexParameters().Length == 0
                                   && DbModel.DAL.DalBase.IsDataBaseSupportedType(property.PropertyType))
                .ToArray();
            var dataTable = new DataTable(typeof(T).Name);
            foreach (var property in properties)
            {
                dataTable.Columns.Add(property.Name, ColumnType(property.PropertyType));
            }
            foreach (var item in items)
            {
                // Values are produced in the same property order as the columns, with nulls turned
                // into DBNull by CellValue.
                dataTable.Rows.Add(properties.Select(property => CellValue(property.GetValue(item))).ToArray());
            }
            return dataTable;
        }

        /// <summary>
        /// Tabelle mit den Spalten, die die Elemente selbst benennen (IPropertyNames), unter ihren lesbaren Namen
        /// </summary>
        public static DataTable ConvertDataToDataTableWithUserReadableHeaders<T>(IEnumerable<T> items) where T : DbModel.TableDescription.IPropertyNames, new()
        {
            // A throwaway instance supplies the map from property name to display name, which is
            // why T needs a parameterless constructor.
            var displayNames = new T().GetPropertyDisplayNames();
            // Names in the map that have no matching public property are dropped without error.
            var properties = displayNames.Keys.Select(name => typeof(T).GetProperty(name)).Where(property => property != null).ToArray();
            var dataTable = new DataTable(typeof(T).Name);
            foreach (var property in properties)
            {
                // Columns are named by display name, so two properties with the same display name
                // would make Columns.Add throw.
                dataTable.Columns.Add(displayNames[property.Name], ColumnType(property.PropertyType));
            }
            foreach (var item in items)
            {
                dataTable.Rows.Add(properties.Select(property => CellValue(property.GetValue(item))).ToArray());
            }
            return dataTable;
        }

        /// <summary>
        /// NumberString and TimeSpan columns become strings, which matches CellValue. A Nullable
        /// type such as int? becomes its underlying type int.
        /// </summary>
        private static Type ColumnType(Type propertyType)
        {
            if (propertyType == typeof(DbModel.TableDescription.NumberString) || propertyType == typeof(TimeSpan))
            {
                return typeof(string);
            }
            return Nullable.GetUnderlyingType(propertyType) ?? propertyType;
        }

        private static object CellValue(object value)
        {
            if (value == null)
            {
                return DBNull.Value;
            }
            return value is DbModel.TableDescription.NumberString || value is TimeSpan ? value.ToString() : value;
        }

        /// <summary>
        /// Converts a 1-based index to letters as a base-26 number with no zero digit. For 28:
        /// modulo 1 gives "B" and the index becomes 1, then modulo 0 gives "AB". For 26: modulo 25
        /// gives "Z" and the index becomes 0.
        /// </summary>
        private static string ColumnNameFromIndex(uint columnIndex)
        {
            string columnName = "";
            while (columnIndex > 0)
            {
                uint modulo = (columnIndex - 1) % 26;
                columnName = Convert.ToChar((uint)'A' + modulo) + columnName;
                columnIndex = ((columnIndex - modulo) / 26);
            }
            return columnName;
        }

        #endregion

        #region Nested classes

        /// <summary>
        /// Name must match a column of the exported DataTable. It is the only property of this
        /// class that ExportInExcel reads.
        /// </summary>
        public class ExportColumn
        {
            public string Name { get; set; }

            public string Example { [UsedImplicitly] private get; set; }

            public bool Selected { get; set; }
        }

        #endregion
    }
}

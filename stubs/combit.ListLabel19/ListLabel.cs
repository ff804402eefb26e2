// Stand-in for combit.ListLabel19.ListLabel (the List & Label 19 report engine, a commercial renderer): it keeps
// the data source, variables and fields the program registers and writes the data source and variables out as
// plain text, into the preview control on Print and into the target file on Export; an item's list property is
// written as a table of its own, named after the property. There is no report designer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace combit.ListLabel19
{
    public class ListLabel : IDisposable
    {
        public ListLabel()
        {
            Variables = new ElementBaseCollection();
            Fields = new ElementBaseCollection();
            Core = new LlCore();
            DesignerWorkspace = new DesignerWorkspace();
        }

        public string AutoProjectFile { get; set; }

        public bool AutoShowSelectFile { get; set; }

        public bool AutoShowPrintOptions { get; set; }

        public string LicensingInfo { get; set; }

        public LlLanguage Language { get; set; }

        public ListLabelPreviewControl PreviewControl { get; set; }

        public object DataSource { get; set; }

        public ElementBaseCollection Variables { get; private set; }

        public ElementBaseCollection Fields { get; private set; }

        public LlCore Core { get; private set; }

        public DesignerWorkspace DesignerWorkspace { get; private set; }

        public void SetDataBinding(object dataSource)
        {
            DataSource = dataSource;
        }

        public void Print()
        {
            // In this stub, Print only writes plain text into the preview control.
            // AutoShowSelectFile, AutoShowPrintOptions, LicensingInfo and Language are never read,
            // unlike List & Label, which prints the project and shows its dialogs according to
            // these settings.
            Print(LlProject.List, AutoProjectFile);
        }

        public void Print(LlProject project, string projectFile, bool showFileSelect, LlPrintMode printMode, LlBoxType boxType)
        {
            // In this stub, showFileSelect, printMode and boxType are ignored.
            Print(project, projectFile);
        }

        /// <summary>
        ///     Shows what would be printed in the preview control, when there is one
        /// </summary>
        public void Print(LlProject project, string projectFile)
        {
            AutoProjectFile = projectFile;
            var text = Render();
            if (PreviewControl != null)
            {
                PreviewControl.ShowText(text);
            }
        }

        /// <summary>
        ///     The designer is not part of the stand-in
        /// </summary>
        public void Design()
        {
        }

        /// <summary>
        ///     Writes what would be printed to the configuration's target file
        /// </summary>
        public void Export(ExportConfiguration configuration)
        {
            // The configured export format is not used here: the same plain text is always
            // written. List & Label renders the project into the format the configuration names.
            File.WriteAllText(configuration.Path, Render(), Encoding.UTF8);
        }

        public void Dispose()
        {
        }

        private string Render()
        {
            var text = new StringBuilder();
            // Only the project file's name is written. The file itself is never opened, so its
            // layout plays no part in the output, unlike in List & Label.
            text.AppendLine(Path.GetFileName(AutoProjectFile ?? ""));

            foreach (var variable in Variables.Elements)
            {
                text.AppendLine(variable.Key + ": " + variable.Value);
            }

            foreach (var table in Tables(DataSource))
            {
                text.AppendLine();
                text.AppendLine(table.TableName);
                text.AppendLine(string.Join("\t", table.Columns.Cast<DataColumn>().Select(column => column.ColumnName)));
                foreach (DataRow row in table.Rows)
                {
                    text.AppendLine(string.Join("\t", row.ItemArray.Select(value => Convert.ToString(value, CultureInfo.CurrentCulture))));
                }
            }
            return text.ToString();
        }

        private static IEnumerable<DataTable> Tables(object dataSource, string tableName = "")
        {
            var dataSet = dataSource as DataSet;
            if (dataSet != null)
            {
                return dataSet.Tables.Cast<DataTable>();
            }
            var dataTable = dataSource as DataTable;
            if (dataTable != null)
            {
                return new[] { dataTable };
            }
            var items = dataSource as IEnumerable;
            if (items == null)
            {
                return new DataTable[0];
            }

            var list = items.Cast<object>().ToList();
            var table = new DataTable(tableName);
            var properties = list.Count == 0 ? new System.Reflection.PropertyInfo[0]
                : list[0].GetType().GetProperties().Where(property => property.GetIndexParameters().Length == 0).ToArray();
            var childLists = properties.Where(property => property.PropertyType != typeof(string) && typeof(IEnumerable).IsAssignableFrom(property.PropertyType)).ToArray();
            properties = properties.Except(childLists).ToArray();
            foreach (var property in properties)
            {
                table.Columns.Add(property.Name);
            }
            var tables = new List<DataTable> { table };
            foreach (var item in list)
            {
                table.Rows.Add(properties.Select(property => Convert.ToString(property.GetValue(item), CultureInfo.CurrentCulture)).ToArray<object>());
                foreach (var childList in childLists)
                {
                    tables.AddRange(Tables(childList.GetValue(item), childList.Name));
                }
            }
            return tables;
        }
    }

    public class DefineElementsEventArgs : EventArgs
    {
        public bool IsLastRecord { get; set; }
    }

    /// <summary>
    ///     The registered variables or fields; a name added again takes the new value
    /// </summary>
    public class ElementBaseCollection
    {
        private readonly List<KeyValuePair<string, object>> _elements = new List<KeyValuePair<string, object>>();

        public IEnumerable<KeyValuePair<string, object>> Elements
        {
            get { return _elements; }
        }

        public void Add(string name, object value)
        {
            Add(name, value, LlFieldType.Text);
        }

        public void Add(string name, object value, LlFieldType fieldType)
        {
            _elements.RemoveAll(element => element.Key == name);
            _elements.Add(new KeyValuePair<string, object>(name, value));
        }
    }

    /// <summary>
    ///     The engine's options; the stand-in keeps them
    /// </summary>
    public class LlCore
    {
        private readonly Dictionary<string, string> _settings = new Dictionary<string, string>();

        public void LlSetOption(LlOption option, int value)
        {
            // Options are only stored in this stub. None of them changes the output, unlike in the
            // real engine.
            _settings[option.ToString()] = value.ToString(CultureInfo.InvariantCulture);
        }

        public void LlXSetParameter(LlExtensionType extensionType, string extensionName, string key, string value)
        {
            _settings[extensionType + "." + extensionName + "." + key] = value;
        }
    }

    public class DesignerWorkspace
    {
        public DesignerWorkspace()
        {
            // Prohibited actions are kept but never enforced, since Design does nothing in this
            // stub.
            ProhibitedActions = new List<LlDesignerAction>();
        }

        public List<LlDesignerAction> ProhibitedActions { get; private set; }
    }
}

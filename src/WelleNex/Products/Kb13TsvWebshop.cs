/*
 * Writes a list of products as tab-separated text into a stream the caller supplies, one line per
 * product in a fixed column order. CreateTsv builds the whole text in a StringBuilder through the
 * AddField extension. AddField quotes and escapes string values via GetTsvCompatible and ends each
 * field with a tab, or with a newline for the last column. RTF descriptions are turned into plain
 * text by a RichTextBox before they are written.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using WelleNex.DbModel.TableDescription;

namespace WelleNex.Products
{
    public static class Kb13TsvWebshop
    {
        private const int Bufferlength = 4096;

        /// <summary>
        /// This method writes the tab seperated values file
        /// </summary>
        /// <param name="products"></param>
        public static void CreateTsv(List<WelleNex.DbModel.TableDescription.Product> products,
            MemoryStream memoryStream)
        {
            // One RichTextBox is reused to convert every RTF description in the loop.
            var parser = new RichTextBox();
            // leaveOpen is true, so disposing the writer flushes into memoryStream but leaves the
            // stream open for the caller. The text is encoded with Encoding.Default.
            using (TextWriter rtbuilder = new StreamWriter(memoryStream, Encoding.Default, Bufferlength, true))
            {
                // The builder starts with a newline, so the output begins with an empty line
                // before the first product.
                var sb = new StringBuilder("\n");
                foreach (var product in products)
                {
                    sb.AddField(product.ID);
                    // A fixed 0 is written in the second column; another fixed 0 follows
                    // StorehouseName.
                    sb.AddField(0);
                    sb.AddField(product.CodeNr);
                    sb.AddField(product.BarCodeNr);
                    sb.AddField(product.Name);
                    if (product.Description.StartsWith("{\\rtf"))
                    {
                        parser.Text = product.Description;
                        // Loading the description as RTF and reading Text back gives its
                        // plain-text content.
                        parser.Rtf = product.Description;
                        sb.AddField(parser.Text);
                    }
                    else
                        sb.AddField(product.Description);
                    sb.AddField(product.PurchasePrice);
                    sb.AddField(product.SalesPriceMin);
                    sb.AddField(product.SalesPrice);
                    sb.AddField(product.SalesPriceMax);
                    // IsBrutto is written as 1 or 0, whereas the other values pass through
                    // AddField unchanged.
                    sb.AddField(product.IsBrutto ? 1 : 0);
                    sb.AddField(product.Discount);
                    sb.AddField(product.Category);
                    sb.AddField(product.Unit);
                    sb.AddField(product.VAT);
                    sb.AddField(product.PhotoPath);
                    sb.AddField(product.StockTot);
                    sb.AddField(product.StockMin);
                    sb.AddField(product.StockMax);
                    sb.AddField(product.StorehouseName);
                    sb.AddField(0);
                    sb.AddField(product.UseStock);
                    sb.AddField(product.Unavailability);
                    sb.AddField(product.UnavailabilityDate);
                    sb.AddField(product.Undiscountable);
                    sb.AddField(product.TimeStamp);
                    sb.AddField(product.RegisterDate);
                    sb.AddField(product.ShortComment);
                    sb.AddField(product.Field1);
                    sb.AddField(product.Field2);
                    sb.AddField(product.Field3);
                    sb.AddField(product.Field4);
                    // The last column passes true, so the record ends with a newline instead of a
                    // tab.
                    sb.AddField(product.Field5, true);
                }
                // Drops the final character. After at least one product, that is the last record's
                // newline. With an empty list it is the leading newline, leaving empty output.
                sb.Remove(sb.Length - 1, 1);

                rtbuilder.Write(sb);
            }
        }

        private static string GetTsvCompatible(object notCompatible)
        {
            if (notCompatible == null)
                return "";
            var compatibleEntity = notCompatible.ToString();
            // For example, the text He said "hi" becomes He said ""hi"", each backslash is
            // doubled, and a tab turns into four spaces so it cannot split a column.
            compatibleEntity = compatibleEntity.Replace("\\", "\\\\");
            compatibleEntity = compatibleEntity.Replace("\"", "\"\"");
            compatibleEntity = compatibleEntity.Replace("'", "''");
            compatibleEntity = compatibleEntity.Replace("\t", "    ");
            return compatibleEntity;
        }

        private static void AddField(this StringBuilder builder, object value, bool lastelement = false)
        {
            // Only string and NumberString values are wrapped in double quotes and escaped.
            // Everything else is appended in its ToString form, and null is appended as nothing.
            if (value is string || value is NumberString)
            {
                builder.Append("\"");
                builder.Append(GetTsvCompatible(value));
                builder.Append("\"");
            }
            else
                builder.Append(value);
            // For example, AddField("x") appends "x" and a tab, while AddField("x", true) appends
            // "x" and a newline.
            if (lastelement)
                builder.Append("\n");
            else
                builder.Append("\t");
        }
    }
}

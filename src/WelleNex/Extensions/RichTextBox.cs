/*
 * Exposes the whole document of a WPF rich text box as one string property. Reading saves the
 * content as RTF. Writing loads the string back as RTF when it starts with the RTF header, and
 * otherwise sets it as plain text.
 */
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Documents;

namespace WelleNex.Extensions
{
    /// <summary>
    ///     RichTextBox, deren Inhalt als Text gelesen und gesetzt wird: RTF, wie die Texte gespeichert werden, oder reiner Text
    /// </summary>
    public class RichTextBox : System.Windows.Controls.RichTextBox
    {
        public string Text
        {
            get
            {
                var inhalt = new TextRange(Document.ContentStart, Document.ContentEnd);
                using (var stream = new MemoryStream())
                {
                    inhalt.Save(stream, DataFormats.Rtf);
                    // Latin-1 maps each byte to one char and back, so the setter turns this string
                    // into exactly the same bytes again.
                    return Encoding.Latin1.GetString(stream.ToArray());
                }
            }
            set
            {
                var inhalt = new TextRange(Document.ContentStart, Document.ContentEnd);
                if (value != null && value.StartsWith(@"{\rtf"))
                {
                    using (var stream = new MemoryStream(Encoding.Latin1.GetBytes(value)))
                    {
                        inhalt.Load(stream, DataFormats.Rtf);
                    }
                }
                else
                {
                    // A null value ends up as an empty document.
                    inhalt.Text = value ?? "";
                }
            }
        }
    }
}

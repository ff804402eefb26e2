// Stand-in for combit.ListLabel19.ListLabelRTFControl (List & Label RTF editor control): a plain text box holding the content.
using System.Windows.Forms;

namespace combit.ListLabel19
{
    public enum LlRTFTextMode
    {
        Normal,
        Translated
    }

    public class ListLabelRTFControl : UserControl
    {
        private readonly RichTextBox _textBox = new RichTextBox { Dock = DockStyle.Fill };

        public ListLabelRTFControl()
        {
            Controls.Add(_textBox);
        }

        public LlRTFTextMode TextMode { get; set; }

        public string Content
        {
            get { return _textBox.Rtf; }
            set { _textBox.Rtf = value; }
        }
    }
}

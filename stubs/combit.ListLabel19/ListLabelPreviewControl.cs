// Stand-in for combit.ListLabel19.ListLabelPreviewControl (List & Label 19 preview, a WinForms control): shows the
// text the ListLabel stand-in renders and prints it on the chosen printer.
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace combit.ListLabel19
{
    public class ListLabelPreviewControl : UserControl
    {
        private readonly TextBox _textBox = new TextBox
        {
            Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false
        };

        private double _zoom = 100;

        public ListLabelPreviewControl()
        {
            // The button states are stored but this stub has no toolbar, so they change nothing.
            ToolbarButtons = new PreviewToolbarButtons();
            Controls.Add(_textBox);
        }

        public PreviewToolbarButtons ToolbarButtons { get; private set; }

        public void ShowText(string text)
        {
            _textBox.Text = text;
        }

        public double GetZoom(LlZoomMode zoomMode)
        {
            // In this stub, zoomMode is ignored and the stored zoom never changes the shown text,
            // unlike in the real preview.
            return _zoom;
        }

        public void SetZoom(LlZoomMode zoomMode, double zoom)
        {
            _zoom = zoom;
        }

        public void GotoLast()
        {
            _textBox.SelectionStart = _textBox.TextLength;
            _textBox.ScrollToCaret();
        }

        public void PrintAllPages(bool showPrintOptions)
        {
            // This stub prints the preview's text lines in the control's font, as many per page as
            // fit between the margins, rather than the rendered report pages.
            var lines = _textBox.Lines;
            var line = 0;
            using (var document = new PrintDocument())
            {
                document.PrintPage += (sender, e) =>
                {
                    float y = e.MarginBounds.Top;
                    while (line < lines.Length && y < e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(lines[line++], Font, Brushes.Black, e.MarginBounds.Left, y);
                        y += Font.GetHeight(e.Graphics);
                    }
                    e.HasMorePages = line < lines.Length;
                };
                if (showPrintOptions)
                {
                    using (var dialog = new PrintDialog { Document = document })
                    {
                        if (dialog.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                    }
                }
                document.Print();
            }
        }
    }

    public class PreviewToolbarButtons
    {
        public LlButtonState Exit { get; set; }
        public LlButtonState NextFile { get; set; }
        public LlButtonState PreviousFile { get; set; }
        public LlButtonState PrintAllPages { get; set; }
        public LlButtonState PrintCurrentPage { get; set; }
        public LlButtonState PrintToFax { get; set; }
        public LlButtonState SaveAs { get; set; }
        public LlButtonState SearchNext { get; set; }
        public LlButtonState SearchOptions { get; set; }
        public LlButtonState SearchStart { get; set; }
        public LlButtonState SearchText { get; set; }
        public LlButtonState SendTo { get; set; }
        public LlButtonState SlideshowMode { get; set; }
    }
}

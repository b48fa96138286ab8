// Stand-in for Microsoft Report Viewer (Microsoft.Reporting.WinForms.ReportViewer): a control that
// shows the page of its LocalReport (see LocalReport), fitted to its width and scrolled downwards.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : UserControl
    {
        private readonly PictureBox page = new PictureBox { SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.White };

        public ReportViewer()
        {
            LocalReport = new LocalReport();
            AutoScroll = true;
            BackColor = SystemColors.ControlDark;
            Controls.Add(page);
        }

        public LocalReport LocalReport { get; private set; }

        /// <summary>Kept only; the stand-in has no toolbar.</summary>
        public bool ShowPrintButton { get; set; }

        /// <summary>Kept only; the page is always fitted to the width.</summary>
        public ZoomMode ZoomMode { get; set; }

        /// <summary>Renders the report's page again (A4, 0.25in margins) and shows it.</summary>
        public void RefreshReport()
        {
            Image old = page.Image;
            page.Image = LocalReport.RenderPage(new SizeF(8.27f, 11.69f), new RectangleF(0.25f, 0.25f, 7.77f, 11.19f));
            if (old != null)
                old.Dispose();
            FitPage();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            FitPage();
        }

        private void FitPage()
        {
            if (page.Image == null)
                return;
            int width = Math.Max(ClientSize.Width - SystemInformation.VerticalScrollBarWidth, 1);
            page.Bounds = new Rectangle(AutoScrollPosition.X, AutoScrollPosition.Y, width, width * page.Image.Height / page.Image.Width);
        }
    }
}

// Stand-in for the WebView2 browser control, which can't run on this machine (it needs Windows'
// WebView2 runtime). It is not a browser: it offers only the members DetectorThinClient calls,
// keeps the page it is given, and paints that page's path. CoreWebView2 stays null.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2 { }
    public class CoreWebView2Environment { }
    public class CoreWebView2ControllerOptions { }
}

namespace Microsoft.Web.WebView2.WinForms
{
    public class CoreWebView2CreationProperties { }

    public class WebView2 : Control, ISupportInitialize
    {
        private Uri source;

        public WebView2()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public CoreWebView2CreationProperties CreationProperties { get; set; }
        public Color DefaultBackgroundColor { get; set; }
        public double ZoomFactor { get; set; }
        public CoreWebView2 CoreWebView2 { get { return null; } }

        public Uri Source
        {
            get { return source; }
            set { source = value; Invalidate(); }
        }

        public Task EnsureCoreWebView2Async(CoreWebView2Environment environment = null)
        {
            return Task.FromResult(0);
        }

        public Task EnsureCoreWebView2Async(CoreWebView2Environment environment, CoreWebView2ControllerOptions controllerOptions)
        {
            return Task.FromResult(0);
        }

        public void Reload() { Invalidate(); }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(DefaultBackgroundColor.IsEmpty ? Color.White : DefaultBackgroundColor);
            string text = "Web page (browser stand-in): " + (source == null ? "none" : source.LocalPath);
            TextRenderer.DrawText(e.Graphics, text, Font, ClientRectangle, Color.Black, TextFormatFlags.WordBreak);
        }
    }
}

// Stand-in for the commercial Infragistics status bar (Infragistics.Win.UltraWinStatusBar): plain code on Windows Forms.
// Each panel is a ToolStripStatusLabel of a StatusStrip; Date/Time panels follow the clock.
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinStatusBar
{
    /// <summary>
    /// Each panel joins the strip as a ToolStripStatusLabel, and Show writes its text, or the
    /// current date or time, then repaints a visible strip. A one-second timer re-shows the Date
    /// and Time panels.
    /// </summary>
    public enum PanelSizingMode { Default, Fixed, Automatic, Adjustable, Spring }
    public enum PanelStyle { Default, Text, AutoStatusText, Date, Time }

    public class UltraStatusPanel
    {
        string text; PanelSizingMode sizing; PanelStyle style;
        internal readonly ToolStripStatusLabel Label = new ToolStripStatusLabel
        {
            TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
            BorderSides = ToolStripStatusLabelBorderSides.All,
            BorderStyle = Border3DStyle.SunkenOuter
        };
        public string Key { get => Label.Name; set => Label.Name = value; }
        /// <summary>Shown at once (the status bar repaints immediately).</summary>
        public string Text { get => text; set { text = value; Show(); } }
        public PanelSizingMode SizingMode { get => sizing; set { sizing = value; Label.Spring = value == PanelSizingMode.Spring; } }
        public PanelStyle Style { get => style; set { style = value; Show(); } }

        internal void Show()
        {
            Label.Text = style == PanelStyle.Date ? DateTime.Now.ToShortDateString()
                       : style == PanelStyle.Time ? DateTime.Now.ToShortTimeString() : text;
            var strip = Label.Owner;
            if (strip != null && strip.IsHandleCreated && strip.Visible) strip.Refresh();
        }
    }

    public class UltraStatusBar : StatusStrip, ISupportInitialize
    {
        readonly Timer clock = new Timer { Interval = 1000 };
        public UltraStatusBar()
        {
            Dock = DockStyle.Bottom;
            Panels = new KeyedList<UltraStatusPanel>(p => p.Key, p => { Items.Add(p.Label); p.Show(); });
            clock.Tick += (s, e) => { foreach (var p in Panels.Where(p => p.Style == PanelStyle.Date || p.Style == PanelStyle.Time)) p.Show(); };
            clock.Start();
        }
        public KeyedList<UltraStatusPanel> Panels { get; }
        public void BeginInit() { }
        public void EndInit() { }
        protected override void Dispose(bool disposing)
        {
            if (disposing) clock.Dispose();
            base.Dispose(disposing);
        }
    }
}

// Stand-in for the commercial Infragistics status bar (Infragistics.Win.UltraWinStatusBar): plain code on Windows Forms.
// Each panel is a ToolStripStatusLabel of a StatusStrip; Date/Time panels follow the clock.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinStatusBar
{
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

    public class StatusPanelsCollection : IEnumerable<UltraStatusPanel>
    {
        readonly List<UltraStatusPanel> list = new List<UltraStatusPanel>();
        readonly UltraStatusBar bar;
        internal StatusPanelsCollection(UltraStatusBar bar) { this.bar = bar; }
        public int Count => list.Count;
        public UltraStatusPanel this[int index] => list[index];
        public UltraStatusPanel this[string key] => list.FirstOrDefault(p => string.Equals(p.Key, key, StringComparison.OrdinalIgnoreCase))
            ?? throw new ArgumentException("No panel with the key '" + key + "'.", nameof(key));
        public bool Exists(string key) => list.Any(p => string.Equals(p.Key, key, StringComparison.OrdinalIgnoreCase));
        public UltraStatusPanel Add(UltraStatusPanel panel)
        {
            list.Add(panel);
            bar.Items.Add(panel.Label);
            panel.Show();
            return panel;
        }
        public void AddRange(UltraStatusPanel[] panels) { foreach (var p in panels) Add(p); }
        public IEnumerator<UltraStatusPanel> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    public class UltraStatusBar : StatusStrip, ISupportInitialize
    {
        readonly Timer clock = new Timer { Interval = 1000 };
        public UltraStatusBar()
        {
            Dock = DockStyle.Bottom;
            Panels = new StatusPanelsCollection(this);
            clock.Tick += (s, e) => { foreach (var p in Panels.Where(p => p.Style == PanelStyle.Date || p.Style == PanelStyle.Time)) p.Show(); };
            clock.Start();
        }
        public StatusPanelsCollection Panels { get; }
        public void BeginInit() { }
        public void EndInit() { }
        protected override void Dispose(bool disposing)
        {
            if (disposing) clock.Dispose();
            base.Dispose(disposing);
        }
    }
}

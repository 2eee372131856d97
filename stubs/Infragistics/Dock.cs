// Stand-in for the commercial Infragistics dock manager (Infragistics.Win.UltraWinDock): plain code on Windows Forms.
// On EndInit each tab group becomes a TabControl (one TabPage per pane); other panes fill their docking windows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinDock
{
    public enum DockedLocation { Floating, DockedLeft, DockedRight, DockedTop, DockedBottom }
    public enum ChildPaneStyle { HorizontalSplit, VerticalSplit, TabGroup, SlidingGroup }
    public enum DockAreaLayoutStyle { FillContainer, SimpleSplitPanes }
    public enum Location { Top, Bottom, Left, Right }

    public class GroupSettings
    {
        public Location TabLocation { get; set; } = Location.Top;
        public TabStyle TabStyle { get; set; }
    }

    public class PaneSettings
    {
        public DefaultableBoolean ShowCaption { get; set; }
    }

    public class DockablePaneBase
    {
        string text;
        public string Key { get; set; }
        public string Text { get => text; set { text = value; if (Page != null) Page.Text = TabText; } }
        /// <summary>Makes this pane the active one (selects its tab).</summary>
        public void Activate() => Area?.Manager?.ActivatePane(this);
        internal DockAreaPane Area { get; set; }
        internal TabPage Page { get; set; }
        internal string TabText => string.IsNullOrEmpty(text) ? Key : text;
    }

    public class DockableControlPane : DockablePaneBase
    {
        /// <summary>
        /// The constructor ignores all its arguments, so the ids and indices place nothing here; in
        /// Infragistics they tie the pane to its floating and docked parent areas and set its
        /// position in each.
        /// </summary>
        public DockableControlPane(Guid id, Guid floatingParentId, int floatingIndex, Guid dockedParentId, int dockedIndex) { }
        public Control Control { get; set; }
        public Rectangle OriginalControlBounds { get; set; }
        public Size Size { get; set; }
    }

    public class DockAreaPane
    {
        public DockAreaPane(DockedLocation location, Guid id) { DockedLocation = location; Panes = new KeyedList<DockablePaneBase>(p => p.Key, p => p.Area = this); }
        public DockedLocation DockedLocation { get; }
        public ChildPaneStyle ChildPaneStyle { get; set; }
        public Guid DockedBefore { get; set; }
        public KeyedList<DockablePaneBase> Panes { get; }
        public Size Size { get; set; }
        public Size UnfilledSize { get; set; }
        internal UltraDockManager Manager { get; set; }
        internal TabControl Tabs { get; set; }
    }

    public class DockableControlPanesCollection : IEnumerable<DockableControlPane>
    {
        readonly UltraDockManager manager;
        internal DockableControlPanesCollection(UltraDockManager manager) { this.manager = manager; }
        IEnumerable<DockableControlPane> All => manager.DockAreas.SelectMany(a => a.Panes.OfType<DockableControlPane>());
        public DockableControlPane this[string key] => All.FirstOrDefault(p => string.Equals(p.Key, key, StringComparison.OrdinalIgnoreCase))
            ?? throw new ArgumentException("No pane with the key '" + key + "'.", nameof(key));
        public IEnumerator<DockableControlPane> GetEnumerator() => All.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class UltraDockManager : Component, ISupportInitialize
    {
        public UltraDockManager(IContainer container)
        {
            container?.Add(this);
            DockAreas = new KeyedList<DockAreaPane>(a => null, a => a.Manager = this);
            ControlPanes = new DockableControlPanesCollection(this);
        }

        public KeyedList<DockAreaPane> DockAreas { get; }
        public DockableControlPanesCollection ControlPanes { get; }
        public Control HostControl { get; set; }
        public DockAreaLayoutStyle LayoutStyle { get; set; }
        /// <summary>
        /// Only stored in this stub, and no pane ever shows a close button; in Infragistics a true
        /// value draws a close button on the pane captions.
        /// </summary>
        public bool ShowCloseButton { get; set; } = true;
        public GroupSettings DefaultGroupSettings { get; } = new GroupSettings();
        public PaneSettings DefaultPaneSettings { get; } = new PaneSettings();
        /// <summary>The pane last activated (or whose tab was selected).</summary>
        public DockableControlPane ActivePane { get; private set; }

        public DockableControlPane PaneFromControl(Control control) =>
            control == null ? null : ControlPanes.FirstOrDefault(p => p.Control == control);

        public void BeginInit() { }
        /// <summary>
        /// Builds each tab group once and never moves a pane afterwards. In Infragistics the user
        /// can drag, float, pin and unpin panes at run time, which this stub does not offer.
        /// </summary>
        public void EndInit()
        {
            foreach (var area in DockAreas) LayOut(area);
        }

        void LayOut(DockAreaPane area)
        {
            var panes = area.Panes.OfType<DockableControlPane>().Where(p => p.Control != null).ToList();
            if (area.Tabs != null || panes.Count == 0) return;
            if (area.ChildPaneStyle != ChildPaneStyle.TabGroup || panes.Count == 1)
            {
                foreach (var p in panes)
                {
                    p.Control.Dock = DockStyle.Fill;
                    if (p.Control.Parent is DockableWindow w) w.Dock = DockStyle.Fill;
                }
                if (area.ChildPaneStyle == ChildPaneStyle.TabGroup && ActivePane == null) SetActive(panes[0]);
                return;
            }
            var firstWindow = panes[0].Control.Parent as DockableWindow;
            var host = firstWindow?.Parent as WindowDockingArea ?? panes[0].Control.Parent ?? HostControl;
            if (host == null) return;
            var tabs = new TabControl
            {
                Dock = DockStyle.Fill,
                Alignment = DefaultGroupSettings.TabLocation == Location.Bottom ? TabAlignment.Bottom : TabAlignment.Top
            };
            host.SuspendLayout();
            foreach (var p in panes)
            {
                var window = p.Control.Parent as DockableWindow;
                var page = new TabPage(p.TabText) { Name = p.Key, Tag = p };
                page.Controls.Add(p.Control);
                p.Control.Dock = DockStyle.Fill;
                p.Control.Visible = true;
                if (window != null) { window.Parent?.Controls.Remove(window); window.Visible = false; }
                tabs.TabPages.Add(page);
                p.Page = page;
            }
            host.Controls.Add(tabs);
            host.Controls.SetChildIndex(tabs, 0);
            host.ResumeLayout(true);
            area.Tabs = tabs;
            var start = ActivePane != null && ActivePane.Page?.Parent == tabs ? ActivePane : panes[0];
            tabs.SelectedTab = start.Page;
            tabs.SelectedIndexChanged += (s, e) => { if (tabs.SelectedTab?.Tag is DockableControlPane p) SetActive(p); };
            if (ActivePane == null || ActivePane.Page?.Parent == tabs) SetActive(start);
        }

        internal void ActivatePane(DockablePaneBase pane)
        {
            if (pane.Page?.Parent is TabControl tabs && tabs.SelectedTab != pane.Page) tabs.SelectedTab = pane.Page;
            if (pane is DockableControlPane cp) SetActive(cp);
        }

        void SetActive(DockableControlPane pane)
        {
            if (pane != null) ActivePane = pane;
        }
    }

    public class WindowDockingArea : Panel
    {
        public UltraDockManager Owner { get; set; }
    }

    public class DockableWindow : Panel
    {
        public UltraDockManager Owner { get; set; }
        protected override Size DefaultSize => Size.Empty;
    }

    public class UnpinnedTabArea : Control
    {
        /// <summary>
        /// Always hidden and zero-sized in this stub; in Infragistics this area shows the tabs of
        /// unpinned panes along an edge of the form.
        /// </summary>
        public UnpinnedTabArea() { Visible = false; }
        public UltraDockManager Owner { get; set; }
        protected override Size DefaultSize => Size.Empty;
    }

    public class AutoHideControl : Control
    {
        /// <summary>
        /// Always hidden and zero-sized in this stub; in Infragistics this control holds an
        /// unpinned pane while it slides out.
        /// </summary>
        public AutoHideControl() { Visible = false; }
        public UltraDockManager Owner { get; set; }
        protected override Size DefaultSize => Size.Empty;
    }
}

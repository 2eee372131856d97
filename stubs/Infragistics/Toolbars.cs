// Stand-in for the commercial Infragistics toolbars (Infragistics.Win.UltraWinToolbars): plain code on Windows Forms.
// Tools are kept in a root collection (shared properties per key); toolbars hold tool instances. On EndInit the
// manager draws its toolbars as a MenuStrip / ToolStrips; drawn items follow the shared properties at once.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>
    /// Root tools live in the manager's Tools. A tool instance on a toolbar or menu uses the props
    /// of the root tool with the same key, which it finds by following Parent links to the manager,
    /// at most 32 steps. EndInit calls Draw, which builds a MenuStrip or a ToolStrip for each
    /// toolbar in a top dock area. When no top area is registered, Draw creates one in
    /// DockWithinContainer; without that container it draws nothing. Draw files each item under its
    /// tool key and hooks the form's KeyDown, so root shortcuts raise ToolClick as clicks do.
    /// Setting a shared prop or Checked calls Refresh, which reapplies caption, image, enabled
    /// state, visibility, shortcut and check state to every drawn item of that key. Pop-up
    /// drop-downs are rebuilt each time they open, and nesting stops past depth 8.
    /// </summary>
    public enum DockedPosition { Left, Right, Top, Bottom, Floating }
    public enum DropDownArrowStyle { Default, None, Standard, Segmented }
    public enum StateButtonMenuDisplayStyle { Default, DisplayCheckmark, DisplayToolImage }

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);
    public class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(ToolBase tool) { Tool = tool; }
        public ToolBase Tool { get; }
    }

    public class AppearanceHolder
    {
        readonly SharedProps owner; Appearance appearance;
        internal AppearanceHolder(SharedProps owner) { this.owner = owner; }
        public Appearance Appearance { get => appearance; set { appearance = value; owner.OnChanged(); } }
    }

    public class SharedProps
    {
        string caption; bool enabled = true, visible = true; Shortcut shortcut;
        internal SharedProps(ToolBase tool) { Tool = tool; AppearancesLarge = new AppearanceHolder(this); AppearancesSmall = new AppearanceHolder(this); }
        internal ToolBase Tool { get; }
        public string Caption { get => caption; set { caption = value; OnChanged(); } }
        public bool Enabled { get => enabled; set { enabled = value; OnChanged(); } }
        public bool Visible { get => visible; set { visible = value; OnChanged(); } }
        public Shortcut Shortcut { get => shortcut; set { shortcut = value; OnChanged(); } }
        public bool AllowMultipleInstances { get; set; }
        public AppearanceHolder AppearancesLarge { get; }
        public AppearanceHolder AppearancesSmall { get; }
        /// <summary>A property that drawn items show changed: they follow at once.</summary>
        internal void OnChanged() => Tool.FindManager()?.Refresh(Tool.Key);
    }

    public class InstanceProps
    {
        public bool IsFirstInGroup { get; set; }
    }

    public abstract class ToolBase
    {
        readonly SharedProps own;
        protected ToolBase(string key) { Key = key ?? ""; own = new SharedProps(this); }
        public string Key { get; }
        /// <summary>A root tool's own props; a tool instance in a toolbar or menu uses its root tool's props.</summary>
        public SharedProps SharedProps => Root.own;
        public SharedProps SharedPropsInternal => Root.own;
        public InstanceProps InstanceProps { get; } = new InstanceProps();
        public string ForceApplyResources { get; set; }

        internal UltraToolbarsManager RootManager;   // set when in the manager's root Tools
        internal object Parent;                      // UltraToolbar or ToolBase whose Tools hold this instance
        internal UltraToolbarsManager FindManager()
        {
            object o = this;
            for (int i = 0; i < 32 && o != null; i++)
            {
                if (o is ToolBase t) { if (t.RootManager != null) return t.RootManager; o = t.Parent; }
                else return (o as UltraToolbar)?.Manager;
            }
            return null;
        }
        internal ToolBase Root
        {
            get
            {
                if (RootManager != null) return this;
                var m = FindManager();
                return m != null && m.Tools.Find(Key) is ToolBase r ? r : this;
            }
        }
    }

    public class ButtonTool : ToolBase { public ButtonTool(string key) : base(key) { } }

    public class PopupMenuTool : ToolBase
    {
        public PopupMenuTool(string key) : base(key) { Tools = new ToolsCollection(this); }
        public ToolsCollection Tools { get; }
        public DropDownArrowStyle DropDownArrowStyle { get; set; }
    }

    public class StateButtonTool : ToolBase
    {
        bool isChecked;
        /// <summary>
        /// optionSetKey is ignored here, so state buttons that share a key do not uncheck one
        /// another as tools in an Infragistics option set do.
        /// </summary>
        public StateButtonTool(string key, string optionSetKey) : base(key) { }
        public bool Checked { get => isChecked; set { isChecked = value; FindManager()?.Refresh(Key); } }
        public StateButtonMenuDisplayStyle MenuDisplayStyle { get; set; }
    }

    public class ControlContainerTool : ToolBase
    {
        public ControlContainerTool(string key) : base(key) { }
        /// <summary>Name of a control inside the manager's DockWithinContainer.</summary>
        public string ControlName { get; set; }
    }

    public class ComboBoxTool : ToolBase
    {
        public ComboBoxTool(string key) : base(key) { }
        public ValueList ValueList { get; set; }
    }

    public class ToolsCollection : KeyedList<ToolBase>
    {
        internal ToolsCollection(object owner) : base(t => t.Key, null) { Owner = owner; }
        internal object Owner { get; }
        public override ToolBase Add(ToolBase tool)
        {
            if (tool == null) throw new ArgumentNullException(nameof(tool));
            tool.Parent = Owner;
            return base.Add(tool);
        }
    }

    public class RootToolsCollection : ToolsCollection
    {
        internal RootToolsCollection(UltraToolbarsManager manager) : base(manager) { }
        public override ToolBase Add(ToolBase tool)
        {
            if (tool == null) throw new ArgumentNullException(nameof(tool));
            if (Exists(tool.Key)) throw new ArgumentException("A tool with the key '" + tool.Key + "' already exists.", nameof(tool));
            tool.RootManager = (UltraToolbarsManager)Owner;
            list.Add(tool);
            tool.RootManager.Refresh(tool.Key);
            return tool;
        }
    }

    public class UltraToolbar
    {
        public UltraToolbar(string key) { Key = key ?? ""; NonInheritedTools = new ToolsCollection(this); }
        public string Key { get; }
        public string Text { get; set; }
        public int DockedColumn { get; set; }
        public int DockedRow { get; set; }
        public Size FloatingSize { get; set; }
        public ToolsCollection NonInheritedTools { get; }
        internal UltraToolbarsManager Manager { get; set; }
    }

    public class UltraToolbarsDockArea : Control
    {
        DockedPosition position = DockedPosition.Top; UltraToolbarsManager manager;
        public DockedPosition DockedPosition
        {
            get => position;
            set
            {
                position = value;
                Dock = value == DockedPosition.Left ? DockStyle.Left : value == DockedPosition.Right ? DockStyle.Right
                     : value == DockedPosition.Bottom ? DockStyle.Bottom : value == DockedPosition.Top ? DockStyle.Top : DockStyle.None;
            }
        }
        public UltraToolbarsManager ToolbarsManager
        {
            get => manager;
            set { manager?.DockAreas.Remove(this); manager = value; value?.DockAreas.Add(this); }
        }
    }

    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        readonly Dictionary<string, List<ToolStripItem>> items = new Dictionary<string, List<ToolStripItem>>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<ToolStripItem, ToolStripSeparator> separators = new Dictionary<ToolStripItem, ToolStripSeparator>();
        readonly Dictionary<string, Control> hosted = new Dictionary<string, Control>(StringComparer.OrdinalIgnoreCase);
        readonly List<ToolStrip> strips = new List<ToolStrip>();
        internal readonly List<UltraToolbarsDockArea> DockAreas = new List<UltraToolbarsDockArea>();
        UltraToolbarsDockArea area, ownArea;
        Form keyForm;

        public UltraToolbarsManager(IContainer container)
        {
            container?.Add(this);
            Tools = new RootToolsCollection(this);
            Toolbars = new KeyedList<UltraToolbar>(t => t.Key, t => t.Manager = this);
        }

        public RootToolsCollection Tools { get; }
        public KeyedList<UltraToolbar> Toolbars { get; }
        public Control DockWithinContainer { get; set; }
        public Type DockWithinContainerBaseType { get; set; }
        public int DesignerFlags { get; set; }
        public int ShowFullMenusDelay { get; set; }
        public event ToolClickEventHandler ToolClick;

        public void BeginInit() { }
        public void EndInit() => Draw();

        /// <summary>Every drawn item (toolbar or menu item) of the tool with this key.</summary>
        public ToolStripItem[] GetItems(string key) =>
            items.TryGetValue(key ?? "", out var l) ? l.Where(i => !i.IsDisposed).ToArray() : new ToolStripItem[0];

        void Draw()
        {
            ClearDrawn();
            // Every toolbar is drawn in this one top area, whereas Infragistics docks each toolbar
            // at its own position (left, right, bottom, floating).
            area = DockAreas.FirstOrDefault(a => a.DockedPosition == DockedPosition.Top && !a.IsDisposed);
            if (area == null)
            {
                if (DockWithinContainer == null) return;
                area = ownArea = ownArea ?? new UltraToolbarsDockArea { Name = "ToolbarsDockAreaTop", DockedPosition = DockedPosition.Top };
                if (ownArea.Parent == null) DockWithinContainer.Controls.Add(ownArea);   // last added = docked first = top-most
            }
            var bars = Toolbars.Select((t, i) => new { t, i }).OrderBy(x => x.t.DockedRow).ThenBy(x => x.t.DockedColumn).ThenBy(x => x.i).Select(x => x.t).ToList();
            var menuBar = bars.FirstOrDefault(b => b.NonInheritedTools.Count > 0 && b.NonInheritedTools.All(t => t is PopupMenuTool));
            area.SuspendLayout();
            foreach (var bar in bars)
            {
                var strip = bar == menuBar ? new MenuStrip() : new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
                strip.Name = bar.Key; strip.Text = bar.Text; strip.Tag = bar; strip.Dock = DockStyle.Top;
                AddItems(strip.Items, bar.NonInheritedTools, strip is MenuStrip, 0);
                strip.SizeChanged += (s, e) => FitArea();
                area.Controls.Add(strip);
                area.Controls.SetChildIndex(strip, 0);   // stack rows top-down
                strips.Add(strip);
                if (strip is MenuStrip ms && DockWithinContainer is Form f && f.MainMenuStrip == null) f.MainMenuStrip = ms;
            }
            area.ResumeLayout(true);
            FitArea();
            HookShortcuts();
        }

        // Shortcuts of all root tools work wherever the tools are drawn (Mono's menus do not fire them).
        void HookShortcuts()
        {
            var form = DockWithinContainer as Form ?? DockWithinContainer?.FindForm();
            if (form == null || form == keyForm) return;
            if (keyForm != null) keyForm.KeyDown -= OnShortcutKey;
            keyForm = form;
            form.KeyPreview = true;
            form.KeyDown += OnShortcutKey;
        }

        void OnShortcutKey(object sender, KeyEventArgs e)
        {
            if (e.Handled || e.KeyData == Keys.None) return;
            var tool = Tools.FirstOrDefault(t => t.SharedProps.Shortcut != Shortcut.None && (Keys)t.SharedProps.Shortcut == e.KeyData);
            if (tool == null || !tool.SharedProps.Enabled) return;
            e.Handled = true;
            e.SuppressKeyPress = true;
            if (tool is StateButtonTool state) state.Checked = !state.Checked;
            RaiseToolClick(tool);
        }

        void FitArea()
        {
            if (area != null && !area.IsDisposed) area.Height = strips.Where(s => !s.IsDisposed).Sum(s => s.Height);
        }

        void ClearDrawn()
        {
            foreach (var s in strips)
            {
                Unregister(s.Items);
                s.Items.Clear();
                s.Parent?.Controls.Remove(s);
                s.Dispose();
            }
            strips.Clear();
        }

        void AddItems(ToolStripItemCollection target, IEnumerable<ToolBase> tools, bool inMenu, int depth)
        {
            foreach (var tool in tools.ToList())
            {
                var item = CreateItem(tool, inMenu, depth);
                if (tool.InstanceProps.IsFirstInGroup && target.Count > 0)
                {
                    var sep = new ToolStripSeparator();
                    target.Add(sep);
                    separators[item] = sep;
                }
                target.Add(item);
                Apply(item);
            }
        }

        ToolStripItem CreateItem(ToolBase instance, bool inMenu, int depth)
        {
            var root = instance.Root;
            ToolStripItem item;
            switch (root)
            {
                case PopupMenuTool popup:
                    var dd = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
                    Fill(dd, popup, instance as PopupMenuTool, depth + 1);
                    dd.DropDownOpening += (s, e) => Fill(dd, popup, instance as PopupMenuTool, depth + 1);
                    item = dd;
                    break;
                case StateButtonTool state:
                    item = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
                    item.Click += (s, e) => { state.Checked = !state.Checked; RaiseToolClick(state); };
                    break;
                case ComboBoxTool combo:
                    var box = new ToolStripComboBox();
                    foreach (var v in (combo.ValueList ?? (instance as ComboBoxTool)?.ValueList)?.ValueListItems ?? new ValueListItemsCollection())
                        box.Items.Add(v.ToString());
                    item = box;
                    break;
                case ControlContainerTool container:
                    var name = (instance as ControlContainerTool)?.ControlName;
                    var control = FindControl(string.IsNullOrEmpty(name) ? container.ControlName : name);
                    if (control != null)
                    {
                        control.Visible = true;
                        control.Location = Point.Empty;
                        item = new ToolStripControlHost(control);
                    }
                    else item = new ToolStripLabel();
                    break;
                default:
                    item = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
                    item.Click += (s, e) => RaiseToolClick(root);
                    break;
            }
            item.Name = instance.Key;
            item.Tag = root;
            if (!items.TryGetValue(instance.Key, out var list)) items[instance.Key] = list = new List<ToolStripItem>();
            list.Add(item);
            return item;
        }

        // (Re)builds a drop-down from the root menu tool's Tools, so tools added later show up.
        void Fill(ToolStripDropDownItem dd, PopupMenuTool root, PopupMenuTool instance, int depth)
        {
            if (depth > 8) return;
            Unregister(dd.DropDownItems);
            dd.DropDownItems.Clear();
            var tools = root.Tools.Count == 0 && instance != null ? instance.Tools : root.Tools;
            AddItems(dd.DropDownItems, tools, true, depth);
            if (dd.DropDownItems.Count == 0) dd.DropDownItems.Add(new ToolStripMenuItem("(empty)") { Enabled = false });
        }

        Control FindControl(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            if (hosted.TryGetValue(name, out var c) && !c.IsDisposed) return c;
            c = DockWithinContainer?.Controls.Find(name, true).FirstOrDefault();
            if (c != null) hosted[name] = c;
            return c;
        }

        void Unregister(ToolStripItemCollection collection)
        {
            foreach (ToolStripItem item in collection)
            {
                if (item is ToolStripDropDownItem dd) Unregister(dd.DropDownItems);
                if (item.Name != null && items.TryGetValue(item.Name, out var list)) list.Remove(item);
                separators.Remove(item);
            }
        }

        internal void Refresh(string key)
        {
            if (key != null && items.TryGetValue(key, out var list))
                foreach (var item in list.ToList()) Apply(item);
        }

        void Apply(ToolStripItem item)
        {
            if (item.IsDisposed || !(item.Tag is ToolBase tool)) return;
            var p = tool.SharedProps;
            if (!(item is ToolStripControlHost))
            {
                item.Text = p.Caption ?? tool.Key;
                item.Image = (p.AppearancesSmall.Appearance?.Image ?? p.AppearancesLarge.Appearance?.Image) as Image;
            }
            item.Enabled = p.Enabled;
            item.Available = p.Visible;
            if (separators.TryGetValue(item, out var sep)) sep.Available = p.Visible;
            if (item is ToolStripMenuItem mi)
            {
                try { mi.ShortcutKeys = p.Shortcut == Shortcut.None ? Keys.None : (Keys)p.Shortcut; } catch (Exception) { }
                if (tool is StateButtonTool s) mi.Checked = s.Checked;
            }
            if (item is ToolStripButton b && tool is StateButtonTool st) b.Checked = st.Checked;
        }

        void RaiseToolClick(ToolBase root) => ToolClick?.Invoke(this, new ToolClickEventArgs(root));

        protected override void Dispose(bool disposing)
        {
            if (disposing) { ToolClick = null; if (keyForm != null) keyForm.KeyDown -= OnShortcutKey; foreach (var a in DockAreas.ToList()) a.ToolbarsManager = null; }
            base.Dispose(disposing);
        }
    }
}

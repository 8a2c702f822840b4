// Stand-in for the Infragistics UI control library (not to be had here): the docking, status bar and
// toolbar types that the plug-in's designer code uses, built on plain Windows Forms controls.
// Docking areas and windows are plain panels; the status bar shows its panels' texts; the toolbars
// manager holds tools and toolbars and raises ToolClick; a toolbar dock area shows the manager's
// toolbars as menus and buttons.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }

    /// <summary>
    /// Carries only Image, which nothing here draws, whereas Infragistics' Appearance also holds
    /// the colors, fonts and alignment that style a control.
    /// </summary>
    public class Appearance
    {
        public object Image { get; set; }
    }
}

namespace Infragistics.Win.UltraWinTabs
{
    public enum TabStyle { Default, Flat }
}

namespace Infragistics.Win.UltraWinGrid
{
    public class BeforeRowInsertEventArgs : CancelEventArgs { }

    public class BeforeRowsDeletedEventArgs : CancelEventArgs { }
}

namespace Infragistics.Win.UltraWinDock
{
    public enum DockedLocation { DockedLeft, DockedRight, DockedTop, DockedBottom, Floating }
    public enum ChildPaneStyle { TabGroup }
    public enum Location { Top, Bottom }

    public class DockablePaneBase
    {
        public string Key { get; set; }
        public string Text { get; set; }
        public Size Size { get; set; }
    }

    public class DockableControlPane : DockablePaneBase
    {
        /// <summary>
        /// All five arguments are ignored, so the pane keeps no identity or place, unlike
        /// Infragistics, where they place it among its docked and floating parents.
        /// </summary>
        public DockableControlPane(Guid id, Guid floatingParentId, int floatingIndex, Guid dockedParentId, int dockedIndex) { }
        public Control Control { get; set; }
        public Rectangle OriginalControlBounds { get; set; }
    }

    public class DockAreaPane : DockablePaneBase
    {
        /// <summary>
        /// location and id are ignored, unlike Infragistics, where location picks the form edge
        /// that the area docks to.
        /// </summary>
        public DockAreaPane(DockedLocation location, Guid id) { }
        public ChildPaneStyle ChildPaneStyle { get; set; }
        public List<DockablePaneBase> Panes { get; } = new List<DockablePaneBase>();
        public Size UnfilledSize { get; set; }
        public Guid DockedBefore { get; set; }
        public Point FloatingLocation { get; set; }
    }

    public class GroupSettings
    {
        public Location TabLocation { get; set; }
        public Infragistics.Win.UltraWinTabs.TabStyle TabStyle { get; set; }
    }

    public class PaneSettings
    {
        public DefaultableBoolean ShowCaption { get; set; }
    }

    /// <summary>
    /// Arranges nothing, since DockAreas is only a list and the panels below lay themselves out by
    /// plain docking, whereas Infragistics' manager builds, sizes, tabs and floats the panes.
    /// </summary>
    public class UltraDockManager : Component, ISupportInitialize
    {
        public UltraDockManager() { }
        public UltraDockManager(IContainer container) { container.Add(this); }
        public GroupSettings DefaultGroupSettings { get; } = new GroupSettings();
        public PaneSettings DefaultPaneSettings { get; } = new PaneSettings();
        public List<DockAreaPane> DockAreas { get; } = new List<DockAreaPane>();
        public Control HostControl { get; set; }
        public bool ShowCloseButton { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class DockPanel : Panel
    {
        public UltraDockManager Owner { get; set; }
    }

    public class WindowDockingArea : DockPanel { }
    /// <summary>Fills its docking area, and the pane's control fills it.</summary>
    public class DockableWindow : DockPanel
    {
        public DockableWindow() { Dock = DockStyle.Fill; }
        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); e.Control.Dock = DockStyle.Fill; }
    }
    public class UnpinnedTabArea : DockPanel { }

    /// <summary>Holds auto-hidden panes when they fly out; none are auto-hidden, so it stays hidden.</summary>
    public class AutoHideControl : DockPanel
    {
        public AutoHideControl() { this.Visible = false; }
    }
}

namespace Infragistics.Win.UltraWinStatusBar
{
    public enum PanelSizingMode { Automatic, Spring }
    public enum PanelStyle { Text, Date, Time }

    public class UltraStatusPanel
    {
        internal readonly ToolStripStatusLabel Label = new ToolStripStatusLabel();
        public string Key { get; set; }
        public string Text { get { return Label.Text; } set { Label.Text = value; } }
        public PanelSizingMode SizingMode { set { Label.Spring = value == PanelSizingMode.Spring; Label.TextAlign = ContentAlignment.MiddleLeft; } }
        public PanelStyle Style
        {
            // Writes the date or time once, when Style is set, so the text goes stale, whereas an
            // Infragistics Date or Time panel keeps showing the current value.
            set { Label.Text = value == PanelStyle.Date ? DateTime.Now.ToShortDateString() : DateTime.Now.ToShortTimeString(); }
        }
    }

    public class StatusPanelsCollection : List<UltraStatusPanel>
    {
        readonly UltraStatusBar bar;
        internal StatusPanelsCollection(UltraStatusBar bar) { this.bar = bar; }
        public UltraStatusPanel this[string key] { get { return Find(p => p.Key == key); } }
        /// <summary>
        /// Only AddRange puts a panel's label on the bar; a panel added by Add or Insert is kept
        /// but never shown, unlike Infragistics, where any added panel appears.
        /// </summary>
        public new void AddRange(IEnumerable<UltraStatusPanel> panels)
        {
            foreach (UltraStatusPanel panel in panels)
            {
                Add(panel);
                bar.Items.Add(panel.Label);
            }
        }
    }

    /// <summary>Docks at the bottom of its form and shows its panels' texts.</summary>
    public class UltraStatusBar : StatusStrip, ISupportInitialize
    {
        public UltraStatusBar() { Panels = new StatusPanelsCollection(this); }
        public StatusPanelsCollection Panels { get; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Infragistics.Win.UltraWinToolbars
{
    public enum DropDownArrowStyle { None, Segmented }
    public enum StateButtonMenuDisplayStyle { DisplayToolImage }
    public enum ToolDisplayStyle { Default, ImageAndText }
    public enum DockedPosition { Top, Bottom, Left, Right }

    public class AppearanceHolder
    {
        public object Appearance { get; set; }
    }

    /// <summary>The properties that every instance of a tool shares with the manager's root tool.</summary>
    public class SharedProps
    {
        readonly ToolBase tool;
        string caption;
        bool visible = true, enabled = true;
        internal SharedProps(ToolBase tool) { this.tool = tool; }
        public string Caption { get { return caption; } set { caption = value; tool.OnChanged(); } }
        public bool Visible { get { return visible; } set { visible = value; tool.OnChanged(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; tool.OnChanged(); } }
        public Shortcut Shortcut { get; set; }
        public ToolDisplayStyle DisplayStyle { get; set; }
        public AppearanceHolder AppearancesLarge { get; } = new AppearanceHolder();
        public AppearanceHolder AppearancesSmall { get; } = new AppearanceHolder();
    }

    public class InstanceProps
    {
        public bool IsFirstInGroup { get; set; }
    }

    public abstract class ToolBase
    {
        protected ToolBase(string key)
        {
            Key = key;
            SharedProps = new SharedProps(this);
        }
        internal event EventHandler Changed;
        public string Key { get; }
        public SharedProps SharedProps { get; }
        public SharedProps SharedPropsInternal { get { return SharedProps; } }
        public InstanceProps InstanceProps { get; } = new InstanceProps();
        public string ForceApplyResources { get; set; }
        internal void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key) { }
    }

    public class StateButtonTool : ButtonTool
    {
        /// <summary>
        /// optionSetKey is ignored and there is no checked state, so the tool acts as a plain
        /// button, unlike Infragistics, where it toggles within its option set.
        /// </summary>
        public StateButtonTool(string key, string optionSetKey) : base(key) { }
        public StateButtonMenuDisplayStyle MenuDisplayStyle { get; set; }
    }

    /// <summary>
    /// Hosts no control and renders only as its caption, unlike Infragistics, which shows the
    /// tool's control on the toolbar.
    /// </summary>
    public class ControlContainerTool : ToolBase
    {
        public ControlContainerTool(string key) : base(key) { }
    }

    public class PopupMenuTool : ToolBase
    {
        public PopupMenuTool(string key) : base(key) { Tools.Changed += (s, e) => OnChanged(); }
        public ToolsCollection Tools { get; } = new ToolsCollection();
        public DropDownArrowStyle DropDownArrowStyle { get; set; }
    }

    public class ToolsCollection : Collection<ToolBase>
    {
        internal event EventHandler Changed;
        public ToolBase this[string key]
        {
            get
            {
                foreach (ToolBase tool in this)
                    if (tool.Key == key) return tool;
                return null;
            }
        }
        public void AddRange(ToolBase[] tools) { foreach (ToolBase tool in tools) Add(tool); }
        protected override void InsertItem(int index, ToolBase tool)
        {
            base.InsertItem(index, tool);
            tool.Changed += (s, e) => Changed?.Invoke(this, EventArgs.Empty);
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ToolbarSettings
    {
        public DefaultableBoolean AllowCustomize { get; set; }
    }

    public class UltraToolbar
    {
        public UltraToolbar(string key) { Key = key; }
        public string Key { get; }
        public string Text { get; set; }
        /// <summary>
        /// Ignored here, since Rebuild stacks toolbars in list order, whereas Infragistics places
        /// each toolbar by its docked row and column.
        /// </summary>
        public int DockedColumn { get; set; }
        public int DockedRow { get; set; }
        public Size FloatingSize { get; set; }
        public List<ToolBase> NonInheritedTools { get; } = new List<ToolBase>();
        public ToolbarSettings Settings { get; } = new ToolbarSettings();
    }

    public class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(ToolBase tool) { Tool = tool; }
        public ToolBase Tool { get; }
    }

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

    /// <summary>Holds the root tools and the toolbars; an instance of a tool takes the root tool of its key.</summary>
    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        public UltraToolbarsManager(IContainer container)
        {
            container.Add(this);
            Tools.Changed += (s, e) => Changed?.Invoke(this, EventArgs.Empty);
        }
        internal event EventHandler Changed;
        public event ToolClickEventHandler ToolClick;
        public ToolsCollection Tools { get; } = new ToolsCollection();
        public List<UltraToolbar> Toolbars { get; } = new List<UltraToolbar>();
        public int DesignerFlags { get; set; }
        public Control DockWithinContainer { get; set; }
        public Type DockWithinContainerBaseType { get; set; }
        public int ShowFullMenusDelay { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        internal ToolBase Root(ToolBase tool) { return Tools[tool.Key] ?? tool; }
        internal void OnToolClick(ToolBase tool) { ToolClick?.Invoke(this, new ToolClickEventArgs(tool)); }
    }

    /// <summary>Shows the manager's toolbars docked at its position: menus and buttons with their captions.</summary>
    public class UltraToolbarsDockArea : Panel
    {
        UltraToolbarsManager manager;
        DockedPosition position;

        public DockedPosition DockedPosition
        {
            get { return position; }
            set
            {
                position = value;
                Dock = value == DockedPosition.Top ? DockStyle.Top : value == DockedPosition.Bottom ? DockStyle.Bottom
                    : value == DockedPosition.Left ? DockStyle.Left : DockStyle.Right;
            }
        }

        public UltraToolbarsManager ToolbarsManager
        {
            get { return manager; }
            set
            {
                manager = value;
                manager.Changed += (s, e) => Rebuild();
                Rebuild();
            }
        }

        void Rebuild()
        {
            // Toolbars are docked at the top unless placed elsewhere, so only the top area shows them.
            if (position != DockedPosition.Top) return;
            SuspendLayout();
            Controls.Clear();
            int height = 0;
            foreach (UltraToolbar toolbar in manager.Toolbars)
            {
                if (toolbar.NonInheritedTools.Count == 0) continue;
                bool menuBar = toolbar.NonInheritedTools.TrueForAll(t => manager.Root(t) is PopupMenuTool);
                ToolStrip strip = menuBar ? new MenuStrip() : new ToolStrip();
                strip.Name = toolbar.Key;
                strip.Dock = DockStyle.Top;
                strip.GripStyle = ToolStripGripStyle.Hidden;
                foreach (ToolBase tool in toolbar.NonInheritedTools)
                    strip.Items.Add(Item(tool, !menuBar));
                Controls.Add(strip);
                strip.BringToFront();
                height += strip.PreferredSize.Height;
            }
            Height = height;
            ResumeLayout();
        }

        ToolStripItem Item(ToolBase instance, bool button)
        {
            ToolBase tool = manager.Root(instance);
            ToolStripItem item;
            if (tool is PopupMenuTool popup)
            {
                ToolStripMenuItem menu = new ToolStripMenuItem(tool.SharedProps.Caption);
                foreach (ToolBase child in popup.Tools)
                    menu.DropDownItems.Add(Item(child, false));
                item = menu;
            }
            else
            {
                // Shows captions only: images, DisplayStyle and Shortcut are never used, unlike
                // Infragistics, which draws tool images and answers shortcut keys.
                item = button ? (ToolStripItem)new ToolStripButton(tool.SharedProps.Caption) : new ToolStripMenuItem(tool.SharedProps.Caption);
                item.Click += (s, e) => manager.OnToolClick(tool);
            }
            item.Name = tool.Key;
            item.Available = tool.SharedProps.Visible;
            item.Enabled = tool.SharedProps.Enabled;
            return item;
        }
    }
}

// Stand-in for the commercial Windows Forms control suite (Infragistics.* namespaces) that the
// designer code uses. Only the members the form's files use, on plain Windows Forms: the dock
// manager records its pane settings, the docking containers are panels that show what is added
// to them, and the status bar holds its panels' texts.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }

    public class Appearance
    {
        public string ForceApplyResources { get; set; }
        public object FontData { get; } = new object();
    }
}

namespace Infragistics.Win.UltraWinTabs
{
    public enum TabStyle { Default, Flat }
}

namespace Infragistics.Win.UltraWinToolbars
{
    public class RootToolsCollection { }
}

namespace Infragistics.Win.UltraWinDock
{
    public enum Location { Top, Bottom }
    public enum DockedLocation { DockedTop, DockedBottom }
    public enum ChildPaneStyle { TabGroup }

    public class GroupSettings
    {
        public Location TabLocation { get; set; }
        public Infragistics.Win.UltraWinTabs.TabStyle TabStyle { get; set; }
    }

    public class PaneSettings
    {
        public DefaultableBoolean ShowCaption { get; set; }
    }

    public class UltraDockManager : Component, ISupportInitialize
    {
        public GroupSettings DefaultGroupSettings { get; } = new GroupSettings();
        public PaneSettings DefaultPaneSettings { get; } = new PaneSettings();
        public List<DockAreaPane> DockAreas { get; } = new List<DockAreaPane>();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class DockablePaneBase
    {
        public Size Size { get; set; }
    }

    public class DockAreaPane : DockablePaneBase
    {
        public DockAreaPane(DockedLocation location, Guid id) { DockedLocation = location; }
        public DockedLocation DockedLocation { get; }
        public ChildPaneStyle ChildPaneStyle { get; set; }
        public List<DockablePaneBase> Panes { get; } = new List<DockablePaneBase>();
        public Size UnfilledSize { get; set; }
    }

    public class DockableControlPane : DockablePaneBase
    {
        public DockableControlPane(Guid id, Guid parentId, int parentIndex, Guid ownerId, int ownerIndex) { }
        public Control Control { get; set; }
        public string Key { get; set; }
        public Rectangle OriginalControlBounds { get; set; }
    }

    public class WindowDockingArea : Panel
    {
        public UltraDockManager Owner { get; set; }
    }

    public class DockableWindow : Panel
    {
        public UltraDockManager Owner { get; set; }
        // Takes no room until it is given a size, as a window that holds no docked pane.
        protected override Size DefaultSize => Size.Empty;
    }
}

namespace Infragistics.Win.UltraWinStatusBar
{
    public enum PanelSizingMode { Automatic, Spring }
    public enum PanelStyle { Text, Date, Time }

    public class UltraStatusPanel
    {
        public string Key { get; set; }
        public string Text { get; set; } = "";
        public PanelSizingMode SizingMode { get; set; }
        public PanelStyle Style { get; set; }
    }

    public class StatusPanelsCollection : List<UltraStatusPanel>
    {
        public UltraStatusPanel this[string key] => Find(panel => panel.Key == key);
    }

    public class UltraStatusBar : Control, ISupportInitialize
    {
        public StatusPanelsCollection Panels { get; } = new StatusPanelsCollection();
        public void BeginInit() { }
        public void EndInit() { }
    }
}

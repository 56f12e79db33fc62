// Stand-in for Infragistics.Win.UltraWinToolbars (not served by any registry): the toolbars
// manager with its ribbon, tabs, groups and button tools, and the dock areas, with the members
// this project calls. The top dock area shows the ribbon with Windows Forms controls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public enum ToolbarStyle { Default, Office2007, Office2010 }

    public enum FileMenuStyle { Default, ApplicationMenu, ViewMenu }

    public enum RibbonToolSize { Default, ImageOnly, Normal, Large }

    public enum DockedPosition { Left, Right, Top, Bottom }

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

    public class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(ToolBase tool)
        {
            Tool = tool;
        }

        public ToolBase Tool { get; private set; }
    }

    /// <summary>
    /// A tab, group or tool, found in its collection by its key.
    /// </summary>
    public abstract class KeyedItem
    {
        protected KeyedItem(string key)
        {
            Key = key;
        }

        public string Key { get; private set; }

        /// <summary>Raised when something that shows changes.</summary>
        internal event EventHandler Changed;

        protected void OnChanged()
        {
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }
    }

    public class KeyedCollection<T> : List<T> where T : KeyedItem
    {
        public T this[string key]
        {
            get { return this.First(item => item.Key == key); }
        }
    }

    public class RibbonTabCollectionBase : KeyedCollection<RibbonTab>
    {
    }

    public class RibbonGroupCollection : KeyedCollection<RibbonGroup>
    {
    }

    public class ToolsCollectionBase : KeyedCollection<ToolBase>
    {
    }

    public class AppearanceHolder
    {
        public Appearance Appearance { get; set; }
    }

    /// <summary>
    /// What every instance of a tool shares; the manager's tool of a key holds the real values.
    /// </summary>
    public class SharedProps : KeyedItem
    {
        private bool _enabled = true;
        private bool _visible = true;

        internal SharedProps(string key) : base(key)
        {
            AppearancesLarge = new AppearanceHolder();
            AppearancesSmall = new AppearanceHolder();
        }

        public string Caption { get; set; }
        public string CustomizerCaption { get; set; }
        public AppearanceHolder AppearancesLarge { get; private set; }
        public AppearanceHolder AppearancesSmall { get; private set; }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; OnChanged(); }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; OnChanged(); }
        }
    }

    public class InstanceProps
    {
        public RibbonToolSize PreferredSizeOnRibbon { get; set; }
        public RibbonToolSize MinimumSizeOnRibbon { get; set; }
    }

    public abstract class ToolBase : KeyedItem
    {
        protected ToolBase(string key) : base(key)
        {
            SharedProps = new SharedProps(key);
            InstanceProps = new InstanceProps();
        }

        public SharedProps SharedProps { get; private set; }
        public InstanceProps InstanceProps { get; private set; }

        public SharedProps SharedPropsInternal
        {
            get { return SharedProps; }
        }
    }

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key)
        {
        }
    }

    public class RibbonGroup : KeyedItem
    {
        private bool _visible = true;

        public RibbonGroup(string key) : base(key)
        {
            Tools = new ToolsCollectionBase();
        }

        public string Caption { get; set; }
        public ToolsCollectionBase Tools { get; private set; }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; OnChanged(); }
        }
    }

    public class RibbonTab : KeyedItem
    {
        public RibbonTab(string key) : base(key)
        {
            Groups = new RibbonGroupCollection();
        }

        public string Caption { get; set; }
        public RibbonGroupCollection Groups { get; private set; }
    }

    public class Ribbon : KeyedItem
    {
        private RibbonTab _selectedTab;
        private bool _visible;

        internal Ribbon() : base("Ribbon")
        {
            NonInheritedRibbonTabs = new RibbonTabCollectionBase();
        }

        public FileMenuStyle FileMenuStyle { get; set; }
        public RibbonTabCollectionBase NonInheritedRibbonTabs { get; private set; }

        public RibbonTabCollectionBase Tabs
        {
            get { return NonInheritedRibbonTabs; }
        }

        public RibbonTab SelectedTab
        {
            get { return _selectedTab; }
            set { _selectedTab = value; OnChanged(); }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; OnChanged(); }
        }
    }

    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        public UltraToolbarsManager(IContainer container)
        {
            container.Add(this);
            Ribbon = new Ribbon();
            Tools = new ToolsCollectionBase();
        }

        public Ribbon Ribbon { get; private set; }
        public ToolsCollectionBase Tools { get; private set; }
        public ToolbarStyle Style { get; set; }
        public int DesignerFlags { get; set; }
        public ContainerControl DockWithinContainer { get; set; }
        public Type DockWithinContainerBaseType { get; set; }
        public bool LockToolbars { get; set; }
        public bool Office2007UICompatibility { get; set; }
        public int ShowFullMenusDelay { get; set; }
        public bool ShowQuickCustomizeButton { get; set; }

        internal bool IsInitialized { get; private set; }

        public event ToolClickEventHandler ToolClick;

        internal event EventHandler Initialized;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            IsInitialized = true;
            if (Initialized != null)
                Initialized(this, EventArgs.Empty);
        }

        internal void OnToolClick(ToolBase tool)
        {
            if (ToolClick != null)
                ToolClick(this, new ToolClickEventArgs(tool));
        }
    }
}

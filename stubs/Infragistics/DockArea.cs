// Stand-in for Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea (not served by any
// registry): a strip docked at its DockedPosition. The top one shows the manager's ribbon: a tab
// per ribbon tab, a box per group and a button per tool, with the caption, image, visibility and
// enabled state of the manager's tool of that key.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public class UltraToolbarsDockArea : Control
    {
        private UltraToolbarsManager _manager;
        private DockedPosition _dockedPosition;
        private TabControl _tabs;
        private readonly List<KeyValuePair<Button, SharedProps>> _buttons = new List<KeyValuePair<Button, SharedProps>>();
        private readonly List<KeyValuePair<GroupBox, RibbonGroup>> _groups = new List<KeyValuePair<GroupBox, RibbonGroup>>();

        public int InitialResizeAreaExtent { get; set; }

        public DockedPosition DockedPosition
        {
            get { return _dockedPosition; }
            set
            {
                _dockedPosition = value;
                Dock = new[] { DockStyle.Left, DockStyle.Right, DockStyle.Top, DockStyle.Bottom }[(int)value];
            }
        }

        public UltraToolbarsManager ToolbarsManager
        {
            get { return _manager; }
            set
            {
                _manager = value;
                if (_manager.IsInitialized)
                    BuildRibbon();
                else
                    _manager.Initialized += (sender, e) => BuildRibbon();
            }
        }

        private void BuildRibbon()
        {
            if (DockedPosition != DockedPosition.Top)
                return;
            _tabs = new TabControl() { Dock = DockStyle.Fill };
            foreach (RibbonTab tab in _manager.Ribbon.Tabs)
            {
                TabPage page = new TabPage(tab.Caption) { Name = tab.Key, BackColor = BackColor };
                FlowLayoutPanel groups = new FlowLayoutPanel() { Dock = DockStyle.Fill, WrapContents = false };
                foreach (RibbonGroup group in tab.Groups)
                {
                    GroupBox box = new GroupBox() { Text = group.Caption, Height = 124 };
                    foreach (ToolBase tool in group.Tools)
                    {
                        box.Controls.Add(CreateButton(tool));
                    }
                    groups.Controls.Add(box);
                    group.Changed += (sender, e) => UpdateRibbon();
                    _groups.Add(new KeyValuePair<GroupBox, RibbonGroup>(box, group));
                }
                page.Controls.Add(groups);
                _tabs.TabPages.Add(page);
            }
            foreach (ToolBase tool in _manager.Tools)
            {
                tool.SharedProps.Changed += (sender, e) => UpdateRibbon();
            }
            _manager.Ribbon.Changed += (sender, e) => UpdateRibbon();
            Controls.Add(_tabs);
            UpdateRibbon();
        }

        /// <summary>
        /// A button with the caption and image of the manager's tool of the same key.
        /// </summary>
        private Button CreateButton(ToolBase tool)
        {
            bool large = tool.InstanceProps.PreferredSizeOnRibbon == RibbonToolSize.Large;
            SharedProps props = _manager.Tools.FirstOrDefault(t => t.Key == tool.Key)?.SharedProps ?? tool.SharedProps;
            Appearance appearance = props.AppearancesLarge.Appearance ?? props.AppearancesSmall.Appearance;
            int side = large ? 32 : 16;
            Button button = new Button()
            {
                Name = tool.Key,
                Text = props.Caption ?? tool.Key,
                Image = appearance != null && appearance.Image is Image ? new Bitmap((Image)appearance.Image, side, side) : null,
                Size = large ? new Size(64, 100) : new Size(124, 24),
                FlatStyle = FlatStyle.Flat,
                TextImageRelation = large ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText,
                TextAlign = large ? ContentAlignment.BottomCenter : ContentAlignment.MiddleLeft,
                ImageAlign = large ? ContentAlignment.TopCenter : ContentAlignment.MiddleLeft
            };
            button.FlatAppearance.BorderSize = 0;
            button.Click += (sender, e) => _manager.OnToolClick(tool);
            _buttons.Add(new KeyValuePair<Button, SharedProps>(button, props));
            return button;
        }

        /// <summary>
        /// Shows the ribbon, the groups and the tools as their state is now.
        /// </summary>
        private void UpdateRibbon()
        {
            _tabs.Visible = _manager.Ribbon.Visible;
            if (_manager.Ribbon.SelectedTab != null)
                _tabs.SelectedTab = _tabs.TabPages[_manager.Ribbon.SelectedTab.Key];
            foreach (KeyValuePair<Button, SharedProps> button in _buttons)
            {
                button.Key.Visible = button.Value.Visible;
                button.Key.Enabled = button.Value.Enabled;
            }
            foreach (KeyValuePair<GroupBox, RibbonGroup> group in _groups)
            {
                group.Key.Visible = group.Value.Visible;
                LayoutGroup(group.Key);
            }
        }

        /// <summary>
        /// Puts the shown buttons of a group in columns: a large button fills a column, small ones
        /// stack three to a column. The group is as wide as its columns.
        /// </summary>
        private void LayoutGroup(GroupBox box)
        {
            const int top = 18, columnHeight = 100;
            int x = 6, y = top, width = 0;
            foreach (KeyValuePair<Button, SharedProps> button in _buttons.Where(b => b.Key.Parent == box && b.Value.Visible))
            {
                if (y + button.Key.Height > top + columnHeight)
                {
                    x += width;
                    y = top;
                    width = 0;
                }
                button.Key.Location = new Point(x, y);
                y += button.Key.Height + 2;
                width = System.Math.Max(width, button.Key.Width + 2);
            }
            box.Width = x + width + 6;
        }
    }
}

// Stand-in for the Infragistics WinForms toolbars: only the members this program calls.
// The manager shows its toolbars as ToolStrips on its dock areas; clicking a tool raises ToolClick.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>
    /// Imitates the Infragistics toolbars manager by turning its toolbars into ToolStrips when
    /// EndInit runs, and raises ToolClick with the clicked tool instance. Style, docking
    /// permissions, docked rows and columns, menu delay and MDI merging are stored but ignored,
    /// while the library uses them to shape its bars.
    /// </summary>
    public enum ToolbarStyle { Office2003 }
    public enum ToolDisplayStyle { ImageAndText, ImageAndTextAlways, TextOnlyAlways }
    public enum DockedPosition { Top, Bottom, Left, Right }
    public enum DropDownArrowStyle { Segmented, Thin }

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

    public class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(ToolBase tool) { Tool = tool; }
        public ToolBase Tool { get; }
    }

    public class ToolAppearances
    {
        public Appearance Appearance { get; set; }
    }

    /// <summary>Properties shared by every instance of a tool with the same key (taken from the manager's Tools).</summary>
    public class SharedProps
    {
        public string Caption { get; set; }
        public string CustomizerCaption { get; set; }
        public string CustomizerDescription { get; set; }
        public ToolDisplayStyle? DisplayStyle { get; set; }
        public bool Visible { get; set; } = true;
        public ToolAppearances AppearancesSmall { get; } = new ToolAppearances();
    }

    public class InstanceProps
    {
        public bool IsFirstInGroup { get; set; }
    }

    public abstract class ToolBase
    {
        protected ToolBase(string key) { Key = key; }
        public string Key { get; }
        public SharedProps SharedProps { get; } = new SharedProps();
        public InstanceProps InstanceProps { get; } = new InstanceProps();
    }

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key) { }
    }

    public class PopupMenuTool : ToolBase
    {
        public PopupMenuTool(string key) : base(key) { }
        public DropDownArrowStyle DropDownArrowStyle { get; set; }
        public List<ToolBase> Tools { get; } = new List<ToolBase>();
    }

    public class ToolbarSettings
    {
        public DefaultableBoolean AllowCustomize { get; set; }
        public DefaultableBoolean AllowDockBottom { get; set; }
        public DefaultableBoolean AllowDockLeft { get; set; }
        public DefaultableBoolean AllowDockRight { get; set; }
        public DefaultableBoolean AllowFloating { get; set; }
        public DefaultableBoolean AllowHiding { get; set; }
        public TextPlacement CaptionPlacement { get; set; }
        public ToolDisplayStyle? ToolDisplayStyle { get; set; }
    }

    public class UltraToolbar
    {
        public UltraToolbar(string key) { }
        public int DockedColumn { get; set; }
        public int DockedRow { get; set; }
        public ToolbarSettings Settings { get; } = new ToolbarSettings();
        public string Text { get; set; }
        public List<ToolBase> Tools { get; } = new List<ToolBase>();
    }

    public class MenuSettings
    {
        public Appearance PressedAppearance { get; set; }
    }

    /// <summary>Strip along one edge of the container; holds the manager's toolbars docked there.</summary>
    public class UltraToolbarsDockArea : Control
    {
        private DockedPosition position;
        private UltraToolbarsManager manager;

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
            set { manager = value; value?.Areas.Add(this); }
        }

        internal void Fit()
        {
            int size = 0;
            foreach (Control c in Controls)
                size += Dock == DockStyle.Top || Dock == DockStyle.Bottom ? c.PreferredSize.Height : c.PreferredSize.Width;
            if (Dock == DockStyle.Top || Dock == DockStyle.Bottom) Height = size; else Width = size;
        }
    }

    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        internal readonly List<UltraToolbarsDockArea> Areas = new List<UltraToolbarsDockArea>();

        public UltraToolbarsManager(IContainer container)
        {
            container?.Add(this);
        }

        public int DesignerFlags { get; set; }
        public Control DockWithinContainer { get; set; }
        public ImageList ImageListSmall { get; set; }
        public ImageList ImageListLarge { get; set; }
        public bool MdiMergeable { get; set; }
        public MenuSettings MenuSettings { get; } = new MenuSettings();
        public int ShowFullMenusDelay { get; set; }
        public ToolbarStyle Style { get; set; }
        public List<UltraToolbar> Toolbars { get; } = new List<UltraToolbar>();
        public List<ToolBase> Tools { get; } = new List<ToolBase>();

        public event ToolClickEventHandler ToolClick;

        public void BeginInit() { }

        /// <summary>Builds one ToolStrip per toolbar in the top dock area (made on the container if the form has none).</summary>
        public void EndInit()
        {
            // Only the top dock area gets toolbars, and the strips are built once here, so later
            // changes to tools or toolbars are not shown, unlike the library, which updates its
            // bars live.
            UltraToolbarsDockArea area = Areas.Find(a => a.DockedPosition == DockedPosition.Top);
            if (area == null && DockWithinContainer != null && Toolbars.Count > 0)
            {
                area = new UltraToolbarsDockArea { DockedPosition = DockedPosition.Top, ToolbarsManager = this };
                DockWithinContainer.Controls.Add(area);
            }
            if (area == null) return;
            // A docked control added later is laid out first, so adding in reverse keeps the first toolbar on top.
            for (int i = Toolbars.Count - 1; i >= 0; i--)
            {
                UltraToolbar toolbar = Toolbars[i];
                ToolStrip strip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, Text = toolbar.Text };
                if (ImageListSmall != null) strip.ImageScalingSize = ImageListSmall.ImageSize;
                foreach (ToolBase tool in toolbar.Tools)
                {
                    if (tool.InstanceProps.IsFirstInGroup && strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                    strip.Items.Add(CreateItem(tool, toolbar.Settings, false));
                }
                area.Controls.Add(strip);
            }
            foreach (UltraToolbarsDockArea a in Areas) a.Fit();
        }

        private ToolStripItem CreateItem(ToolBase tool, ToolbarSettings settings, bool inMenu)
        {
            // Caption, image and visibility come from the manager's tool with the same key,
            // imitating the library's shared properties; an instance's own SharedProps are read
            // only when the manager holds no tool with that key.
            ToolBase shared = Tools.Find(t => t.Key == tool.Key) ?? tool;
            SharedProps props = shared.SharedProps;
            ToolStripItem item;
            if (shared is PopupMenuTool popup)
            {
                ToolStripDropDownItem dropDown = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
                foreach (ToolBase sub in popup.Tools) dropDown.DropDownItems.Add(CreateItem(sub, settings, true));
                item = dropDown;
            }
            else
            {
                item = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
                item.Click += (s, e) => ToolClick?.Invoke(this, new ToolClickEventArgs(tool));
            }
            item.Text = props.Caption ?? tool.Key;
            item.Image = Appearance.Resolve(props.AppearancesSmall.Appearance?.Image, ImageListSmall);
            ToolDisplayStyle style = props.DisplayStyle ?? settings.ToolDisplayStyle ?? ToolDisplayStyle.ImageAndText;
            item.DisplayStyle = item.Image == null || style == ToolDisplayStyle.TextOnlyAlways
                ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText;
            item.Available = props.Visible;
            return item;
        }
    }
}

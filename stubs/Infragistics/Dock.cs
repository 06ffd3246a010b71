// Stand-in for the Infragistics WinForms dock manager: only the members this program calls.
// Each control pane is shown in a captioned panel docked on its side of the host control; closing hides it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
    public enum DockedLocation { DockedTop, DockedBottom, DockedLeft, DockedRight, Floating }
    public enum ChildPaneStyle { TabGroup }
    public enum CaptionStyle { Always }

    public class PaneSettings
    {
        public DefaultableBoolean AllowClose { get; set; }
        public DefaultableBoolean AllowDockAsTab { get; set; }
        public DefaultableBoolean AllowDockBottom { get; set; }
        public DefaultableBoolean AllowDockLeft { get; set; }
        public DefaultableBoolean AllowDockRight { get; set; }
        public DefaultableBoolean AllowDockTop { get; set; }
        public DefaultableBoolean AllowDragging { get; set; }
        public DefaultableBoolean AllowFloating { get; set; }
        public DefaultableBoolean AllowMaximize { get; set; }
        public DefaultableBoolean AllowMinimize { get; set; }
        public DefaultableBoolean AllowPin { get; set; }
        public DefaultableBoolean AllowResize { get; set; }
    }

    public class DockablePaneBase
    {
        private bool closed;

        public bool Closed
        {
            get { return closed; }
            set { closed = value; UpdateShown(); }
        }

        public void Close() => Closed = true;
        public void Show() => Closed = false;

        internal virtual void UpdateShown() { }
    }

    public class DockableControlPane : DockablePaneBase
    {
        private Panel host;
        private Splitter splitter;
        private System.Windows.Forms.Control owner;

        public DockableControlPane(Guid id, Guid floatingParentId, DefaultableBoolean floatingState, Guid dockedParentId, int index) { }

        public System.Windows.Forms.Control Control { get; set; }
        public Size FlyoutSize { get; set; }
        public Rectangle OriginalControlBounds { get; set; }
        public bool Pinned { get; set; } = true;
        public Size Size { get; set; }
        public string Text { get; set; }
        public PaneSettings Settings { get; } = new PaneSettings();

        /// <summary>Moves the control into a captioned panel docked on the given side of the host.</summary>
        internal void Attach(System.Windows.Forms.Control hostControl, DockStyle side, Size size)
        {
            owner = hostControl;
            host = new Panel { Dock = side, Size = size };
            Label caption = new Label
            {
                Text = Text, Dock = DockStyle.Top, Height = 20, TextAlign = ContentAlignment.MiddleLeft,
                BackColor = SystemColors.ActiveCaption, ForeColor = SystemColors.ActiveCaptionText
            };
            Control.Parent?.Controls.Remove(Control);
            Control.Dock = DockStyle.Fill;
            host.Controls.Add(Control);
            host.Controls.Add(caption);
            splitter = new Splitter { Dock = side };
            // Docked controls are laid out from the last index down: put the panel, then the splitter, just outside the fill control.
            System.Windows.Forms.Control.ControlCollection controls = hostControl.Controls;
            int fill = -1;
            for (int i = 0; i < controls.Count; i++)
                if (controls[i].Dock == DockStyle.Fill && controls[i].Visible) fill = i;
            controls.Add(host);
            controls.Add(splitter);
            if (fill >= 0)
            {
                controls.SetChildIndex(splitter, fill + 1);
                controls.SetChildIndex(host, fill + 2);
            }
            UpdateShown();
        }

        /// <summary>Takes the panel off the host and gives the control back to the host, filling what the other panes leave.</summary>
        internal void Detach()
        {
            host?.Parent?.Controls.Remove(host);
            splitter?.Parent?.Controls.Remove(splitter);
            if (owner == null) return;
            owner.Controls.Add(Control);
            Control.BringToFront();
        }

        internal override void UpdateShown()
        {
            if (host == null) return;
            host.Visible = splitter.Visible = !Closed;
        }
    }

    public class DockAreaPane
    {
        public DockAreaPane(DockedLocation location, Guid id) { DockedLocation = location; }

        internal DockedLocation DockedLocation { get; }
        public ChildPaneStyle ChildPaneStyle { get; set; }
        public Guid DockedBefore { get; set; }
        public Point FloatingLocation { get; set; }
        public List<DockablePaneBase> Panes { get; } = new List<DockablePaneBase>();
        public Size Size { get; set; }
    }

    public class ControlPanesCollection
    {
        private readonly List<DockableControlPane> panes;

        internal ControlPanesCollection(List<DockableControlPane> panes) { this.panes = panes; }

        /// <summary>Takes the control's pane out of the dock manager; the control stays on the host control.</summary>
        public void Remove(System.Windows.Forms.Control control)
        {
            DockableControlPane pane = panes.Find(p => p.Control == control);
            if (pane == null) return;
            pane.Detach();
            panes.Remove(pane);
        }
    }

    public class UltraDockManager : Component, ISupportInitialize
    {
        private readonly List<DockableControlPane> panes = new List<DockableControlPane>();

        public UltraDockManager(IContainer container)
        {
            container?.Add(this);
            ControlPanes = new ControlPanesCollection(panes);
        }

        public CaptionStyle CaptionStyle { get; set; }
        public ControlPanesCollection ControlPanes { get; }
        public PaneSettings DefaultPaneSettings { get; } = new PaneSettings();
        public List<DockAreaPane> DockAreas { get; } = new List<DockAreaPane>();
        public System.Windows.Forms.Control HostControl { get; set; }

        public DockableControlPane PaneFromControl(System.Windows.Forms.Control control) => panes.Find(p => p.Control == control);

        public void BeginInit() { }

        /// <summary>Docks every control pane on its area's side of the host control (a floating area, or an unpinned pane, at the bottom).</summary>
        public void EndInit()
        {
            if (HostControl == null) return;
            foreach (DockAreaPane area in DockAreas)
            {
                DockStyle side = area.DockedLocation == DockedLocation.DockedTop ? DockStyle.Top
                    : area.DockedLocation == DockedLocation.DockedLeft ? DockStyle.Left
                    : area.DockedLocation == DockedLocation.DockedRight ? DockStyle.Right : DockStyle.Bottom;
                foreach (DockablePaneBase pane in area.Panes)
                {
                    if (pane is DockableControlPane controlPane && controlPane.Control != null)
                    {
                        // An unpinned pane flies out from the tab strip at the bottom: full width, FlyoutSize high.
                        if (!controlPane.Pinned && controlPane.FlyoutSize.Height > 0)
                            controlPane.Attach(HostControl, DockStyle.Bottom, new Size(area.Size.Width, controlPane.FlyoutSize.Height));
                        else
                            controlPane.Attach(HostControl, side, area.Size);
                        panes.Add(controlPane);
                    }
                }
            }
        }
    }

    /// <summary>Designer-made dock containers. The manager shows panes itself, so these stay hidden.</summary>
    public class DockAreaControl : Control
    {
        public DockAreaControl() { Visible = false; }
        public UltraDockManager Owner { get; set; }
    }

    public class WindowDockingArea : DockAreaControl { }
    public class UnpinnedTabArea : DockAreaControl { }
    public class AutoHideControl : DockAreaControl { }
    public class DockableWindow : DockAreaControl { }
}

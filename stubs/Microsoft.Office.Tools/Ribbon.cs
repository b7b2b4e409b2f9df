/*
 * Stand-in for the ribbon part of the Visual Studio Tools for Office runtime
 * (Microsoft.Office.Tools.Ribbon), which can't be had here: a ribbon's tabs, groups and controls
 * as plain objects, with the members the add-in calls and those the host (WordHost) uses to show
 * them, to raise a ribbon's Load and a control's Click.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Microsoft.Office.Core;

namespace Microsoft.Office.Tools.Ribbon
{
    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);

    public delegate void RibbonUIEventHandler(object sender, RibbonUIEventArgs e);

    public class RibbonControlEventArgs : EventArgs
    {
    }

    public class RibbonUIEventArgs : EventArgs
    {
    }

    public interface IRibbonExtension
    {
    }

    public class RibbonFactory
    {
        internal readonly List<RibbonBase> ribbons = new List<RibbonBase>();

        /// <summary>
        /// AfterOfficeId here only records the id and places nothing. In the VSTO runtime, a
        /// position built this way puts the control after the named built-in Office control.
        /// </summary>
        public RibbonPosition RibbonPosition { get; } = new RibbonPosition(null);

        public RibbonTab CreateRibbonTab() => new RibbonTab();

        public RibbonGroup CreateRibbonGroup() => new RibbonGroup();

        public RibbonButton CreateRibbonButton() => new RibbonButton();

        public RibbonGallery CreateRibbonGallery() => new RibbonGallery();

        public RibbonDropDownItem CreateRibbonDropDownItem() => new RibbonDropDownItem();
    }

    public class RibbonPosition
    {
        internal RibbonPosition(string officeId)
        {
            OfficeId = officeId;
        }

        public string OfficeId { get; }

        public RibbonPosition AfterOfficeId(string officeId) => new RibbonPosition(officeId);
    }

    public class RibbonBase : Component, IRibbonExtension
    {
        public RibbonBase(RibbonFactory factory)
        {
            Factory = factory;
            factory.ribbons.Add(this);
        }

        public RibbonFactory Factory { get; }

        public string Name { get; set; }

        public string RibbonType { get; set; }

        public IList<RibbonTab> Tabs { get; } = new List<RibbonTab>();

        public event RibbonUIEventHandler Load;

        /// <summary>Called by the host once the ribbon is shown.</summary>
        public void PerformLoad() => Load?.Invoke(this, new RibbonUIEventArgs());

        public void SuspendLayout()
        {
        }

        public void ResumeLayout(bool performLayout)
        {
        }
    }

    public class RibbonCollectionBase
    {
        private readonly RibbonFactory factory;

        public RibbonCollectionBase(RibbonFactory factory)
        {
            this.factory = factory;
        }

        protected T GetRibbon<T>() where T : RibbonBase => factory.ribbons.OfType<T>().FirstOrDefault();
    }

    public class RibbonComponent
    {
        public string Name { get; set; }

        public string Label { get; set; }

        public string OfficeImageId { get; set; }

        /// <summary>
        /// Empty here, so layout calls have no effect. In the VSTO runtime these suspend, resume
        /// and perform the component's layout.
        /// </summary>
        public void SuspendLayout()
        {
        }

        public void ResumeLayout(bool performLayout)
        {
        }

        public void PerformLayout()
        {
        }
    }

    public class RibbonTab : RibbonComponent
    {
        public IList<RibbonGroup> Groups { get; } = new List<RibbonGroup>();
    }

    public class RibbonGroup : RibbonComponent
    {
        public IList<RibbonControl> Items { get; } = new List<RibbonControl>();
    }

    public class RibbonDropDownItem : RibbonComponent
    {
        public object Tag { get; set; }
    }

    public class RibbonControl : RibbonComponent
    {
        private bool enabled = true;

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                EnabledChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler EnabledChanged;

        public RibbonControlSize ControlSize { get; set; }

        public bool ShowImage { get; set; }

        public RibbonPosition Position { get; set; }

        public event RibbonControlEventHandler Click;

        /// <summary>Called by the host when the user clicks the control.</summary>
        public void PerformClick() => Click?.Invoke(this, new RibbonControlEventArgs());
    }

    public class RibbonButton : RibbonControl
    {
    }

    public class RibbonGallery : RibbonControl
    {
        public IList<RibbonDropDownItem> Items { get; } = new List<RibbonDropDownItem>();

        public RibbonDropDownItem SelectedItem { get; set; }
    }
}

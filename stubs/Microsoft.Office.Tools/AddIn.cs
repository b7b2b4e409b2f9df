/*
 * Stand-in for the Visual Studio Tools for Office runtime (Microsoft.Office.Tools), which can't be
 * had here: an add-in's base class and its custom task panes, with the members the add-in calls
 * and those the host (WordHost) uses to start it and show it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;

namespace Microsoft.Office.Tools
{
    public abstract class AddInBase
    {
        public CustomTaskPaneCollection CustomTaskPanes { get; } = new CustomTaskPaneCollection();

        public event EventHandler Startup;

        /// <summary>Called by the host once the add-in is created.</summary>
        public void OnStartup() => Startup?.Invoke(this, EventArgs.Empty);

        /// <summary>Called by the host after the startup.</summary>
        public IRibbonExtension[] CreateRibbons() => CreateRibbonObjects();

        protected virtual IRibbonExtension[] CreateRibbonObjects() => new IRibbonExtension[0];
    }

    public class CustomTaskPane
    {
        private bool visible;

        internal CustomTaskPane(UserControl control, string title)
        {
            Control = control;
            Title = title;
        }

        public UserControl Control { get; }

        public string Title { get; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                VisibleChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler VisibleChanged;
    }

    public class CustomTaskPaneCollection : IEnumerable<CustomTaskPane>
    {
        private readonly List<CustomTaskPane> taskPanes = new List<CustomTaskPane>();

        public CustomTaskPane Add(UserControl control, string title)
        {
            var taskPane = new CustomTaskPane(control, title);
            taskPanes.Add(taskPane);
            return taskPane;
        }

        public IEnumerator<CustomTaskPane> GetEnumerator() => taskPanes.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace Microsoft.Office.Tools.Word
{
    public class ApplicationFactory
    {
        private readonly RibbonFactory ribbonFactory = new RibbonFactory();

        public RibbonFactory GetRibbonFactory() => ribbonFactory;
    }
}

/*
 * A user control that lists files dropped onto it, beside a vertical toolbar of commands. When a
 * drag enters, OnDragEnter offers a copy only if the working context's current library can add
 * files. OnDragDrop checks that again, then passes each dropped path, the current library and the
 * current workspace's local data directory to ContentController.AddFile, and lists each returned
 * File. sizeChanged lays out the toolbar and list on every Layout and SizeChanged event. Event
 * delegates are built in initializeHandlers, and attachWorkingContext and detachWorkingContext
 * subscribe and unsubscribe them in pairs.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1Command;
using BelteVel;
using MinoNor;
using SymeRix;
using DorveNex;
using IxlaRen;
using DrataVia;

namespace TelnoRa
{
    /// <summary>
    /// Content View derives from UserControl, and displays a ListView of files
    /// dropped onto it.
    /// </summary>
    public partial class ContentView : UserControl
    {
        ///////////////
        // Variables //
        ///////////////
        DorveNex.WorkspaceHandler mOnBeforeWorkspaceAddedHandler;
        DorveNex.WorkspaceHandler mOnAfterWorkspaceAddedHandler;
        IxlaRen.RemoveItemHandler mOnBeforeWorkspaceRemovedHandler;
        IxlaRen.RemoveItemHandler mOnAfterWorkspaceRemovedHandler;
        SymeRix.TaskHandler mOnBeforeTaskSelectedHandler;
        SymeRix.TaskHandler mOnAfterTaskSelectedHandler;
        SymeRix.ResourceHandler mOnBeforeResourceSelectedHandler;
        SymeRix.ResourceHandler mOnAfterResourceSelectedHandler;
        /// <summary>
        /// The drag handlers use this without a null check, so it must stay non-null; the
        /// constructor gives it a fresh context.
        /// </summary>
        WorkingContext mWorkingContext = null;
        /// <summary>
        /// The property only stores and returns this value; it does not touch the control's own
        /// Visible state.
        /// </summary>
        bool mIsVisible = false;

        ////////////////
        // Properties //
        ////////////////
        public MinoNor.WorkingContext WorkingContext
        {
            get { return mWorkingContext; }
            // Assigning only swaps the reference; subscribing to the new context's events is left
            // to attachWorkingContext.
            set { mWorkingContext = value; }
        }
        public bool IsVisible
        {
            get { return mIsVisible; }
            set { mIsVisible = value; }
        }

        /*****************
         * Construction  *
         *****************/
        public ContentView()
        {
            // InitializeComponent must come first, because it creates the command objects that
            // InitializeConfiguration assigns images to.
            InitializeComponent();
            InitializeConfiguration();

            WorkingContext = new WorkingContext();
        }
        private void initializeHandlers()
        {
            // The delegates are kept in fields, so detachWorkingContext removes the same instances
            // that attachWorkingContext added. If this has not run, the fields are null, and
            // adding a null delegate leaves the events unchanged.
            mOnBeforeWorkspaceAddedHandler
                = new DorveNex.WorkspaceHandler(this.OnBeforeWorkspaceAdded);
            mOnAfterWorkspaceAddedHandler
                = new DorveNex.WorkspaceHandler(this.OnAfterWorkspaceAdded);
            mOnBeforeWorkspaceRemovedHandler
                = new IxlaRen.RemoveItemHandler(this.OnBeforeWorkspaceRemoved);
            mOnAfterWorkspaceRemovedHandler
                = new IxlaRen.RemoveItemHandler(this.OnAfterWorkspaceRemoved);
            mOnBeforeTaskSelectedHandler
                = new SymeRix.TaskHandler(this.OnBeforeTaskSelected);
            mOnAfterTaskSelectedHandler
                = new SymeRix.TaskHandler(this.OnAfterTaskSelected);
            mOnBeforeResourceSelectedHandler
                = new SymeRix.ResourceHandler(this.OnBeforeResourceSelected);
            mOnAfterResourceSelectedHandler
                = new SymeRix.ResourceHandler(this.OnAfterResourceSelected);
        }

        /// <summary>
        /// Edit the configuration of the Content View
        /// </summary>
        public void EditConfiguration()
        {
        }

        /// <summary>
        /// Initialize the View
        /// </summary>
        public void InitializeConfiguration()
        {
            // Images are set at run time, on commands that the designer creates with Enabled set
            // to false.
            commandAdd.Image = CommonImages.GenericAdd24;
            commandRemove.Image = CommonImages.GenericSub24;
            commandConfigure.Image = CommonImages.GenericConfigure24;
        }
        private void attachWorkingContext(WorkingContext wc)
        {
            // Workspace add and remove events and task selection events are subscribed here, each
            // as a before and after pair.
            wc.BeforeWorkspaceAdded += mOnBeforeWorkspaceAddedHandler;
            wc.AfterWorkspaceAdded += mOnAfterWorkspaceAddedHandler;
            wc.BeforeWorkspaceRemoved += mOnBeforeWorkspaceRemovedHandler;
            wc.AfterWorkspaceRemoved += mOnAfterWorkspaceRemovedHandler;

            wc.BeforeTaskSelected += mOnBeforeTaskSelectedHandler;
            wc.AfterTaskSelected += mOnAfterTaskSelectedHandler;
        }
        private void detachWorkingContext(WorkingContext wc)
        {
            // This mirrors attachWorkingContext pair by pair; removing a handler that was never
            // added does nothing.
            wc.BeforeWorkspaceAdded -= mOnBeforeWorkspaceAddedHandler;
            wc.AfterWorkspaceAdded -= mOnAfterWorkspaceAddedHandler;
            wc.BeforeWorkspaceRemoved -= mOnBeforeWorkspaceRemovedHandler;
            wc.AfterWorkspaceRemoved -= mOnAfterWorkspaceRemovedHandler;

            wc.BeforeTaskSelected -= mOnBeforeTaskSelectedHandler;
            wc.AfterTaskSelected -= mOnAfterTaskSelectedHandler;
        }

        public void OnBeforeWorkspaceAdded(object sender, IWorkspace iw)
        {}

        public void OnAfterWorkspaceAdded(object sender, IWorkspace iw)
        {}

        public void OnBeforeWorkspaceRemoved(object sender, string id)
        {
        }

        public void OnAfterWorkspaceRemoved(object sender, string id)
        {}

        private void OnBeforeTaskSelected(object sender, Task task)
        {}

        private void OnAfterTaskSelected(object sender, Task task)
        {}

        private void OnBeforeResourceSelected(object sender, Resource resource)
        {}

        private void OnAfterResourceSelected(object sender, Resource resource)
        {}

        /*****************
         * Get data event handlers *
         *****************/
        private void OnDragDrop(object sender, DragEventArgs e)
        {
            // The check is repeated on drop, because the library's state may change between
            // DragEnter and DragDrop.
            if (mWorkingContext.CurrentLibrary.CanAddFiles == true)
            {
                // The workspace item is looked up by the current workspace's ID, and its local
                // data directory is where AddFile is given the files.
                MinoNor.Item workspace = Domain.GetItem(mWorkingContext.CurrentWorkspace.ID);
                string ws_dir = workspace.LocalDataDirectory;

                // GetData returns null when the drag carries no file list, for example dropped
                // text, so nothing is added.
                string[] data = (string[])e.Data.GetData(DataFormats.FileDrop);
                if ( data != null )
                {
                    for (int i = 0; i < data.Length; i++ )
                    {
                        // Items are added in drop order; dropping two files appends two items,
                        // each tagged with its File for OnDrawItem.
                        File file = ContentController.AddFile(mWorkingContext.CurrentLibrary, ws_dir, data[i]);
                        ListViewItem lvitem = new ListViewItem(file.DisplayName);
                        lvitem.Tag = file;
                        listView1.Items.Add(lvitem);
                    }
                }
            }
        }

        private void OnDragEnter(object sender, DragEventArgs e)
        {
            if (mWorkingContext.CurrentLibrary.CanAddFiles == true)
            {
                // Copy lets DragDrop fire; None shows the no-drop cursor, and no drop is
                // delivered.
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void OnDragLeave(object sender, EventArgs e)
        {
        }

        private void OnDragOver(object sender, DragEventArgs e)
        {
        }

        private void OnDrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // OwnerDraw is on, so each item is painted here; only its text is drawn with default
            // rendering. The cast throws if Tag holds anything other than a File.
            File file = (File)e.Item.Tag;
            e.DrawText();
        }

        private void OnDrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
        }

        /*****************
         * Main events   *
         *****************/
        private void sizeChanged()
        {
            // Example: a control 396 by 212 with a 35-wide toolbar puts the list at x 35, 361 wide
            // and 212 high, replacing the designer's placement.
            c1ToolBar1.Left = 0;
            c1ToolBar1.Top = 0;
            c1ToolBar1.Height = this.Height;

            listView1.Left = c1ToolBar1.Right ;
            listView1.Top = 0;
            listView1.Width = this.Width - c1ToolBar1.Width;
            listView1.Height = this.Height;
        }
        private void OnLayout(object sender, LayoutEventArgs e)
        {
            sizeChanged();
        }

        private void OnSizeChanged(object sender, EventArgs e)
        {
            sizeChanged();
        }
        
        private void commandConfigure_Click(object sender, ClickEventArgs e)
        {
            // commandConfigure starts disabled, so this runs only once it is enabled, and
            // EditConfiguration's body is empty.
            EditConfiguration();
        }

        /// <summary>
        /// Print the Content View
        /// </summary>
        public void Print()
        {
        }
    }

    class Utilities
    {
        public Utilities(){}
    }
}

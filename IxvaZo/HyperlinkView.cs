/*
 * Lists the hyperlinks tied to the working context's current task, with a vertical toolbar for
 * adding, editing and removing them. Assigning WorkingContext moves the four workspace and task
 * event subscriptions from the old context to the new one. Those events refresh the list and the
 * command states only while IsVisible is true. loadHyperlinks rebuilds the list from the task's
 * association IDs and gives each link an icon keyed by its file extension. Add, Edit and Remove
 * change the link library and task associations through controller calls, then update the list,
 * and clicking an item's lower text area opens its URL.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Command;

using BelteVel;
using FenvoVan;
using MinoNor;
using IxlaRen;
using ValtaTix;
using ElteNo;
using SymeRix;
using MeldaNo;
using DorveNex;

namespace IxvaZo
{
    /// <summary>
    /// Shows the hyperlinks associated with the current task.
    /// </summary>
    public class HyperlinkView : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The same delegate instances are used for subscribing and unsubscribing. They are created
        /// in initializeHandlers, which the constructor runs before the first WorkingContext
        /// assignment, so they exist when the setter attaches them.
        /// </summary>
        WorkspaceHandler mOnBeforeWorkspaceSelectedHandler = null;
        WorkspaceHandler mOnAfterWorkspaceSelectedHandler = null;

        TaskHandler mOnBeforeTaskSelectedHandler = null;
        TaskHandler mOnAfterTaskSelectedHandler = null;

        public WorkingContext WorkingContext
        {
            get { return mWorkingContext; }
            // The old context is detached before the new one is attached, so the control never
            // receives events from both. Setting null leaves it with no subscriptions, and the
            // list itself is not reloaded here.
            set 
            {
                if (mWorkingContext != null)
                {
                    detachWorkingContext(mWorkingContext);
                }
                mWorkingContext = value;
                if (mWorkingContext != null)
                {
                    attachWorkingContext(mWorkingContext);
                }
            }
        }

        WorkingContext mWorkingContext;

        private C1.Win.C1Command.C1ToolBar c1ToolBar1;
        private C1.Win.C1Command.C1CommandHolder c1CommandHolder1;
        private C1.Win.C1Command.C1Command commandAdd;
        private C1.Win.C1Command.C1Command commandEdit;
        private C1.Win.C1Command.C1Command commandRemove;
        private C1.Win.C1Command.C1Command commandConfigure;
        private C1.Win.C1Command.C1CommandLink c1CommandLink1;
        private C1.Win.C1Command.C1CommandLink c1CommandLink2;
        private C1.Win.C1Command.C1CommandLink c1CommandLink3;
        private C1.Win.C1Command.C1CommandLink c1CommandLink4;
        private ListView listView1;
        /// <summary>
        /// Starts false, so every event handler below ignores notifications until IsVisible is set
        /// to true.
        /// </summary>
        private bool mIsVisible;
        private ImageList imageList1;

        Hashtable mFileImages = new Hashtable();
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// InitializeComponent must run first because InitializeConfiguration sets images on the
        /// commands it creates. initializeHandlers must run before the WorkingContext assignment
        /// that attaches them.
        /// </summary>
        public HyperlinkView()
        {

            InitializeComponent();

            initializeHandlers();
            InitializeConfiguration();

            // set the empty working context
            WorkingContext = new WorkingContext();

        }

        private void initializeHandlers()
        {
            mOnBeforeWorkspaceSelectedHandler = new WorkspaceHandler(OnBeforeWorkspaceSelected);
            mOnAfterWorkspaceSelectedHandler = new WorkspaceHandler(OnAfterWorkspaceSelected);
            mOnBeforeTaskSelectedHandler = new TaskHandler(OnBeforeTaskSelected);
            mOnAfterTaskSelectedHandler = new TaskHandler(OnAfterTaskSelected);
        }

        public void EditConfiguration()
        {
        }

        /// <summary>
        /// Only assigns toolbar images. It touches the commands and needs InitializeComponent to
        /// have run.
        /// </summary>
        public void InitializeConfiguration()
        {
            commandAdd.Image = BelteVel.CommonImages.GenericAdd24; 
            commandEdit.Image = BelteVel.CommonImages.GenericEdit24; 
            commandRemove.Image = BelteVel.CommonImages.GenericSub24; 
            commandConfigure.Image = BelteVel.CommonImages.GenericConfigure24; 
        }

        private void attachWorkingContext(WorkingContext wc)
        {
            if (wc != null)
            {
                // get notifications for workspace events
                wc.BeforeWorkspaceSelected += mOnBeforeWorkspaceSelectedHandler;
                wc.AfterWorkspaceSelected += mOnAfterWorkspaceSelectedHandler;
                wc.BeforeTaskSelected += mOnBeforeTaskSelectedHandler;
                wc.AfterTaskSelected += mOnAfterTaskSelectedHandler;
            }
        }

        private void detachWorkingContext(WorkingContext wc)
        {
            if (wc != null)
            {
                // stop notifications for workspace events
                wc.BeforeWorkspaceSelected -= mOnBeforeWorkspaceSelectedHandler;
                wc.AfterWorkspaceSelected -= mOnAfterWorkspaceSelectedHandler;
                wc.BeforeTaskSelected -= mOnBeforeTaskSelectedHandler;
                wc.AfterTaskSelected -= mOnAfterTaskSelectedHandler;
            }
        }

        #region IWorkspaceNotification Members
        /// <summary>
        /// Workspace changes only recompute command states; the list is rebuilt by the task events.
        /// </summary>
        private void OnBeforeWorkspaceSelected(object sender, IWorkspace iw)
        {
            if (mIsVisible)
            {
                updateState();
            }
        }

        private void OnAfterWorkspaceSelected(object sender, IWorkspace iw)
        {
            if (mIsVisible)
            {
                updateState();
            }
        }

        /// <summary>
        /// The list is cleared before the task changes, so links of the previous task are not
        /// shown. With no items selected, updateState then leaves Edit and Remove disabled.
        /// </summary>
        private void OnBeforeTaskSelected(object sender, Task task)
        {
            if (mIsVisible)
            {
                listView1.Items.Clear();
                updateState();
            }
        }

        /// <summary>
        /// Rebuilds the list for the newly selected task before recomputing which commands are
        /// enabled.
        /// </summary>
        private void OnAfterTaskSelected(object sender, Task task)
        {
            if (mIsVisible)
            {
                loadHyperlinks();
                updateState();
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.c1ToolBar1 = new C1.Win.C1Command.C1ToolBar();
            this.listView1 = new System.Windows.Forms.ListView();
            this.c1CommandHolder1 = new C1.Win.C1Command.C1CommandHolder();
            this.commandAdd = new C1.Win.C1Command.C1Command();
            this.commandEdit = new C1.Win.C1Command.C1Command();
            this.commandRemove = new C1.Win.C1Command.C1Command();
            this.commandConfigure = new C1.Win.C1Command.C1Command();
            this.c1CommandLink1 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink2 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink3 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink4 = new C1.Win.C1Command.C1CommandLink();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.c1CommandHolder1)).BeginInit();
            this.SuspendLayout();
            // 
            // c1ToolBar1
            // 
            this.c1ToolBar1.AccessibleName = "Tool Bar";
            this.c1ToolBar1.AutoSize = false;
            this.c1ToolBar1.CommandHolder = this.c1CommandHolder1;
            this.c1ToolBar1.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.c1CommandLink1,
            this.c1CommandLink2,
            this.c1CommandLink3,
            this.c1CommandLink4});
            this.c1ToolBar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.c1ToolBar1.Horizontal = false;
            this.c1ToolBar1.Location = new System.Drawing.Point(0, 0);
            this.c1ToolBar1.MinButtonSize = 32;
            this.c1ToolBar1.Movable = false;
            this.c1ToolBar1.Name = "c1ToolBar1";
            this.c1ToolBar1.Size = new System.Drawing.Size(35, 231);
            this.c1ToolBar1.Text = "c1ToolBar1";
            this.c1ToolBar1.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Blue;
            this.c1ToolBar1.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Blue;
            // 
            // listView1
            // 
            this.listView1.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView1.BackColor = System.Drawing.Color.Ivory;
            this.listView1.HotTracking = true;
            this.listView1.HoverSelection = true;
            this.listView1.LargeImageList = this.imageList1;
            this.listView1.Location = new System.Drawing.Point(41, 3);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(408, 225);
            this.listView1.SmallImageList = this.imageList1;
            this.listView1.TabIndex = 1;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseClick);
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // c1CommandHolder1
            // 
            this.c1CommandHolder1.Commands.Add(this.commandAdd);
            this.c1CommandHolder1.Commands.Add(this.commandEdit);
            this.c1CommandHolder1.Commands.Add(this.commandRemove);
            this.c1CommandHolder1.Commands.Add(this.commandConfigure);
            this.c1CommandHolder1.Owner = this;
            // 
            // commandAdd
            // 
            this.commandAdd.Enabled = false;
            this.commandAdd.Name = "commandAdd";
            this.commandAdd.Text = "Add";
            this.commandAdd.Click += new C1.Win.C1Command.ClickEventHandler(this.commandAdd_Click);
            // 
            // commandEdit
            // 
            this.commandEdit.Enabled = false;
            this.commandEdit.Name = "commandEdit";
            this.commandEdit.Text = "Edit";
            this.commandEdit.Click += new C1.Win.C1Command.ClickEventHandler(this.commandEdit_Click);
            // 
            // commandRemove
            // 
            this.commandRemove.Enabled = false;
            this.commandRemove.Name = "commandRemove";
            this.commandRemove.Text = "Remove";
            this.commandRemove.Click += new C1.Win.C1Command.ClickEventHandler(this.commandRemove_Click);
            // 
            // commandConfigure
            // 
            this.commandConfigure.Name = "commandConfigure";
            this.commandConfigure.Text = "Configure";
            this.commandConfigure.Click += new C1.Win.C1Command.ClickEventHandler(this.commandConfigure_Click);
            // 
            // c1CommandLink1
            // 
            this.c1CommandLink1.Command = this.commandAdd;
            // 
            // c1CommandLink2
            // 
            this.c1CommandLink2.Command = this.commandEdit;
            this.c1CommandLink2.SortOrder = 1;
            // 
            // c1CommandLink3
            // 
            this.c1CommandLink3.Command = this.commandRemove;
            this.c1CommandLink3.Delimiter = true;
            this.c1CommandLink3.SortOrder = 2;
            // 
            // c1CommandLink4
            // 
            this.c1CommandLink4.Command = this.commandConfigure;
            this.c1CommandLink4.Delimiter = true;
            this.c1CommandLink4.SortOrder = 3;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(32, 32);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // HyperlinkView
            // 
            this.BackColor = System.Drawing.Color.Ivory;
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.c1ToolBar1);
            this.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "HyperlinkView";
            this.Size = new System.Drawing.Size(452, 231);
            ((System.ComponentModel.ISupportInitialize)(this.c1CommandHolder1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Icons are cached in imageList1 under the extension string. With two links ending in
        /// ".pdf", the first adds an icon and gets its index (0 after a fresh reload), and the
        /// second finds the key and reuses index 0.
        /// </summary>
        void resolveBitmap(Hyperlink hl)
        {
            // see if the file is already among those
            // resolved
            string fileExt = hl.FileExtension;
            if (imageList1.Images.ContainsKey(fileExt))
            {
                hl.FileExtensionImageIndex = imageList1.Images.IndexOfKey(fileExt);
            }
            else
            {
                Icon img = FileImages.GetFileIcon(fileExt);

                // add to the list of images
                imageList1.Images.Add(fileExt, img.ToBitmap());
                hl.FileExtensionImageIndex = imageList1.Images.IndexOfKey(fileExt);
            }
        }
        /// <summary>
        /// The image list is cleared together with the items, so icon indices start again from 0 on
        /// every reload and match only the images added during this pass. Each item is keyed by the
        /// link ID and its Tag holds the Hyperlink, which the click, edit and remove handlers read
        /// back.
        /// </summary>
        void loadHyperlinks()
        {
            listView1.BeginUpdate();
            listView1.Items.Clear();
            imageList1.Images.Clear();

            // If either the hyperlink library or the task is missing, the list stays empty.
            if (mWorkingContext.CurrentHyperlinks != null &&
                mWorkingContext.CurrentTask != null)
            {
                foreach (string linkid in mWorkingContext.CurrentTask.AssociationIDs)
                {
                    Hyperlink link = mWorkingContext.CurrentHyperlinks.FindLink(linkid);
                    // Association IDs with no matching link in the library are skipped without
                    // error.
                    if (link != null)
                    {
                        resolveBitmap(link);

                        ListViewItem item = listView1.Items.Add(
                            link.ID,
                            link.DisplayName,
                            link.FileExtensionImageIndex);
                        item.Tag = link;
                    }
                }
            }
            listView1.EndUpdate();
        }

        #region Menu Command Handlers
        private void commandConfigure_Click(object sender, System.EventArgs e)
        {
            EditConfiguration();
        }
        private void commandAdd_Click(object sender, System.EventArgs e)
        {
            Add();
        }
        private void commandRemove_Click(object sender, System.EventArgs e)
        {
            Remove();
        }
        private void commandEdit_Click(object sender, System.EventArgs e)
        {
            Edit();
        }
        #endregion

        /// <summary>
        /// Clicks outside any item, or on an item without a Hyperlink tag, do nothing.
        /// </summary>
        private void listView1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ListViewHitTestInfo hitTest = listView1.HitTest(e.X, e.Y);
            if (hitTest == null || hitTest.Item == null)
            {
                return;
            }

            ListViewItem item = hitTest.Item;
            Hyperlink hl = (Hyperlink)item.Tag;
            if (hl == null)
            {
                return;
            }
            
            // test only for the bottom text area
            Rectangle R;
            // Only the part of the item below its top 33 pixels counts. For bounds Y=10 and
            // Height=60, the rectangle spans Y 43 to 70, so a click at Y=30 is ignored.
            R = new Rectangle(
                new Point(
                item.Bounds.X,
                item.Bounds.Y + 33),
                new Size(
                item.Bounds.Width,
                item.Bounds.Height - 33)
                );

            if (R.Contains(e.X, e.Y))
            {
                try
                {
                    // The URL is handed to the operating system to open. Any exception it raises
                    // is shown to the user as a message box instead of propagating.
                    System.Diagnostics.Process.Start(hl.URL);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message);
                }
            }
        }

        private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            updateState();
        }

        /// <summary>
        /// Configure is never touched here and stays enabled. Add, Edit and Remove are all disabled
        /// when there is no task.
        /// </summary>
        void updateState()
        {
            if (mWorkingContext == null ||
                mWorkingContext.CurrentTask == null)
            {
                commandAdd.Enabled = false;
                commandEdit.Enabled = false;
                commandRemove.Enabled = false;
                return;
            }

            bool canEdit = false;
            if (mWorkingContext.CurrentTask != null)
            {
                canEdit = mWorkingContext.CurrentTask.CanEdit;
            }

            commandAdd.Enabled = canEdit;
            // Edit and Remove need both an editable task and at least one selected item. Add needs
            // only an editable task.
            commandEdit.Enabled = (canEdit && (listView1.SelectedItems.Count > 0));
            commandRemove.Enabled = (canEdit && (listView1.SelectedItems.Count > 0));
        }

        /// <summary>
        /// On OK, the new link is created in the current workspace's library and associated with
        /// the task, and the whole list is then reloaded so the new item gets its icon. The dialog
        /// is disposed whether or not OK was chosen.
        /// </summary>
        public void Add()
        {
            // With no task, nothing can be added (as updateState disables the command).
            if (mWorkingContext == null || mWorkingContext.CurrentTask == null)
            {
                return;
            }

            // edit the link information
            AddEditLink dlg = new AddEditLink();
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // add the link to the library
                Hyperlink link = HyperlinksController.AddLink(
                    mWorkingContext.CurrentWorkspace.Hyperlinks,
                    dlg.URLLink,
                    dlg.DisplayName,
                    dlg.Description
                    );

                // associate the link with the current task
                ProjectController.AddAssociation(
                    mWorkingContext.CurrentWorkspace.Project,
                    mWorkingContext.CurrentTask.ID,
                    link.ID);

                loadHyperlinks();
            }
            dlg.Dispose();
        }

        /// <summary>
        /// One dialog is shown for each selected item, one after another. Cancelling one skips only
        /// that item.
        /// </summary>
        public void Edit()
        {
            foreach (ListViewItem lvwItem in listView1.SelectedItems)
            {
                Hyperlink hl = (Hyperlink)lvwItem.Tag;

                AddEditLink dlg = new AddEditLink(hl);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    //Change the library
                    HyperlinksController.UpdateLink(
                        mWorkingContext.CurrentHyperlinks,
                        hl.ID,
                        dlg.DisplayName,
                        dlg.Description,
                        dlg.URLLink);

                    // The item text is read from the Hyperlink object after the update call rather
                    // than from the dialog.
                    lvwItem.Text = hl.DisplayName;
                }
                dlg.Dispose();
            }
        }

        /// <summary>
        /// All removals for the current selection happen inside one transaction on the current
        /// project, opened before the loop and committed after it. Each selected link loses its
        /// association with the task, its list item and its entry in the workspace library.
        /// </summary>
        public void Remove()
        {
            if (mWorkingContext.CurrentTask != null)
            {
                mWorkingContext.CurrentProject.OpenTransaction("HyperlinkView_commandRemove");

                foreach (ListViewItem lvwItem in listView1.SelectedItems)
                {
                    Hyperlink hl = (Hyperlink)lvwItem.Tag;

                    // remove the association with the current task
                    ProjectController.RemoveAssociation(mWorkingContext.CurrentProject, mWorkingContext.CurrentTask.ID, hl.ID);
                    listView1.Items.Remove(lvwItem);
                    HyperlinksController.RemoveLink(mWorkingContext.CurrentWorkspace.Hyperlinks, hl.ID);

                }

                mWorkingContext.CurrentProject.CommitTransaction();
            }
        }

        public void Print()
        {

        }

        /// <summary>
        /// Setting true reloads the list and the command states. Setting false leaves the current
        /// items in place but stops event-driven refreshes until it is set true again.
        /// </summary>
        public bool IsVisible
        {
            get { return mIsVisible; }
            set
            {
                mIsVisible = value;
                if (mIsVisible)
                {
                    // this may have been null at startup
                    loadHyperlinks();
                    updateState();
                }
            }
        }

        static Brush sBrush = new SolidBrush(Color.Navy);
        static Font sFont = new System.Drawing.Font("corbel", 10, FontStyle.Regular);
    } // end of class HyperlinkView
}

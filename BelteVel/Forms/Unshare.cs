/*
 * Shows a modal dialog that stops sharing one workspace leaf and lets the user choose how much
 * server data to delete first. The constructor builds the controls, applies configurable captions
 * and shows the leaf's display name. Yes, Yes to All, or the Shown event when YesToAll was preset,
 * call execute. execute opens a connection for the workspace, runs at most one delete picked by
 * the checked radio button and clears task and resource server links after that delete, then marks
 * the leaf local and saves it. No only closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValsaFen.Interfaces;
using ValsaFen.Information;
using GaldaBex;
using MinoNor;
using SymeRix;
using FenvoVan;
using FenvoVan.Forms.Application;
using MeldaNo;
using BelteVel.Classes;

namespace BelteVel.Forms
{
  /// <summary>
  /// Only one of the four radio buttons can be checked, and "leave shared data" is checked by
  /// default.
  /// </summary>
  public class Unshare : Form
  {
    /// <summary>
    /// The leaf being unshared; it is set once in the constructor and read by execute and
    /// removeHyperlinks.
    /// </summary>
    private Leaf mLeaf;
    /// <summary>
    /// Backing flag for YesToAll; the Shown handler reads it to run without user input, and the Yes
    /// to All click sets it directly.
    /// </summary>
    private bool mYesToAll;

    private System.ComponentModel.IContainer components = null;
    private C1.Win.C1Input.C1Button buttonYesToAll;
    private C1.Win.C1Input.C1Button buttonNo;
    private C1.Win.C1Input.C1Button buttonYes;
    private System.Windows.Forms.Label labelUnsharing;
    private C1.Win.C1SuperTooltip.C1SuperLabel labelWorkspaceName;
    private C1.Win.C1Ribbon.C1StatusBar statusBar;
    private C1.Win.C1Ribbon.RibbonProgressBar ribbonProgressBar1;
    private C1.Win.C1Ribbon.RibbonLabel ribbonLabel1;
    private System.Windows.Forms.RadioButton radioButtonLeaveData;
    private System.Windows.Forms.RadioButton radioButtonRemoveTasks;
    private System.Windows.Forms.RadioButton radioButtonRemoveWorkspace;
    private System.Windows.Forms.RadioButton radioButtonRemoveList;
    private System.Windows.Forms.Panel panel1;
    private FenvoVan.Banner banner1;

    public bool YesToAll
    {
      get { return mYesToAll; }
      // Setting true disables all three buttons; setting false does not enable them again.
      set
      {
        mYesToAll = value;
        if( mYesToAll == true )
        {
          buttonYesToAll.Enabled=false;
          buttonYes.Enabled=false;
          buttonNo.Enabled=false;
        }
      }
    }

    /// <summary>
    /// The four radio buttons share the form as their container, so setting one of these properties
    /// true unchecks the others; setting it false can leave none checked, and then execute deletes
    /// nothing on the server yet still unshares locally.
    /// </summary>
    public bool LeaveData
    {
      get { return radioButtonLeaveData.Checked; }
      set { radioButtonLeaveData.Checked = value; }
    }

    public bool RemoveTasks
    {
      get { return radioButtonRemoveTasks.Checked; }
      set { radioButtonRemoveTasks.Checked = value; }
    }

    public bool RemoveList
    {
      get { return radioButtonRemoveList.Checked; }
      set { radioButtonRemoveList.Checked = value; }
    }

    public bool RemoveWorkspace
    {
      get { return radioButtonRemoveWorkspace.Checked; }
      set { radioButtonRemoveWorkspace.Checked = value; }
    }

    public Unshare( Leaf leaf )
    {
      InitializeComponent();
      // Runs after InitializeComponent so the configured captions replace the designer's default
      // texts.
      InitializeConfiguration();
      Icon = FenvoVan.CommonImages.ActiveIcon;

      mLeaf = leaf;
      // leaf must not be null, since its DisplayName is read here.
      labelWorkspaceName.Text = mLeaf.DisplayName;
    }

    public void EditConfiguration()
    {
      Logger.EnteringMethod();

      // Each name identifies a caption that the configuration dialog can edit.
      List<string> activities = new List<string>();
      activities.Add( "Unsharing" );
      activities.Add( "LeaveSharedData" );
      activities.Add( "RemoveTasks" );
      activities.Add( "RemoveList" );
      activities.Add( "RemoveWorkspace" );
      activities.Add( "YesToAll" );
      activities.Add( "OK" );
      activities.Add( "Cancel" );

      FenvoVan.Forms.Application.Configuration dlg = new FenvoVan.Forms.Application.Configuration( activities );
      // Captions are reapplied only when the configuration dialog is accepted.
      if( dlg.ShowDialog( this ) == DialogResult.OK )
        InitializeConfiguration();
      // A form shown with ShowDialog is not disposed when it closes, so it is released here.
      dlg.Dispose();

      Logger.ExitingMethod();
    }

    public void InitializeConfiguration()
    {
      Logger.EnteringMethod();

      labelUnsharing.Text = ApplicationConfiguration.LabelUnsharing;
      radioButtonLeaveData.Text = ApplicationConfiguration.RadioButtonLeaveSharedData;
      radioButtonRemoveTasks.Text = ApplicationConfiguration.RadioButtonRemoveTasks;
      radioButtonRemoveList.Text = ApplicationConfiguration.RadioButtonRemoveList;
      radioButtonRemoveWorkspace.Text = ApplicationConfiguration.RadioButtonRemoveWorkspace;
      buttonYesToAll.Text = ApplicationConfiguration.ButtonYesToAll;

      Logger.ExitingMethod();
    }

    private void buttonYesToAll_Click( object sender, EventArgs e )
    {
      // This sets the field directly, so the buttons stay enabled during execute.
      mYesToAll = true;
      execute();
      Close();
    }

    private void buttonYes_Click( object sender, EventArgs e )
    {
      // Unlike Yes to All, this leaves mYesToAll false, which the caller can read back through
      // YesToAll.
      execute();
      Close();
    }
    
    private void buttonNo_Click( object sender, EventArgs e )
    {
      // buttonNo is also the form's CancelButton, so pressing Escape takes this path and changes
      // nothing.
      Close();
    }

    private void removeHyperlinks()
    {
      // With no leaf, it returns before opening a transaction.
      if( mLeaf == null )
        return;

      // The edits to tasks and resources are grouped in one project transaction, committed after
      // both loops.
      mLeaf.IWorkspace.Project.OpenTransaction( "removeHyperlinks" );

      foreach( Task task in mLeaf.IWorkspace.Project.Tasks )
      {
        // Blank strings, not null, are written to both the ID and the URL of every task and
        // resource.
        task.ServerID = "";
        task.ServerURL = "";
      }

      foreach( Resource resource in mLeaf.IWorkspace.Project.Resources )
      {
        resource.ServerID = "";
        resource.ServerURL = "";
      }

      mLeaf.IWorkspace.Project.CommitTransaction();
    }

    private void execute()
    {
      // A null connection skips every server delete, but the workspace is still marked local
      // below.
      IConnection connection = ConnectionFactory.CreateConnection( mLeaf.IWorkspace );

      // Checked in the order workspace, list, tasks; since the radio buttons are exclusive, at
      // most one server delete runs per call.
      if( radioButtonRemoveWorkspace.Checked == true )
      {
        if( connection != null )
        {
          // MessageBoxDefaultButton.Button2 makes No the default, so pressing Enter declines the
          // site removal.
          if( MessageBox.Show( "This operation will remove the SharePoint Site. Do you wish to continue?", BaseConfiguration.IntelliGanttDisplayName, 
                              MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2 ) == DialogResult.Yes )
          {
            // Progress is scaled to the status-bar progress bar's Maximum, which is 150 as set in
            // InitializeComponent.
            connection.ActivityReporter = new ActivityReporter( ribbonProgressBar1.Maximum, statusBar, null, ribbonLabel1, ribbonProgressBar1 );
            connection.DeleteWorkspace();
            // Links are cleared only after the server-side delete returns; with "leave shared
            // data" the task and resource links are kept.
            removeHyperlinks();
          }
          else
          {
            // Returning here skips the local unsharing steps below, so the leaf stays shared and
            // the caller sees Cancel.
            DialogResult = DialogResult.Cancel;
            return;
          }
        }
      }
      else if( radioButtonRemoveList.Checked == true )
      {
        if( connection != null )
        {
          connection.ActivityReporter = new ActivityReporter( ribbonProgressBar1.Maximum, statusBar, null, ribbonLabel1, ribbonProgressBar1 );
          connection.DeleteProject();
          removeHyperlinks();
        }
      }
      else if( radioButtonRemoveTasks.Checked == true )
      {
        if( connection != null )
        {
          connection.ActivityReporter = new ActivityReporter( ribbonProgressBar1.Maximum, statusBar, null, ribbonLabel1, ribbonProgressBar1 );
          connection.DeleteTasks();
          removeHyperlinks();
        }
      }

      // These steps run for every choice, including leaving the shared data, so the workspace
      // ends up local and saved unless removing the site was declined.
      mLeaf.IsShared = false;
      mLeaf.IsLocal = true;
      mLeaf.IWorkspace.ClearShare();
      // Leaf data is saved after the flags and ClearShare, so the saved copy already shows it
      // unshared; Domain.SaveWorkspaces then writes the workspace list.
      mLeaf.SaveLocalData();
      Domain.SaveWorkspaces();
    }

    /// <summary>
    /// When YesToAll was set before the dialog is shown, the chosen action runs at once with no
    /// user input and the dialog closes.
    /// </summary>
    private void Unshare_Shown( object sender, EventArgs e )
    {
      // Running in Shown rather than in the constructor means the form and its status bar are on
      // screen while the deletes run.
      if( mYesToAll == true )
      {
        execute();
        Close();
      }
    }

    protected override void Dispose( bool disposing )
    {
      // Child components are released only when disposing is true, that is, when called through
      // Dispose rather than from a finalizer.
      if( disposing && ( components != null ) )
        components.Dispose();
      base.Dispose( disposing );
    }

    /// <summary>
    /// Yes is the AcceptButton and No the CancelButton. Each button carries a DialogResult: OK for
    /// Yes to All, Yes for Yes and No for No. The leave-data radio button starts checked, the
    /// progress bar's Maximum of 150 is what execute passes to ActivityReporter, and the Shown
    /// handler is attached here.
    /// </summary>
    private void InitializeComponent()
    {
      this.buttonYesToAll = new C1.Win.C1Input.C1Button();
      this.buttonNo = new C1.Win.C1Input.C1Button();
      this.buttonYes = new C1.Win.C1Input.C1Button();
      this.labelUnsharing = new System.Windows.Forms.Label();
      this.labelWorkspaceName = new C1.Win.C1SuperTooltip.C1SuperLabel();
      this.statusBar = new C1.Win.C1Ribbon.C1StatusBar();
      this.ribbonProgressBar1 = new C1.Win.C1Ribbon.RibbonProgressBar();
      this.ribbonLabel1 = new C1.Win.C1Ribbon.RibbonLabel();
      this.radioButtonLeaveData = new System.Windows.Forms.RadioButton();
      this.radioButtonRemoveTasks = new System.Windows.Forms.RadioButton();
      this.radioButtonRemoveWorkspace = new System.Windows.Forms.RadioButton();
      this.radioButtonRemoveList = new System.Windows.Forms.RadioButton();
      this.panel1 = new System.Windows.Forms.Panel();
      this.banner1 = new FenvoVan.Banner();
      ( (System.ComponentModel.ISupportInitialize)( this.statusBar ) ).BeginInit();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // buttonYesToAll
      // 
      this.buttonYesToAll.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
      this.buttonYesToAll.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonYesToAll.Location = new System.Drawing.Point( 12, 182 );
      this.buttonYesToAll.Name = "buttonYesToAll";
      this.buttonYesToAll.Size = new System.Drawing.Size( 75, 23 );
      this.buttonYesToAll.TabIndex = 5;
      this.buttonYesToAll.Text = "Yes to All";
      this.buttonYesToAll.UseVisualStyleBackColor = true;
      this.buttonYesToAll.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
      this.buttonYesToAll.Click += new System.EventHandler( this.buttonYesToAll_Click );
      // 
      // buttonNo
      // 
      this.buttonNo.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.buttonNo.DialogResult = System.Windows.Forms.DialogResult.No;
      this.buttonNo.Location = new System.Drawing.Point( 454, 182 );
      this.buttonNo.Name = "buttonNo";
      this.buttonNo.Size = new System.Drawing.Size( 75, 23 );
      this.buttonNo.TabIndex = 7;
      this.buttonNo.Text = "No";
      this.buttonNo.UseVisualStyleBackColor = true;
      this.buttonNo.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
      this.buttonNo.Click += new System.EventHandler( this.buttonNo_Click );
      // 
      // buttonYes
      // 
      this.buttonYes.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.buttonYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
      this.buttonYes.Location = new System.Drawing.Point( 373, 182 );
      this.buttonYes.Name = "buttonYes";
      this.buttonYes.Size = new System.Drawing.Size( 75, 23 );
      this.buttonYes.TabIndex = 6;
      this.buttonYes.Text = "Yes";
      this.buttonYes.UseVisualStyleBackColor = true;
      this.buttonYes.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
      this.buttonYes.Click += new System.EventHandler( this.buttonYes_Click );
      // 
      // labelUnsharing
      // 
      this.labelUnsharing.AutoSize = true;
      this.labelUnsharing.Location = new System.Drawing.Point( 12, 79 );
      this.labelUnsharing.MaximumSize = new System.Drawing.Size( 432, 15 );
      this.labelUnsharing.Name = "labelUnsharing";
      this.labelUnsharing.Size = new System.Drawing.Size( 71, 15 );
      this.labelUnsharing.TabIndex = 2;
      this.labelUnsharing.Text = "Unsharing...";
      // 
      // labelWorkspaceName
      // 
      this.labelWorkspaceName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.labelWorkspaceName.Location = new System.Drawing.Point( 12, 97 );
      this.labelWorkspaceName.Name = "labelWorkspaceName";
      this.labelWorkspaceName.Size = new System.Drawing.Size( 517, 28 );
      this.labelWorkspaceName.TabIndex = 0;
      this.labelWorkspaceName.UseMnemonic = true;
      // 
      // statusBar
      // 
      this.statusBar.LeftPaneItems.Add( this.ribbonProgressBar1 );
      this.statusBar.LeftPaneItems.Add( this.ribbonLabel1 );
      this.statusBar.Name = "statusBar";
      // 
      // ribbonProgressBar1
      // 
      this.ribbonProgressBar1.ID = "ribbonProgressBar1";
      this.ribbonProgressBar1.Maximum = 150;
      this.ribbonProgressBar1.Width = 150;
      // 
      // ribbonLabel1
      // 
      this.ribbonLabel1.ID = "ribbonLabel1";
      this.ribbonLabel1.Text = "Current Action";
      // 
      // radioButtonLeaveData
      // 
      this.radioButtonLeaveData.AutoSize = true;
      this.radioButtonLeaveData.Checked = true;
      this.radioButtonLeaveData.Location = new System.Drawing.Point( 15, 131 );
      this.radioButtonLeaveData.Name = "radioButtonLeaveData";
      this.radioButtonLeaveData.Size = new System.Drawing.Size( 121, 19 );
      this.radioButtonLeaveData.TabIndex = 1;
      this.radioButtonLeaveData.TabStop = true;
      this.radioButtonLeaveData.Text = "Leave shared data";
      this.radioButtonLeaveData.UseVisualStyleBackColor = true;
      // 
      // radioButtonRemoveTasks
      // 
      this.radioButtonRemoveTasks.AutoSize = true;
      this.radioButtonRemoveTasks.Location = new System.Drawing.Point( 160, 131 );
      this.radioButtonRemoveTasks.Name = "radioButtonRemoveTasks";
      this.radioButtonRemoveTasks.Size = new System.Drawing.Size( 99, 19 );
      this.radioButtonRemoveTasks.TabIndex = 2;
      this.radioButtonRemoveTasks.TabStop = true;
      this.radioButtonRemoveTasks.Text = "Remove Tasks";
      this.radioButtonRemoveTasks.UseVisualStyleBackColor = true;
      // 
      // radioButtonRemoveWorkspace
      // 
      this.radioButtonRemoveWorkspace.AutoSize = true;
      this.radioButtonRemoveWorkspace.Location = new System.Drawing.Point( 399, 131 );
      this.radioButtonRemoveWorkspace.Name = "radioButtonRemoveWorkspace";
      this.radioButtonRemoveWorkspace.Size = new System.Drawing.Size( 129, 19 );
      this.radioButtonRemoveWorkspace.TabIndex = 4;
      this.radioButtonRemoveWorkspace.TabStop = true;
      this.radioButtonRemoveWorkspace.Text = "Remove Workspace";
      this.radioButtonRemoveWorkspace.UseVisualStyleBackColor = true;
      // 
      // radioButtonRemoveList
      // 
      this.radioButtonRemoveList.AutoSize = true;
      this.radioButtonRemoveList.Location = new System.Drawing.Point( 283, 131 );
      this.radioButtonRemoveList.Name = "radioButtonRemoveList";
      this.radioButtonRemoveList.Size = new System.Drawing.Size( 92, 19 );
      this.radioButtonRemoveList.TabIndex = 3;
      this.radioButtonRemoveList.TabStop = true;
      this.radioButtonRemoveList.Text = "Remove List";
      this.radioButtonRemoveList.UseVisualStyleBackColor = true;
      // 
      // panel1
      // 
      this.panel1.Controls.Add( this.banner1 );
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Location = new System.Drawing.Point( 0, 0 );
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size( 541, 61 );
      this.panel1.TabIndex = 7;
      // 
      // banner1
      // 
      this.banner1.AutoSize = true;
      this.banner1.BackColor = System.Drawing.Color.White;
      this.banner1.DisplayText = "Unshare Tips";
      this.banner1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.banner1.Location = new System.Drawing.Point( 0, 0 );
      this.banner1.Name = "banner1";
      this.banner1.Size = new System.Drawing.Size( 541, 61 );
      this.banner1.TabIndex = 0;
      this.banner1.TabStop = false;
      this.banner1.URI = new System.Uri( "http://www.vendor.example/support/Unshare.html", System.UriKind.Absolute );
      // 
      // Unshare
      // 
      this.AcceptButton = this.buttonYes;
      this.AutoScaleDimensions = new System.Drawing.SizeF( 7F, 15F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.CancelButton = this.buttonNo;
      this.ClientSize = new System.Drawing.Size( 541, 244 );
      this.Controls.Add( this.panel1 );
      this.Controls.Add( this.radioButtonRemoveWorkspace );
      this.Controls.Add( this.radioButtonRemoveList );
      this.Controls.Add( this.radioButtonRemoveTasks );
      this.Controls.Add( this.radioButtonLeaveData );
      this.Controls.Add( this.statusBar );
      this.Controls.Add( this.labelWorkspaceName );
      this.Controls.Add( this.labelUnsharing );
      this.Controls.Add( this.buttonYes );
      this.Controls.Add( this.buttonNo );
      this.Controls.Add( this.buttonYesToAll );
      this.Font = new System.Drawing.Font( "Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.HelpButton = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "Unshare";
      this.Text = "Unshare";
      this.Shown += new System.EventHandler( this.Unshare_Shown );
      ( (System.ComponentModel.ISupportInitialize)( this.statusBar ) ).EndInit();
      this.panel1.ResumeLayout( false );
      this.panel1.PerformLayout();
      this.ResumeLayout( false );
      this.PerformLayout();
    }
  }
}

/*
 * Presents projects, templates and people as three check-box trees inside a navigation bar, keeps
 * them in step with a shared WorkingContext, and writes each change back through Domain. Tree
 * events (select, check, drag and drop, label edit) become context changes and domain saves, while
 * context events raised by another sender move the selection and check marks here. Two flags,
 * mIgnoreTreeView_AfterSelect and mIgnoreTreePeople_Check, silence handlers while code itself
 * changes the selection or the people checks. updateCommands recomputes which commands are enabled
 * after each selection or panel change, and applies the licence last once InitializeLicensing has
 * run. Commands act on the selected node or, after a confirmation, on each leaf below a selected
 * folder.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using C1.Win.C1Command;
using MelmeVex.Tasks;
using DorveNex;
using SymeRix;
using IxlaRen;
using MinoNor;
using SolveRex.Forms;
using TDINETMemberModel;
using GaldaBex;
using MeldaNo;
using FenvoVan.Forms;
using BelteVel;
using BelteVel.Forms;
using ValneMex;

namespace SolveRex{
	/// <summary>
	/// Nodes added here use the item's ID as their Name, and lookups resolve a node through
	/// Domain.GetItem, FindFolder or FindPerson with that Name. Nodes[0] of each tree is taken as
	/// the main node whenever nothing is selected, so each tree is expected to hold at least one
	/// root node.
	/// </summary>
	public class WorkspacesView : UserControl{

		#region Constants

		/// <summary>
		/// Format name under which a dragged TreeNode is found in the drag data. treeView_ItemDrag
		/// passes the node object itself to DoDragDrop, and a data object answers GetDataPresent
		/// and GetData for the full type name of the object it stores. The second argument true in
		/// the checks allows conversion of the stored data.
		/// </summary>
		const string cSystemWindowsFormsTreeNode = "System.Windows.Forms.TreeNode";

		#endregion

		#region Member Variables

		/// <summary>
		/// Delegates built once by initializeHandlers. attachWorkingContext adds all seven to a
		/// context and detachWorkingContext removes the same instances, so swapping WorkingContext
		/// leaves no handler behind on the old context.
		/// </summary>
		WorkspaceHandler mOnBeforeWorkspaceSelectedHandler;
		WorkspaceHandler mOnAfterWorkspaceSelectedHandler;
		RemoveItemHandler mOnBeforeWorkspaceRemovedHandler;
		RemoveItemHandler mOnAfterWorkspaceRemovedHandler;
		RemoveItemHandler mOnBeforeWorkspaceDeletedHandler;
		RemoveItemHandler mOnAfterWorkspaceDeletedHandler;
		UIEventHandler2 mOnWorkspaceResourceToPeoplePoolHandler;
		/// <summary>
		/// Shared selection and workspace state; the constructor sets a fresh one. Most methods
		/// expect it to be non-null, and updateCommands and commandSaveAsTemplate_Click are the
		/// ones that test for null.
		/// </summary>
		WorkingContext mWorkingContext;
		/// <summary>
		/// Domain item behind the selected node of the tree last handled, resolved by
		/// treeView_AfterSelect or updateCurrentItem. It is null when nothing is selected or the
		/// node's Name has no item, and updateWorkingContext reads it to choose between the folder
		/// and leaf slots.
		/// </summary>
		Item mCurrentItem = null;
		/// <summary>
		/// True only while treeView_AfterSelect is running, so a nested AfterSelect raised by its
		/// own work returns at once instead of updating the context a second time.
		/// </summary>
		bool mIgnoreTreeView_AfterSelect = false;
		/// <summary>
		/// While true, treePeople_AfterCheck returns at once. It is raised around code that copies
		/// a workspace's members onto the people check boxes, so the copying does not add or remove
		/// members through handlePerson.
		/// </summary>
		bool mIgnoreTreePeople_Check = false;
		/// <summary>
		/// Characters replaced by '_' when a backup file name is built from a display name. The dot
		/// is included, so "Plan v1.2" becomes "Plan v1_2".
		/// </summary>
		private char[] mBadFileChars = new char[]{ '\\', '/', ':', '*', '?', '"', '<', '>', '|', '.' };

		#endregion

		#region Event Variables

		/// <summary>
		/// Raised by the Fire methods with this control as sender and the affected Domain item. The
		/// selected pair brackets updateWorkingContext, and the checked pair follows check changes
		/// on leaves in all three trees.
		/// </summary>
		public event SingleEventHandler BeforeItemSelected;		
		public event SingleEventHandler AfterItemSelected;		
		public event SingleEventHandler AfterItemChecked;
		public event SingleEventHandler AfterItemUnchecked;

		#endregion

		#region Controls

		#region C1 Controls

		private C1.Win.C1Command.C1CommandHolder c1CommandHolder1;
		private C1.Win.C1Command.C1Command commandNewWorkspaceFolder;
		private C1.Win.C1Command.C1Command commandUpdate;
		private C1.Win.C1Command.C1ContextMenu workspaceContextMenu;
		private C1.Win.C1Command.C1CommandLink workspaceLinkUpdate;
		private C1.Win.C1Command.C1CommandLink workspaceLinkNewWorkspace;
		private C1.Win.C1Command.C1NavBar navBar;
		private C1.Win.C1Command.C1NavBarPanel panelProjects;
		private System.Windows.Forms.TreeView treeProjects;
		private C1.Win.C1Command.C1NavBarPanel panelTemplates;
		private C1.Win.C1Command.C1NavBarPanel panelPeople;
		private System.Windows.Forms.TreeView treeTemplates;
		private C1.Win.C1Command.C1Command commandRemove;
		private C1.Win.C1Command.C1CommandLink workspaceLinkRemove;
		private C1.Win.C1Command.C1Command commandNewWorkspace;
		private C1.Win.C1Command.C1Command commandNewTemplate;
		private C1.Win.C1Command.C1Command commandNewPerson;
		private System.ComponentModel.IContainer components;
		private C1.Win.C1Command.C1ToolBar c1ToolBar1;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.TreeView treePeople;
		private C1.Win.C1Command.C1ContextMenu peopleContextMenu;
		private C1.Win.C1Command.C1CommandLink c1CommandLink7;
		private C1.Win.C1Command.C1CommandLink c1CommandLink8;
		private C1.Win.C1Command.C1CommandLink c1CommandLink9;
		private C1.Win.C1Command.C1CommandLink c1CommandLink10;
		private C1.Win.C1Command.C1Command commandNewGroup;
		private C1.Win.C1Command.C1ContextMenu templateContextMenu;
		private C1.Win.C1Command.C1CommandLink c1CommandLink6;
		private C1.Win.C1Command.C1CommandLink c1CommandLink16;
		private C1.Win.C1Command.C1CommandLink c1CommandLink17;
		private C1.Win.C1Command.C1CommandLink c1CommandLink18;
		private C1.Win.C1Command.C1CommandLink linkTemplateNewFolder;
		private C1.Win.C1Command.C1CommandLink linkTemplateNewTemplate;
		private C1.Win.C1Command.C1CommandLink linkTemplateRemove;
		private C1.Win.C1Command.C1Command commandConfigure;
		private C1.Win.C1Command.C1CommandLink c1CommandLink1;
		private C1.Win.C1Command.C1CommandLink workspaceLinkImport;
		private C1.Win.C1Command.C1Command commandImport;
		private C1.Win.C1Command.C1CommandLink workspaceLinkExport;
		private C1.Win.C1Command.C1Command commandExport;
		private C1.Win.C1Command.C1Command commandSaveAsTemplate;
		private C1.Win.C1Command.C1CommandLink workspaceLinkUnshare;
		private C1.Win.C1Command.C1Command commandUnshare;
		private C1.Win.C1Command.C1CommandLink workspaceLinkBackup;
		private C1.Win.C1Command.C1Command commandBackup;
		private C1.Win.C1Command.C1CommandLink linkTemplateImport;
		private C1.Win.C1Command.C1CommandLink linkTemplateBackup;
		private C1.Win.C1Command.C1CommandLink c1CommandLink19;
		private C1.Win.C1Command.C1CommandLink c1CommandLink20;
		private C1.Win.C1Command.C1CommandLink c1CommandLink21;
		private C1.Win.C1Command.C1Command commandGoToSource;
		private C1.Win.C1Command.C1CommandLink c1CommandLink22;
		private C1.Win.C1Command.C1Command commandEdit;
		private C1.Win.C1Command.C1Command commandShare;
		private C1.Win.C1Command.C1Command commandSettings;
		private C1.Win.C1Command.C1CommandLink workspaceLinkSettings;
		private C1.Win.C1Command.C1CommandLink linkTemplateSettings;
		private C1.Win.C1Command.C1CommandLink workspaceLinkShare;
		private C1.Win.C1Command.C1CommandLink workspaceLinkReport;
		private C1.Win.C1Command.C1Command commandReport;
		private C1.Win.C1Command.C1Command commandNewTemplateFolder;
		private C1.Win.C1Command.C1CommandLink c1CommandLink5;
		private C1.Win.C1Command.C1CommandLink c1CommandLink11;
		private C1.Win.C1Command.C1CommandLink c1CommandLink12;
		private C1.Win.C1Command.C1CommandLink c1CommandLink2;
		private C1.Win.C1Command.C1Command commandEmailWorkspace;

		#endregion

		#region Non-C1 Controls

		private C1.Win.C1Command.C1CommandLink workspaceLinkNewWorkspaceFolder;
		private C1.Win.C1Command.C1CommandLink workspaceLinkSaveAsTemplate;
		private C1.Win.C1Command.C1CommandLink workspaceLinkGoToSource;
		private C1.Win.C1Command.C1CommandLink workspaceLinkRead;
		private C1.Win.C1Command.C1CommandLink workspaceLinkWrite;
		private C1.Win.C1Command.C1Command commandRead;
		private C1.Win.C1Command.C1Command commandWrite;
		private C1.Win.C1Command.C1CommandLink linkTemplateEmail;

		#endregion

		#endregion

		#region Control Properties

		#region WorkingContext

		/// <summary>
		/// The setter detaches every handler from the old context before attaching to the new one.
		/// Both helpers skip null, so assigning null leaves the control listening to nothing, and
		/// assigning the same instance removes and re-adds the handlers.
		/// </summary>
		public WorkingContext WorkingContext{
			get{ return mWorkingContext; }
			set{ 
				detachWorkingContext( mWorkingContext );
				mWorkingContext = value;
				attachWorkingContext( mWorkingContext );
			}
		}

		#endregion

		#region CurrentWorkspace

		/// <summary>
		/// Reads straight through to the context, so it requires WorkingContext to be non-null.
		/// </summary>
		public IWorkspace CurrentWorkspace{
			get{ 
				return mWorkingContext.CurrentWorkspace;
			}
		}

		#endregion

		#region SelectedWorkspace

		//the workspace must match the treeview on this form
		//since we have removed the 'workspaces' branch this property is superfluous
		//keep it though to preserve design
		public IWorkspace SelectedWorkspace{
			// Only a project node whose item is a Leaf yields a workspace; a folder, the root or a
			// Name with no item gives null.
			get{
				if( treeProjects.SelectedNode == null ) return null;
				Item item = Domain.GetItem( treeProjects.SelectedNode.Name );
				if( item is Leaf ){
					return ( item as Leaf ).IWorkspace;
				}
				return null;
			}
			// The setter never selects anything. If any project node has the value's ID, it
			// returns with the selection unchanged; otherwise, or when value is null, it clears
			// the projects selection. Only the projects tree is searched.
			set{
				if( value != null ){
					//search all nodes in tree for matching workspace
					List<TreeNode> allNodes = getAllNodes();
					foreach( TreeNode node in allNodes ){
						Item item = Domain.GetItem( node.Name );
						if( item != null && item.ID == value.ID ){
							return;//found it, so return now
						}
					}
				}
				//workspace not found on form, so set selected node to null
				treeProjects.SelectedNode = null;
			}
		}

		#endregion

		#region CheckedPeople

		public List<Leaf> CheckedPeople{
			// Collects checked nodes from the whole people tree, depth first, and keeps those that
			// Domain.FindPerson resolves to a Leaf. A checked folder node adds nothing itself.
			get{ return getCheckedPeople( treePeople.Nodes );  }
			set{
				// Keys are set through the indexer, so two leaves with the same ID keep the
				// last one instead of throwing.
				SortedList<string,Leaf> checkedPeople = new SortedList<string,Leaf>();
				foreach( Leaf leaf in value ){
					checkedPeople[ leaf.ID ] = leaf;
				}
				// setCheckedPeople checks exactly the nodes whose Name is a key here and unchecks
				// all the others, folders included. The resulting AfterCheck events reach
				// treePeople_AfterCheck, which updates the current workspace's members for each
				// changed person.
				this.setCheckedPeople( checkedPeople, treePeople.Nodes );
			}
		}

		#endregion
		
		#endregion

		#region Constructor

		/// <summary>
		/// Order matters here. Controls must exist before handlers and labels are set, the handler
		/// delegates must exist before the WorkingContext setter attaches them, and
		/// updateProjectsCommands reads the context, so it runs after that assignment. The trees
		/// are filled later in OnLoad, so the ExpandAll calls act only on the nodes that exist at
		/// this point.
		/// </summary>
		public WorkspacesView(){
			MeldaNo.Logger.EnteringMethod();
			InitializeComponent();
			initializeHandlers();
			//internationalization
			InitializeConfiguration();
			WorkingContext = new WorkingContext();
			updateProjectsCommands();
			treePeople.ExpandAll();
			treeProjects.ExpandAll();
			treeTemplates.ExpandAll();
			MeldaNo.Logger.ExitingMethod();
		}

		#endregion

		#region Members

		#region initializeHandlers

		/// <summary>
		/// Binds each context event to its handler method. This must run before the first
		/// WorkingContext assignment; otherwise attachWorkingContext would add null fields and
		/// nothing would be listening.
		/// </summary>
		private void initializeHandlers(){
			mOnBeforeWorkspaceSelectedHandler = new WorkspaceHandler( this.OnBeforeWorkspaceSelected );
			mOnAfterWorkspaceSelectedHandler = new WorkspaceHandler( this.OnAfterWorkspaceSelected );
			mOnBeforeWorkspaceRemovedHandler = new RemoveItemHandler( this.OnBeforeWorkspaceRemoved );
			mOnAfterWorkspaceRemovedHandler = new RemoveItemHandler( this.OnAfterWorkspaceRemoved );
			mOnBeforeWorkspaceDeletedHandler = new RemoveItemHandler( this.OnBeforeWorkspaceDeleted );
			mOnAfterWorkspaceDeletedHandler = new RemoveItemHandler( this.OnAfterWorkspaceDeleted );
			mOnWorkspaceResourceToPeoplePoolHandler = new UIEventHandler2( this.OnWorkspaceResourceToPeoplePool );
		}

		#endregion

		#region EditConfiguration

		/// <summary>
		/// Opens the configuration dialog seeded with the current menu keys. Labels and images are
		/// re-read by InitializeConfiguration only on OK, and the dialog is disposed on either
		/// result.
		/// </summary>
		public void EditConfiguration(){
			MeldaNo.Logger.EnteringMethod();
			List<string> menuKeys = DomainConfiguration.MenuKeys;//to persist the order
			FenvoVan.Forms.Domain.Configuration configuration = new FenvoVan.Forms.Domain.Configuration( menuKeys );
			if( configuration.ShowDialog( this ) == DialogResult.OK ){
				InitializeConfiguration();
			}
			configuration.Dispose();
			MeldaNo.Logger.ExitingMethod();
		}

		#endregion

		#region InitializeConfiguration

		/// <summary>
		/// Copies display strings from DomainConfiguration onto the nav-bar buttons and commands,
		/// and images from CommonImages. It runs from the constructor and again after the
		/// configuration dialog returns OK. Labels set only in the designer, such as those of the
		/// Read and Write commands, do not follow a configuration change.
		/// </summary>
		public void InitializeConfiguration(){
			MeldaNo.Logger.EnteringMethod();
			//NavBar items
			panelProjects.Button.PanelHeader = DomainConfiguration.Projects;
			panelProjects.Button.Text = DomainConfiguration.Projects;
			panelTemplates.Button.PanelHeader = DomainConfiguration.Templates;
			panelTemplates.Button.Text = DomainConfiguration.Templates;
			panelPeople.Button.PanelHeader = DomainConfiguration.People;
			panelPeople.Button.Text = DomainConfiguration.People;

			commandNewWorkspace.Text = DomainConfiguration.AddWorkspace;
			commandNewWorkspace.ToolTipText = DomainConfiguration.AddWorkspaceToolTip;

			commandNewTemplate.Text = DomainConfiguration.AddTemplate;
			commandNewTemplate.ToolTipText = DomainConfiguration.AddTemplateToolTip;

			commandNewPerson.Text = DomainConfiguration.AddPerson;
			commandNewPerson.ToolTipText = DomainConfiguration.AddPersonToolTip;

			commandShare.Text = DomainConfiguration.Share;
			commandShare.ToolTipText = DomainConfiguration.ShareToolTip;
			commandShare.Image = CommonImages.CommandShare;

			commandUpdate.Text = DomainConfiguration.Update;
			commandUpdate.ToolTipText = DomainConfiguration.UpdateToolTip;
			commandUpdate.Image = CommonImages.CommandUpdate;

			commandUnshare.Text = DomainConfiguration.Unshare;
			commandUnshare.ToolTipText = DomainConfiguration.UnshareToolTip;
			commandUnshare.Image = CommonImages.CommandUnshare;

			commandReport.Text = DomainConfiguration.Report;
			commandReport.ToolTipText = DomainConfiguration.ReportToolTip;
			commandReport.Image = CommonImages.CommandReport;

			commandSettings.Text = DomainConfiguration.Settings;
			commandSettings.ToolTipText = DomainConfiguration.SettingsToolTip;
			commandSettings.Image = CommonImages.CommandSettings;

			commandImport.Text = DomainConfiguration.Import;
			commandImport.ToolTipText = DomainConfiguration.ImportToolTip;
			commandImport.Image = CommonImages.CommandImport;

			commandExport.Text = DomainConfiguration.Export;
			commandExport.ToolTipText = DomainConfiguration.ExportToolTip;
			commandExport.Image = CommonImages.CommandExport;

			commandConfigure.Text = DomainConfiguration.Configure;
			commandConfigure.ToolTipText = DomainConfiguration.ConfigureToolTip;
			commandConfigure.Image = CommonImages.CommandConfigure;

			commandGoToSource.Text = DomainConfiguration.GoToSource;
			commandEdit.Text = DomainConfiguration.Edit;
			commandRemove.Text = DomainConfiguration.Remove;
			commandBackup.Text = DomainConfiguration.BackUp;

			//New Folder Commands
			commandNewWorkspaceFolder.Text = DomainConfiguration.AddFolder;
			commandNewWorkspaceFolder.ToolTipText = DomainConfiguration.AddFolderTooltip;

			commandNewTemplateFolder.Text = DomainConfiguration.AddFolder;
			commandNewTemplateFolder.ToolTipText = DomainConfiguration.AddFolderTooltip;

			commandNewGroup.Text = DomainConfiguration.AddGroup;
			commandNewGroup.ToolTipText = DomainConfiguration.AddGroupToolTip;

			commandRemove.Text = DomainConfiguration.Remove;
			commandRemove.Image = CommonImages.CommandDelete;
			MeldaNo.Logger.ExitingMethod();
		}

		#endregion

		#region detachWorkingContext

		/// <summary>
		/// Unhooks every handler that attachWorkingContext adds. Null is ignored, which covers the
		/// first assignment, when no context exists yet.
		/// </summary>
		private void detachWorkingContext( WorkingContext wc ){
			if( wc != null ){
				wc.BeforeWorkspaceSelected -= mOnBeforeWorkspaceSelectedHandler;
				wc.AfterWorkspaceSelected -= mOnAfterWorkspaceSelectedHandler;				
				wc.BeforeWorkspaceRemoved -= mOnBeforeWorkspaceRemovedHandler;
				wc.AfterWorkspaceRemoved -= mOnAfterWorkspaceRemovedHandler;
				wc.BeforeWorkspaceDeleted -= mOnBeforeWorkspaceDeletedHandler;
				wc.AfterWorkspaceDeleted -= mOnAfterWorkspaceDeletedHandler;
				wc.WorkspaceResourceToPeoplePool -= mOnWorkspaceResourceToPeoplePoolHandler;
			}
		}
		
		#endregion

		#region attachWorkingContext

		/// <summary>
		/// Hooks the seven context events to the stored delegates. It must mirror
		/// detachWorkingContext event for event, or a replaced context would keep calling this
		/// control.
		/// </summary>
		private void attachWorkingContext( WorkingContext wc ){
			if( wc != null ){
				wc.BeforeWorkspaceSelected += mOnBeforeWorkspaceSelectedHandler;
				wc.AfterWorkspaceSelected += mOnAfterWorkspaceSelectedHandler;				
				wc.BeforeWorkspaceRemoved += mOnBeforeWorkspaceRemovedHandler;
				wc.AfterWorkspaceRemoved += mOnAfterWorkspaceRemovedHandler;
				wc.BeforeWorkspaceDeleted += mOnBeforeWorkspaceDeletedHandler;
				wc.AfterWorkspaceDeleted += mOnAfterWorkspaceDeletedHandler;
				wc.WorkspaceResourceToPeoplePool += mOnWorkspaceResourceToPeoplePoolHandler;
			}
		}

		#endregion
	
		#region HideProjectsPanel

		/// <summary>
		/// Removes the projects panel from the bar, hides the New Project and Import commands, and
		/// selects the first remaining button. This requires at least one other panel to remain.
		/// </summary>
		public void HideProjectsPanel(){
			panelProjects.Hide();
			navBar.Panels.Remove( panelProjects );
			commandNewWorkspace.Visible = false;
			commandImport.Visible = false;
			navBar.SelectedButton = navBar.Buttons[0];
		}

		#endregion

		#region ExpandAllProjects

		public void ExpandAllProjects(){
			treeProjects.ExpandAll();
		}

		#endregion

		#region HideTemplatesPanel

		/// <summary>
		/// Same as HideProjectsPanel for the templates panel; only New Template is hidden.
		/// </summary>
		public void HideTemplatesPanel(){
			panelTemplates.Hide();
			navBar.Panels.Remove( panelTemplates );
			commandNewTemplate.Visible = false;
			navBar.SelectedButton = navBar.Buttons[0];
		}

		#endregion

		#region ExpandAllTemplates

		public void ExpandAllTemplates(){
			treeTemplates.ExpandAll();
		}

		#endregion

		#region HidePeoplePanel

		/// <summary>
		/// Same as HideProjectsPanel for the people panel; both the group and person creation
		/// commands are hidden.
		/// </summary>
		public void HidePeoplePanel(){
			panelPeople.Hide();
			navBar.Panels.Remove( panelPeople );
			commandNewGroup.Visible = false;
			commandNewPerson.Visible = false;
			navBar.SelectedButton = navBar.Buttons[0];
		}

		#endregion

		#region ExpandAllPeople

		public void ExpandAllPeople(){
			treePeople.ExpandAll();
		}

		#endregion

		#region findNode

		/// <summary>
		/// Depth-first, pre-order search by node Name across all levels; it returns the first match
		/// or null. With root R holding folder F, which holds A, a search for A's Name visits R, F,
		/// then A.
		/// </summary>
		private TreeNode findNode( TreeNodeCollection tnc, string name ){
			foreach( TreeNode tn in tnc ){
				if( tn.Name == name ) return tn;
				TreeNode childTn = findNode( tn.Nodes, name );
				if( childTn != null ) return childTn;
			}
			return null;
		}
		
		#endregion

		#region getNodesOf

		/// <summary>
		/// Returns every descendant of the collection in pre-order, without the collection's owner.
		/// For folder F with children A (holding B) and C, getNodesOf(F.Nodes) gives [A, B, C]. The
		/// batch commands rely on this to reach projects in nested folders.
		/// </summary>
		private List<TreeNode> getNodesOf( TreeNodeCollection tnc ){
			List<TreeNode> nodes = new List<TreeNode>();
			foreach( TreeNode tn in tnc ){
				nodes.Add( tn );
				nodes.AddRange( getNodesOf( tn.Nodes ) );
			}
			return nodes;
		}

		#endregion
		
		#region clearNodeCheckmarks

		/// <summary>
		/// Each assignment raises AfterCheck, so callers that only mirror a selection raise
		/// mIgnoreTreePeople_Check around this for the people tree.
		/// </summary>
		private void clearNodeCheckmarks( TreeNodeCollection nodes ){
			foreach( TreeNode node in nodes ){
				node.Checked = false;
				clearNodeCheckmarks( node.Nodes );
			}
		}

		#endregion

		#region OnBeforeWorkspaceSelected

		/// <summary>
		/// Reacts only to selections raised by other senders. Tree selections are cleared only when
		/// the coming workspace is null. The people check marks are cleared in every case under the
		/// ignore flag, so OnAfterWorkspaceSelected can tick the new workspace's members onto a
		/// clean tree without handlePerson changing any membership.
		/// </summary>
		private void OnBeforeWorkspaceSelected( object sender, IWorkspace iw ){
			if( sender != this ){
				if( treeProjects.SelectedNode != null && iw == null ){
					treeProjects.SelectedNode = null;
				}
				if( treeTemplates.SelectedNode != null && iw == null ){
					treeTemplates.SelectedNode = null;
				}
				//uncheck all nodes for people
				mIgnoreTreePeople_Check = true;
				clearNodeCheckmarks( treePeople.Nodes );				
				mIgnoreTreePeople_Check = false;
			}
		}

		#endregion

		#region matchTreePeopleNodes

		/// <summary>
		/// Ticks each node, at any depth, whose Name is a member of the workspace's channel. It
		/// never clears a box, so a caller that needs an exact mirror clears the tree first. It
		/// does nothing when iw is null.
		/// </summary>
		private void matchTreePeopleNodes(IWorkspace iw, TreeNodeCollection nodes){
			if( iw != null ){
				foreach (TreeNode tn in nodes) {
					if (iw.Channel.HasMember(tn.Name)) {
						tn.Checked = true;
					}
					matchTreePeopleNodes(iw,tn.Nodes);
				}
			}
		}

		#endregion

		#region OnAfterWorkspaceSelected

		/// <summary>
		/// Follows a selection made elsewhere. The workspace's node is selected in the projects
		/// tree and, if present, in the templates tree, and each switches the nav bar; when the ID
		/// is in both trees, the templates panel ends up shown. Setting SelectedNode raises
		/// treeView_AfterSelect, which updates the context and the commands.
		/// </summary>
		private void OnAfterWorkspaceSelected( object sender, IWorkspace iw ){
			if( sender != this ){
				if( iw != null ){
					//In Projects pool
					TreeNode tn = findNode( treeProjects.Nodes, iw.ID );
					if (tn != null) {
						navBar.SelectedButton = panelProjects.Button;
						treeProjects.SelectedNode = tn;
					}
					//In Templates pool
					TreeNode tnt = findNode(treeTemplates.Nodes, iw.ID);
					if(tnt != null) {
						navBar.SelectedButton = panelTemplates.Button;
						treeTemplates.SelectedNode = tnt;
					}
					//In People pool - requires different action
					mIgnoreTreePeople_Check = true;
					matchTreePeopleNodes(iw,treePeople.Nodes);
					mIgnoreTreePeople_Check = false;
				}
			}
		}
		
		#endregion

		#region treeView1_MouseDown

		/// <summary>
		/// The node under the cursor is selected on a right click before the context menu opens,
		/// because the menu's commands all act on SelectedNode. Right-clicking empty space leaves
		/// the selection unchanged.
		/// </summary>
		private void treeView1_MouseDown(object sender, MouseEventArgs e){
			//Workaround for C#/.Net bug, and C# bug for handling right-click and context menus in tree views
			if( e.Button == MouseButtons.Right ){
				TreeView tv = getCurrentTreeView();
				TreeViewHitTestInfo info = tv.HitTest(e.Location);
				if (info.Node != null) {
					tv.SelectedNode = info.Node;
				}	
			}
		}

		#endregion

		#region treeViewToEnum

		/// <summary>
		/// Maps a tree to the enum UIUtilities uses to pick node images; any other control gives
		/// Unknown.
		/// </summary>
		UIUtilities.TreeViews treeViewToEnum(TreeView treeView) {
			if (treeView == treeProjects) {
				return UIUtilities.TreeViews.Workspace;
			}
			if (treeView == treeTemplates) {
				return UIUtilities.TreeViews.Template;
			}
			if (treeView == treePeople) {
				return UIUtilities.TreeViews.People;
			}
			return UIUtilities.TreeViews.Unknown;
		}
		
		#endregion

		#region addToNode

		/// <summary>
		/// Adds the new node already checked.
		/// </summary>
		private void addToNode( TreeView treeView, TreeNode selectedNode, Leaf leaf ){
			addToNode( treeView, selectedNode, leaf, true );
		}

		/// <summary>
		/// With no parent node, the leaf goes under the projects root whatever tree was passed, and
		/// its ParentID becomes RootID; otherwise ParentID is the parent node's Name. The node is
		/// keyed by leaf.ID so findNode can find it later. Selection is set before the check, so
		/// treeView_AfterSelect has already run when the tree's AfterCheck handler runs. Checking a
		/// project node activates its workspace through workspaceTreeView_AfterCheck; a people node
		/// goes through treePeople_AfterCheck instead.
		/// </summary>
		private void addToNode( TreeView treeView, TreeNode selectedNode, Leaf leaf, bool isChecked ){
			if( selectedNode == null ){
				leaf.ParentID = DomainConfiguration.RootID;
				selectedNode = treeProjects.Nodes[ 0 ];
			}else{
				leaf.ParentID = selectedNode.Name;
			}
			TreeNode newNode = selectedNode.Nodes.Add( leaf.ID, leaf.DisplayName );
			UIUtilities.TreeViews tv = treeViewToEnum( treeView );
			UIUtilities.SetImageToItem( tv, leaf, newNode );
			selectedNode.Expand();
			treeView.SelectedNode = newNode;
			newNode.Checked = isChecked;
		}
		
		#endregion

		#region AddNode

		/// <summary>
		/// Places a new project inside a selected folder, or beside a selected project: when the
		/// selected node's Name is not a Domain folder and the node has a parent, the parent is
		/// used. The root stays the target since it has no parent. addToNode checks the node, which
		/// raises workspaceTreeView_AfterCheck; the workspace is then added here, made current, and
		/// the workspace list saved. The method returns true in every case.
		/// </summary>
		public bool AddNode( Leaf leaf ){
			//on selected project it should be on the parent node of that project
			TreeNode sn = treeProjects.SelectedNode;
			if( sn == null ){
				sn = treeProjects.Nodes[ 0 ];//in case there is ever no folders available
			}
			//does the selected item exist in the Master Domain file?
			Item i = Domain.FindFolder(sn.Name);
			if( i == null && sn.Parent != null ){
				//leaf is selected so use it's parent folder
				sn = sn.Parent;
			}
			leaf.IsActive = true;
			addToNode( treeProjects, sn, leaf );
			mWorkingContext.AddWorkspace( leaf.IWorkspace );
			mWorkingContext.CurrentWorkspace = leaf.IWorkspace;
			MinoNor.Domain.SaveWorkspaces();
			return true;
		}

		#endregion

		#region CheckNode

		/// <summary>
		/// Opens a known project as ticking its box does: workspaceTreeView_AfterCheck adds it to
		/// the context and saves. Before the tree is loaded there is no node, and the tree ticks
		/// the active leaf when it loads. A ticked node is left as it is.
		/// </summary>
		public void CheckNode( Leaf leaf ){
			leaf.IsActive = true;
			TreeNode tn = findNode( treeProjects.Nodes, leaf.ID );
			if( tn != null && !tn.Checked ){
				tn.Checked = true;
			}
		}

		#endregion

		#region handleNewWorkspace

		/// <summary>
		/// Returns false only when the template dialog is cancelled. A workspace made without a
		/// template gets one task under its task root. The new project starts with no undo step.
		/// </summary>
		private bool handleNewWorkspace(){
			ChooseWorkspaceTemplate cwt = new ChooseWorkspaceTemplate();
			if( cwt.ShowDialog( this ) != DialogResult.OK ){
				cwt.Dispose();
				return false;
			}
			// The parent may be a selected project. In that case AddNode later moves the node up
			// to that project's folder, and addToNode overwrites ParentID with the folder's Name.
			TreeNode sn = treeProjects.SelectedNode; //parent node to the new workspace
			if( sn == null ){
				sn = treeProjects.Nodes[ 0 ];//main node
			}
			string parentID = sn.Name;
			Leaf l = null;			
			// Either branch yields a leaf that the following steps adjust. The start date is
			// applied after the branch, so the chosen date also applies to workspaces made from a
			// template.
			if( cwt.HasWorkspaceTemplate ){
				l = Domain.CreateWorkspace( parentID, cwt.WorkspaceTemplate );
			}else{
				l = Domain.CreateWorkspace( parentID );
				SymeRix.ProjectController.AddTask(l.IWorkspace.Project,l.IWorkspace.Project.TaskRoot.ID,0);
			}
			SymeRix.ProjectController.ChangeDateStart(l.IWorkspace.Project,l.IWorkspace.Project.TaskRoot,cwt.DateStart);
			//Update from People pool
			MinoNor.Domain.UpdateMemberHourlyRatesFromPool(l.IWorkspace);

			// Names come from the dialog after creation and override whatever CreateWorkspace or
			// the template set.
			l.IWorkspace.DisplayName = cwt.WorkspaceDisplayName;
			l.IWorkspace.Project.DisplayName = cwt.ProjectDisplayName;
			((Workspace)l.IWorkspace).ClearHistory();
			cwt.Dispose();
			// Saves the leaf's own data and the workspace list before AddNode, which saves the
			// list again once the node is placed.
			l.SaveLocalData();
			Domain.SaveWorkspaces();
			
			return AddNode( l );
		}
		
		#endregion
		
		#region handleNewFolder

		/// <summary>
		/// Creates a folder under the selected node of whichever tree the nav bar shows, saves it,
		/// and selects the new node. A panel must be shown, since tv stays null otherwise.
		/// </summary>
		private void handleNewFolder(){
			TreeView tv = null;
			if( navBar.SelectedPanel == panelProjects ) tv = treeProjects;
			else if( navBar.SelectedPanel == panelTemplates ) tv = treeTemplates;
			else if( navBar.SelectedPanel == panelPeople ) tv = treePeople;
			TreeNode sn = tv.SelectedNode; //parent node to the new workspace
			if( sn == null ){
				sn = tv.Nodes[ 0 ];//main node
			}
			string parentID = sn.Name;
			Folder f = null;
			if( navBar.SelectedPanel == panelProjects ) f = Domain.CreateProjectFolder( parentID );
			else if( navBar.SelectedPanel == panelTemplates ) f = Domain.CreateTemplateFolder( parentID );
			else if( navBar.SelectedPanel == panelPeople ) f = Domain.CreatePeopleFolder( parentID );
			saveDomain();

			TreeNode newNode = sn.Nodes.Add( f.ID, f.DisplayName );
			UIUtilities.TreeViews treeView = treeViewToEnum( tv );
			UIUtilities.SetImageToItem( treeView, f, newNode );
			tv.SelectedNode.Expand();
			tv.SelectedNode = newNode;
		}

		#endregion

		#region handleRemoveWorkspace

		/// <summary>
		/// Acts only when Domain.DeleteItem reports success: the workspace then leaves the context,
		/// its node leaves the tree, and the workspace list is saved in that order. A failed delete
		/// leaves the context and the tree untouched.
		/// </summary>
		private void handleRemoveWorkspace(){
			MeldaNo.Logger.EnteringMethod();
			TreeNode node = treeProjects.SelectedNode;
            if (node != null && MinoNor.Domain.DeleteItem(node.Name)) {
                mWorkingContext.RemoveWorkspace(node.Name);
                treeProjects.Nodes.Remove(node);
                MinoNor.Domain.SaveWorkspaces();
            }
			MeldaNo.Logger.ExitingMethod();
		}
		
		#endregion
		
		#region updateRemoveCommand

		/// <summary>
		/// Remove is disabled when nothing is selected and for the root node, whose Name is RootID.
		/// </summary>
		private void updateRemoveCommand( TreeView tv ){
			if( tv.SelectedNode == null ) {
				commandRemove.Enabled = false;
				return;
			}
			if( tv.SelectedNode.Name == DomainConfiguration.RootID ){
				commandRemove.Enabled = false;
			}else{
				commandRemove.Enabled = true;
			}
		}

		#endregion

		#region updateProjectsCommands

		/// <summary>
		/// Handles three states. With a project leaf current, the creation commands are off; Share
		/// needs a local project, Update and Unshare a shared one, Go To a shared project on one of
		/// two server types, and Read and Write a desktop link. With a folder current or nothing
		/// current, the two branches set the same values: creation and batch commands on,
		/// per-project commands off. Remove follows the projects selection last.
		/// </summary>
		private void updateProjectsCommands(){
			commandNewTemplateFolder.Enabled = false;
			commandNewTemplate.Enabled = false;
			commandNewGroup.Enabled = false;
			commandNewPerson.Enabled = false;
			if( mWorkingContext.CurrentWorkspaceLeaf != null ){
				commandNewWorkspaceFolder.Enabled = false;
				commandNewWorkspace.Enabled = false;
				commandShare.Enabled = mWorkingContext.CurrentWorkspaceLeaf.IsLocal;
				commandUpdate.Enabled = mWorkingContext.CurrentWorkspaceLeaf.IsShared;
				commandUnshare.Enabled = mWorkingContext.CurrentWorkspaceLeaf.IsShared;
				commandReport.Enabled = true;
				commandSettings.Enabled = true;
				commandGoToSource.Enabled = mWorkingContext.CurrentWorkspaceLeaf.IsShared && ( mWorkingContext.CurrentWorkspaceLeaf.IWorkspace.ServerType == ServerTypes.SharePoint2007 || mWorkingContext.CurrentWorkspaceLeaf.IWorkspace.ServerType == ServerTypes.LocalNetwork );
				commandImport.Enabled = true;
				commandRead.Enabled = mWorkingContext.CurrentWorkspaceLeaf.IWorkspace.HasDesktopID;
				commandExport.Enabled = true;
				commandWrite.Enabled = mWorkingContext.CurrentWorkspaceLeaf.IWorkspace.HasDesktopID;
				commandBackup.Enabled = true;
				commandSaveAsTemplate.Enabled = true;
			}else if( mWorkingContext.CurrentWorkspaceFolder != null ){
				commandNewWorkspaceFolder.Enabled = true;
				commandNewWorkspace.Enabled = true;
				commandShare.Enabled = true;
				commandUpdate.Enabled = true;
				commandUnshare.Enabled = true;
				commandReport.Enabled = true;
				commandSettings.Enabled = false;
				commandGoToSource.Enabled = false;
				commandImport.Enabled = true;
				commandRead.Enabled = false;
				commandExport.Enabled = false;
				commandWrite.Enabled = false;
				commandBackup.Enabled = false;
				commandSaveAsTemplate.Enabled = false;
			}else{
				commandNewWorkspaceFolder.Enabled = true;
				commandNewWorkspace.Enabled = true;
				commandShare.Enabled = true;
				commandUpdate.Enabled = true;
				commandUnshare.Enabled = true;
				commandReport.Enabled = true;
				commandSettings.Enabled = false;
				commandGoToSource.Enabled = false;
				commandImport.Enabled = true;
				commandRead.Enabled = false;
				commandExport.Enabled = false;
				commandWrite.Enabled = false;
				commandBackup.Enabled = false;
				commandSaveAsTemplate.Enabled = false;
			}
			updateRemoveCommand( treeProjects );
		}

		#endregion

		#region updateTemplatesCommands

		/// <summary>
		/// Turns off the project and people commands, then sets the template commands from the
		/// current template leaf or folder. Read, Write, Go To and Edit are not assigned here and
		/// keep the values the last update left.
		/// </summary>
		public void updateTemplatesCommands(){
			commandNewWorkspaceFolder.Enabled = false;
			commandNewWorkspace.Enabled = false;
			commandNewGroup.Enabled = false;
			commandNewPerson.Enabled = false;
			commandShare.Enabled = false;
			commandUpdate.Enabled = false;
			commandUnshare.Enabled = false;
			commandReport.Enabled = false;
			commandSaveAsTemplate.Enabled = false;
			commandSaveAsTemplate.Enabled = false;
			if( mWorkingContext.CurrentTemplateLeaf != null ){
				commandNewTemplateFolder.Enabled = false;
				commandNewTemplate.Enabled = false;
				commandSettings.Enabled = true;
				commandImport.Enabled = true;
				commandExport.Enabled = true;
				commandBackup.Enabled = true;
			}else if( mWorkingContext.CurrentTemplateFolder != null ){
				commandNewTemplateFolder.Enabled = true;
				commandNewTemplate.Enabled = true;
				commandSettings.Enabled = false;
				commandImport.Enabled = true;
				commandExport.Enabled = false;
				commandBackup.Enabled = false;
			}else{
				commandNewTemplateFolder.Enabled = true;
				commandNewTemplate.Enabled = true;
				commandSettings.Enabled = false;
				commandImport.Enabled = true;
				commandExport.Enabled = false;
				commandBackup.Enabled = false;
			}
			updateRemoveCommand( treeTemplates );
		}

		#endregion

		#region updatePeopleCommands

		/// <summary>
		/// Import, Export, Read, Write, Backup and Save As Template are not assigned here and keep
		/// whatever the last update set.
		/// </summary>
		public void updatePeopleCommands(){
			commandNewWorkspaceFolder.Enabled = false;
			commandNewWorkspace.Enabled = false;
			commandNewTemplateFolder.Enabled = false;
			commandNewTemplate.Enabled = false;
			commandShare.Enabled = false;
			commandUpdate.Enabled = false;
			commandUnshare.Enabled = false;
			commandReport.Enabled = false;
			commandSettings.Enabled = false;
			if( mWorkingContext.CurrentPeopleLeaf != null ){
				commandNewGroup.Enabled = false;
				commandNewPerson.Enabled = false;
				commandGoToSource.Enabled = true;
				commandEdit.Enabled = true;
				commandNewPerson.Enabled = false;
			}else if( mWorkingContext.CurrentPeopleFolder != null ){
				commandNewGroup.Enabled = true;
				commandNewPerson.Enabled = true;
				commandGoToSource.Enabled = false;
				commandEdit.Enabled = false;
				commandNewPerson.Enabled = true;
			}else{
				commandNewGroup.Enabled = true;
				commandNewPerson.Enabled = true;
				commandGoToSource.Enabled = false;
				commandEdit.Enabled = false;
				commandNewPerson.Enabled = true;
			}
			updateRemoveCommand( treePeople );
		}

		#endregion

		#region updateWorkingContext

		/// <summary>
		/// Writes the selection into the context as a folder/leaf pair for the tree it came from,
		/// leaving at most one of the pair non-null; an item that is neither clears both. For
		/// projects and templates, the people boxes are then ticked for the context's current
		/// workspace under the ignore flag. The Before/After selected events surround the change
		/// and carry mCurrentItem.
		/// </summary>
		private void updateWorkingContext(TreeView treeView){

			FireBeforeItemSelected(mCurrentItem);
			if( treeView == treeProjects ){
				if( mCurrentItem is Folder ){
					mWorkingContext.CurrentWorkspaceFolder = (Folder)mCurrentItem;
					mWorkingContext.CurrentWorkspaceLeaf = null;
				}else if( mCurrentItem is Leaf ){
					mWorkingContext.CurrentWorkspaceFolder = null;
					mWorkingContext.CurrentWorkspaceLeaf = (Leaf)mCurrentItem;
				}else{
					mWorkingContext.CurrentWorkspaceFolder = null;
					mWorkingContext.CurrentWorkspaceLeaf = null;
				}
				
				//make sure that people are checked for selected workspace:
				mIgnoreTreePeople_Check = true;
				matchTreePeopleNodes(mWorkingContext.CurrentWorkspace,treePeople.Nodes);
				mIgnoreTreePeople_Check = false;

			}else if( treeView == treeTemplates ){
				if( mCurrentItem is Folder ){
					mWorkingContext.CurrentTemplateFolder = (Folder)mCurrentItem;
					mWorkingContext.CurrentTemplateLeaf = null;
				}else if( mCurrentItem is Leaf ){
					mWorkingContext.CurrentTemplateFolder = null;
					mWorkingContext.CurrentTemplateLeaf = (Leaf)mCurrentItem;
				}else{
					mWorkingContext.CurrentTemplateFolder = null;
					mWorkingContext.CurrentTemplateLeaf = null;
				}
				
				//make sure that people are checked for selected template:
				mIgnoreTreePeople_Check = true;
				matchTreePeopleNodes(mWorkingContext.CurrentWorkspace,treePeople.Nodes);
				mIgnoreTreePeople_Check = false;

			}else if( treeView == treePeople ){
				if( mCurrentItem is Folder ){
					mWorkingContext.CurrentPeopleFolder = (Folder)mCurrentItem;
					mWorkingContext.CurrentPeopleLeaf = null;
				}else if( mCurrentItem is Leaf ){
					mWorkingContext.CurrentPeopleFolder = null;
					mWorkingContext.CurrentPeopleLeaf = (Leaf)mCurrentItem;
				}else{
					mWorkingContext.CurrentPeopleFolder = null;
					mWorkingContext.CurrentPeopleLeaf = null;
				}
			}
			FireAfterItemSelected(mCurrentItem);
		}

		#endregion

		#region updateCommands

		private void updateCommands(){
			MeldaNo.Logger.EnteringMethod();
			// With no context every command is off. Otherwise the selected panel decides which
			// update method runs; with no panel selected, the flags stay as they were. Then, once
			// Main has read the licence, the licence turns off again what it does not allow.
			if( mWorkingContext == null ){
				commandNewWorkspaceFolder.Enabled = false;
				commandNewWorkspace.Enabled = false;
				commandNewTemplateFolder.Enabled = false;
				commandNewTemplate.Enabled = false;
				commandNewGroup.Enabled = false;
				commandNewPerson.Enabled = false;
				commandShare.Enabled = false;
				commandUpdate.Enabled = false;
				commandUnshare.Enabled = false;
				commandReport.Enabled = false;
				commandSettings.Enabled = false;
				commandGoToSource.Enabled = false;
				commandNewWorkspaceFolder.Enabled = false;
				commandNewWorkspace.Enabled = false;
				commandNewTemplateFolder.Enabled = false;
				commandNewTemplate.Enabled = false;
				commandNewGroup.Enabled = false;
				commandNewPerson.Enabled = false;
				commandRemove.Enabled = false;
				commandImport.Enabled = false;
				commandRead.Enabled = false;
				commandExport.Enabled = false;
				commandWrite.Enabled = false;
				commandBackup.Enabled = false;
				commandSaveAsTemplate.Enabled = false;
			}else if( navBar.SelectedPanel == panelProjects ){
				updateProjectsCommands();
			}else if( navBar.SelectedPanel == panelTemplates ){
				updateTemplatesCommands();
			}else if( navBar.SelectedPanel == panelPeople ){
				updatePeopleCommands();
			}
			if( mLicenceRead ) InitializeLicensing();
			MeldaNo.Logger.ExitingMethod();
		}

		#endregion

		#region treeView_AfterSelect

		/// <summary>
		/// Handles all three trees. With no selected node, mCurrentItem becomes null, but the
		/// context and commands are left as they were. The node's image is refreshed from its item
		/// before the context update.
		/// </summary>
		private void treeView_AfterSelect(object sender, TreeViewEventArgs e){
			MeldaNo.Logger.EnteringMethod();
			if(mIgnoreTreeView_AfterSelect){
				MeldaNo.Logger.ExitingMethod("mIgnoreTreeView_AfterSelect");
				return;
			}
			mIgnoreTreeView_AfterSelect = true;
			TreeView treeView = (TreeView)sender;
			mCurrentItem = null;
			if (treeView.SelectedNode != null){
				string name = treeView.SelectedNode.Name;
				mCurrentItem = Domain.GetItem(name);
				UIUtilities.TreeViews tv = treeViewToEnum( treeView );
				UIUtilities.SetImageToItem( tv, mCurrentItem, e.Node );
				updateWorkingContext(treeView);
				updateCommands();
			}
			mIgnoreTreeView_AfterSelect = false;
			MeldaNo.Logger.ExitingMethod();
		}

		#endregion

		#region workspaceTreeView_AfterCheck

		/// <summary>
		/// Shared by the projects and templates trees. A node whose Name resolves to no item is
		/// ignored, and its children are not cascaded. For a node with children, each child's box
		/// is set to match, and each child set raises this handler again, so the cascade walks the
		/// whole branch and every leaf it reaches opens or closes its workspace. saveDomain saves
		/// the store of the panel shown and runs once per event of the cascade.
		/// </summary>
		private void workspaceTreeView_AfterCheck(object sender, TreeViewEventArgs e){
			MeldaNo.Logger.EnteringMethod();
			// <summary>
			// Act On A Workspace Selection Checkbox and flag that all it's children should be opened
			// </summary>
			string name = e.Node.Name;
			Item item = Domain.GetItem(name);
			if (item == null){
				MeldaNo.Logger.ExitingMethod("item == null");
				return;
			}
			// Folders record the check in their active flag as well as leaves.
			item.IsActive = e.Node.Checked;
			if( e.Node.Nodes.Count > 0 ){
				//'if this is a folder check/uncheck all the children
				foreach( TreeNode node in e.Node.Nodes ){
					node.Checked = e.Node.Checked;
				}
			}else if( item is Leaf ){
				//'Tells you if the workspace is checked or unchecked
				if( item.IsActive ){
					// Activating a leaf opens its workspace in the context; unchecking removes it
					// by ID.
					mWorkingContext.AddWorkspace( ( item as Leaf ).IWorkspace );
					FireAfterItemChecked( item );
				}else{
					mWorkingContext.RemoveWorkspace( item.ID );
					FireAfterItemUnchecked( item );
				}
			}
			e.Node.EnsureVisible();
			//'save changes to the xml domain file
			saveDomain();
			// Refresh events go out with this control as sender after every check change, whether
			// on a leaf or a folder.
			mWorkingContext.FireRefreshMembers( this );
			mWorkingContext.FireRefreshResources( this );
			MeldaNo.Logger.ExitingMethod();
		}

		#endregion

		#region loadProjects

		private void loadProjects(){
			MeldaNo.Logger.EnteringMethod();
			UIUtilities.LoadTreeWithWorkspaces(treeProjects);
			MeldaNo.Logger.ExitingMethod();
		}

		#endregion

		#region loadWorkspaceTemplates

		private void loadWorkspaceTemplates(){
			MeldaNo.Logger.EnteringMethod();
			UIUtilities.LoadTreeWithTemplates(treeTemplates);
			MeldaNo.Logger.ExitingMethod();
		}

		#endregion

		#region loadPeople

		/// <summary>
		/// Any check boxes the loader sets do not reach treePeople_AfterCheck while the flag is up,
		/// so filling the tree changes no workspace members.
		/// </summary>
		private void loadPeople(){
			MeldaNo.Logger.EnteringMethod();
			mIgnoreTreePeople_Check = true;
			UIUtilities.LoadTreeWithPeople(treePeople);
			mIgnoreTreePeople_Check = false;
			MeldaNo.Logger.ExitingMethod();
		}
		#endregion

		#region checkActiveWorkspaces
		/// <summary>
		/// Raises AfterItemChecked for each active workspace item in the domain, without touching
		/// the tree or the context.
		/// </summary>
		private void checkActiveWorkspaces(){
				foreach( Item item in Domain.Workspaces ){
					if( item.IsActive ) FireAfterItemChecked( item );
				}
		}

		#endregion

		#region getAllNodes

		/// <summary>
		/// Flattens only the projects tree, in pre-order, into one list; the SelectedWorkspace
		/// setter uses it.
		/// </summary>
		private List<TreeNode> getAllNodes(){
			List<TreeNode> results = new List<TreeNode>();
			internalGetAllNodes( treeProjects.Nodes, results );
			return results;
		}

		#endregion

		#region internalGetAllNodes

		private void internalGetAllNodes( TreeNodeCollection nodes, List<TreeNode> result ){
			foreach( TreeNode node in nodes ){
				result.Add( node );
				internalGetAllNodes( node.Nodes, result );
			}
		}

		#endregion

		#region FireBeforeItemSelected

		/// <summary>
		/// Each Fire method tests the event for subscribers before raising it, with this control as
		/// sender.
		/// </summary>
		public void FireBeforeItemSelected( Item item ){
			if( BeforeItemSelected != null ) BeforeItemSelected( this, item );
		}

		#endregion

		#region FireAfterItemSelected

		public void FireAfterItemSelected( Item item ){
			if( AfterItemSelected != null ) AfterItemSelected( this, item );
		}

		#endregion

		#region FireAfterItemChecked

		public void FireAfterItemChecked( Item item ){
			if( AfterItemChecked != null ) AfterItemChecked( this, item );
		}

		#endregion

		#region FireAfterItemUnchecked

		public void FireAfterItemUnchecked( Item item ){
			if( AfterItemUnchecked != null ) AfterItemUnchecked( this, item );
		}

		#endregion
		
		#region ReloadPeople

		/// <summary>
		/// Rebuilds the people tree between BeginUpdate and EndUpdate so it repaints once.
		/// loadPeople keeps the reload's check boxes away from treePeople_AfterCheck.
		/// </summary>
		public void ReloadPeople(){
			treePeople.BeginUpdate();
			UIUtilities.ClearTreeNodes(treePeople.Nodes);
			loadPeople();
			treePeople.ExpandAll();
			treePeople.EndUpdate();
		}

		#endregion

		#endregion

		#region Events & Handlers

		#region OnLoad

		/// <summary>
		/// Fills the trees once the control loads: people first, then projects, then templates. An
		/// exception is logged and swallowed, and any tree after the one that failed stays empty.
		/// </summary>
		private void OnLoad(object sender, System.EventArgs e){
			MeldaNo.Logger.EnteringMethod();
			//set menu state for active user find and load people
			try{
				loadPeople();
				loadProjects();
				loadWorkspaceTemplates();
			}catch( Exception ex ){
				MeldaNo.Logger.LogException( ex );
			}
			MeldaNo.Logger.ExitingMethod();
        }

		#endregion

		#region saveDomain

		/// <summary>
		/// Saves the store that matches the panel shown, not the tree that raised the change. A
		/// save error is logged and swallowed.
		/// </summary>
		private void saveDomain(){
			MeldaNo.Logger.EnteringMethod();
			try{
				if( navBar.SelectedPanel == panelProjects ) Domain.SaveWorkspaces();
				else if( navBar.SelectedPanel == panelTemplates ) Domain.SaveTemplates();
				else if( navBar.SelectedPanel == panelPeople ) Domain.SavePeople();
			}catch( Exception ex ){
				MeldaNo.Logger.LogException( ex );
			}
			MeldaNo.Logger.ExitingMethod();
        }

		#endregion

		#region sizeChanged
		
		/// <summary>
		/// Stacks the toolbar at the top and the nav bar below it, filling the rest. With a 353×512
		/// control and a toolbar 28 pixels high at the top, the nav bar sits at top 28 and is 353
		/// wide and 484 high.
		/// </summary>
		private void sizeChanged(){
			navBar.Left = 0;
			navBar.Top = c1ToolBar1.Bottom;
			navBar.Height = this.Height - c1ToolBar1.Height;
			navBar.Width = this.Width;
			c1ToolBar1.Width = this.Width;
		}

		#endregion
		
		#region OnLayout

		/// <summary>
		/// Wired to both the control's and the nav bar's Layout events; OnSizeChanged covers both
		/// SizeChanged events in the same way.
		/// </summary>
		private void OnLayout(object sender, System.Windows.Forms.LayoutEventArgs e){
           sizeChanged();
		}

		#endregion

		#region OnSizeChanged

		private void OnSizeChanged(object sender, System.EventArgs e){
			sizeChanged();
		}

		#endregion

		#region treeView_ItemDrag

		/// <summary>
		/// Starts a move drag that carries the dragged TreeNode itself; the drop handlers read it
		/// back under cSystemWindowsFormsTreeNode.
		/// </summary>
		private void treeView_ItemDrag(object sender, ItemDragEventArgs e){
			DoDragDrop( e.Item, DragDropEffects.Move );
		}

		#endregion

		#region treeView_DragEnter

		/// <summary>
		/// Accepts the drag only when it carries a tree node; any other data shows the no-drop
		/// effect.
		/// </summary>
		private void treeView_DragEnter(object sender, DragEventArgs e){
			if( e.Data.GetDataPresent( cSystemWindowsFormsTreeNode, true ) ){
				e.Effect = DragDropEffects.Move;
			}else{
				e.Effect = DragDropEffects.None;
			}
		}

		#endregion

		#region treeView_DragOver

		/// <summary>
		/// The selection follows the cursor during the drag, and treeView_DragDrop uses
		/// SelectedNode as its target, so the drop depends on this handler having run. A target is
		/// refused when the cursor is over empty space, when its Name is neither a domain item nor
		/// the root, or when it lies inside the dragged branch. Each selection change made here
		/// raises treeView_AfterSelect.
		/// </summary>
		private void treeView_DragOver(object sender, DragEventArgs e){
			//Check that the node being dragged is from the TreeView of the current workspace.
			if (!e.Data.GetDataPresent(cSystemWindowsFormsTreeNode, true)) return;
			//Check that the object the cursor is being dragged over is a TreeView.
			if (!(sender is TreeView)) return;
			TreeView tv = (TreeView)sender;
			//Calculate the tree view location of the cursor.
			Point tvP = tv.PointToClient(new Point(e.X,e.Y));
			//Retrieve the target node from the location of the cursor.
			TreeNode targetNode = tv.GetNodeAt(tvP);
			if (targetNode == null){ 
				e.Effect = DragDropEffects.None;
				return;  //not a valid target
			}
			//Check that the target node is not the same as the currently selected node.
			if (tv.SelectedNode != targetNode){
				//make sure target node is legal - this also allows root node to be valid target
				Item item = Domain.GetItem( targetNode.Name );
				if (item == null && targetNode.Name != DomainConfiguration.RootID ){
					e.Effect = DragDropEffects.None;
					return;//not a valid target
				}
				//Select the node at the cursor position.
				tv.SelectedNode = targetNode;
				// The walk climbs from the target to the top. Dragging folder A over A/B/C visits
				// C, B, then A, meets the dragged node and refuses the drop; over a node in
				// another branch, it reaches the top and allows the move.
				TreeNode sNode = (TreeNode)e.Data.GetData(cSystemWindowsFormsTreeNode);
				//Confirm that the targetNode is not a child node of selectedNode.
				do{
					//Check if this is the uppermost parent of the node being dragged.
					if (sNode == targetNode){
						//Cannot drag to child node.
						e.Effect = DragDropEffects.None;
						return;
					}
					//Check the next parent up.
					targetNode = targetNode.Parent;
				} while (targetNode != null);
				e.Effect = DragDropEffects.Move;
			}
		}

		#endregion

		#region treeView_DragDrop

		/// <summary>
		/// The target is the node that DragOver last selected. A leaf target makes the dragged node
		/// its sibling, at the leaf's index under the leaf's parent; any other target takes it as
		/// its first child at index 0. Domain.MoveItem then records the same parent and index in
		/// the collection of the tree dropped on, and the store is saved.
		/// </summary>
		private void treeView_DragDrop(object sender, DragEventArgs e){
		 	//Check for the required data format.
			if (!e.Data.GetDataPresent(cSystemWindowsFormsTreeNode, true)) return;
			//Ensure the object being dragged from is a TreeView and obtain it.
			if (!(sender is TreeView)) return;
			TreeView tv = (TreeView)sender;
			//Retrieve the node that was dragged.
			TreeNode parTn = (TreeNode)e.Data.GetData(cSystemWindowsFormsTreeNode);
			//Retrieve the target node on the current workspace TreeView.
			TreeNode targetParTn = tv.SelectedNode;
			if (targetParTn == null) return;
			if( parTn == targetParTn ) return;
			// sourceItem names the drop target, not the dragged item. A target without an item,
			// allowed only for the root, falls through to the first-child case.
			Item sourceItem = Domain.GetItem( targetParTn.Name );
			if( sourceItem == null && targetParTn.Name != DomainConfiguration.RootID ) return;
			//Remove the dragged node from its current location.
			parTn.Remove();
			// The index is read after the dragged node is removed, so among siblings it is a
			// position among the remaining nodes. With folder F holding [X, Y, Z], dropping X on Z
			// removes X, reads Z's index as 1, and gives [Y, X, Z], with MoveItem told index 1.
			int index = 0;
			//If the target is a prototype workspace node insert the node at its current point
			if( sourceItem is Leaf ){
				index = targetParTn.Index;
				targetParTn = targetParTn.Parent;
				if( targetParTn != null ){
					targetParTn.Nodes.Insert( index, parTn );
				}
			}
			//Add the target node as a new child and select it.
			else if( targetParTn != parTn ){
				targetParTn.Nodes.Insert( 0, parTn );
			}
			//Update the Domain tree with the new branch location
			Item itemToMove = Domain.GetItem( parTn.Name );
			if( itemToMove == null ){ 
				return;
			}
			if( tv == treeProjects ){
				Domain.MoveItem( Domain.Workspaces, itemToMove, targetParTn.Name, index );
			}else if( tv == treeTemplates ){
				Domain.MoveItem( Domain.Templates, itemToMove, targetParTn.Name, index );
			}else if( tv == treePeople ){
				Domain.MoveItem( Domain.People, itemToMove, targetParTn.Name, index );
			}
			saveDomain();
			parTn.EnsureVisible();
			tv.SelectedNode = parTn;
		}

		#endregion

		#region treeView_AfterLabelEdit

		/// <summary>
		/// e.Label is null when the edit is cancelled, and then nothing is saved. Otherwise the
		/// item's display name is set and the shown panel's store saved; the tree updates the node
		/// text itself.
		/// </summary>
		private void treeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e){
			string name = e.Node.Name;
			Item item = Domain.GetItem(name);
			if( item != null && e.Label != null ){
				item.DisplayName = e.Label;
				saveDomain();
			}
		}

		#endregion
		
		#region updateCurrentItem

		/// <summary>
		/// Resolves mCurrentItem from a tree's selection without touching the context.
		/// </summary>
		private void updateCurrentItem( TreeView tv ){
			if( tv.SelectedNode == null ){
				mCurrentItem = null;
			}else{
				mCurrentItem = Domain.GetItem( tv.SelectedNode.Name );
			}
		}

		#endregion

		#region OnSelectedPanelChanged

		/// <summary>
		/// Switching panels refreshes mCurrentItem from the newly shown tree's selection and
		/// recomputes the commands. The context itself is not changed, so it still holds the
		/// selections last made in each tree.
		/// </summary>
		private void OnSelectedPanelChanged(object sender, System.EventArgs e)
		{
			if( navBar.SelectedPanel == panelProjects ){
				updateCurrentItem( treeProjects );
			}else if( navBar.SelectedPanel == panelTemplates ){
				updateCurrentItem( treeTemplates );
			}else if( navBar.SelectedPanel == panelPeople ){
				updateCurrentItem( treePeople );
			}
			updateCommands();
		}

		#endregion

		#region command Events

		#region commandNewPerson_Click

		/// <summary>
		/// The wizard receives the people tree. It is disposed before the pool is saved, and the
		/// save happens whatever the dialog returns.
		/// </summary>
		private void commandNewPerson_Click(object sender, C1.Win.C1Command.ClickEventArgs e){
			PeopleWizard peopleWizard = new PeopleWizard( treePeople );
			peopleWizard.ShowDialog( this );
			peopleWizard.Dispose();
			MinoNor.Domain.SavePeople();
		}

		#endregion
		
		#region commandAddGroup_Click

		/// <summary>
		/// The new group goes under the selected node, or under the people root when none is
		/// selected, and is saved at once. Unlike the folder command, it starts no label edit.
		/// </summary>
		private void commandAddGroup_Click(object sender, C1.Win.C1Command.ClickEventArgs e){
			TreeNode sn = treePeople.SelectedNode; //parent node to the new Group
			if( sn == null ){
				sn = treePeople.Nodes[ 0 ];//main node
			}
			string parentID = sn.Name;
			Folder f = Domain.CreatePeopleFolder( parentID );
			TreeNode newNode = sn.Nodes.Add( f.ID, f.DisplayName ); 
			UIUtilities.SetImageToItem(UIUtilities.TreeViews.People,f,newNode);
			sn.Expand();
			treePeople.SelectedNode = newNode;
			MinoNor.Domain.SavePeople();
		}

		#endregion
		
		#region commandNewTemplate_Click

		/// <summary>
		/// Adds a template under the selected node, or the templates root, and checks it, which
		/// raises workspaceTreeView_AfterCheck to activate it. After the save, a label edit begins,
		/// and treeView_AfterLabelEdit stores the name the user types.
		/// </summary>
		private void commandNewTemplate_Click(object sender, C1.Win.C1Command.ClickEventArgs e){
			TreeNode sn = treeTemplates.SelectedNode; //parent node to the new workspace
			if( sn == null ) sn = treeTemplates.Nodes[ 0 ];
			string parentID = sn.Name;
			Leaf l = null;			
			l = Domain.CreateTemplate( parentID );
			TreeNode newNode = sn.Nodes.Add( l.ID, l.DisplayName ); 
			UIUtilities.SetImageToItem(UIUtilities.TreeViews.Template,l,newNode);
			sn.Expand();
			treeTemplates.SelectedNode = newNode;
			newNode.Checked = true;
			MinoNor.Domain.SaveTemplates();
			treeTemplates.SelectedNode.BeginEdit();	
		}

		#endregion
		
		#region commandRemove_Click

		/// <summary>
		/// Remove acts on whichever tree the nav bar shows.
		/// </summary>
		private void commandRemove_Click(object sender, C1.Win.C1Command.ClickEventArgs e){
			RemoveWorkspace();
		}

		#endregion
		
		#region shareWorkspaceLeaf

		/// <summary>
		/// Skips projects already shared and templates. On OK the commands are recomputed and the
		/// node's image redrawn; a cancelled dialog changes nothing here.
		/// </summary>
		private void shareWorkspaceLeaf( TreeNode node, Leaf leaf ){
			MeldaNo.Logger.EnteringMethod();
			if( leaf.IsShared ){
				MeldaNo.Logger.ExitingMethod("leaf.IsShared");
				return;
			}
			if( leaf.IsTemplate ){
				MeldaNo.Logger.ExitingMethod("leaf.IsTemplate");
				return;
			}
			ImportExport importExport = new ImportExport( mWorkingContext, leaf.IWorkspace, ImportExport.ImportExportActions.share, ImportExport.ImportExportTargets.unknown );
			importExport.ActiveLeaf = leaf;
			if( importExport.ShowDialog(this) == DialogResult.OK ){
				updateCommands();
				UIUtilities.SetImageToItem(UIUtilities.TreeViews.Workspace,leaf,node);
				treeProjects.Refresh();
			}
			importExport.Dispose();
			MeldaNo.Logger.ExitingMethod();
		}

		#endregion

		#region ShareWorkspace

		/// <summary>
		/// The root is tested by reference because its Name may not resolve to a Domain folder. The
		/// root or a folder asks once, then shares each leaf below it at any depth, and
		/// shareWorkspaceLeaf skips those already shared. A single project is shared without
		/// asking.
		/// </summary>
		public void ShareWorkspace(){
			MeldaNo.Logger.EnteringMethod();
			TreeNode sn = treeProjects.SelectedNode;
			if( sn == null ){
				MessageBox.Show( this, "Please select a workspace or folder to share", BaseConfiguration.IntelliGanttDisplayName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
				MeldaNo.Logger.ExitingMethod("selectedNode == null");
				return;
			}
			Item item = Domain.GetItem( sn.Name );
			if( sn == treeProjects.Nodes[ 0 ] || item is Folder ){
				if( MessageBox.Show("Are you sure you wish to share every project in the folder " + sn.Text + "?", "Confirm Multi-Share", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1 ) == DialogResult.Yes ){
					List<TreeNode> nodes = getNodesOf( sn.Nodes );
					foreach( TreeNode node in nodes ){
						item = Domain.GetItem( node.Name );
						if( item is Leaf ){
							shareWorkspaceLeaf( node, item as Leaf );
						}
					}
				}
			}else if( item is Leaf ){
				shareWorkspaceLeaf( sn, item as Leaf );
			}else{
				MessageBox.Show( "Please select a Project to share" );
			}
			MeldaNo.Logger.ExitingMethod();
		}
	
		#endregion
		
		#region commandShare_Click

		private void commandShare_Click(object sender, C1.Win.C1Command.ClickEventArgs e){
			ShareWorkspace();
		}

		#endregion

		#region updateWorkspaceLeaf

		/// <summary>
		/// Skips local projects and templates, so in a folder batch only shared projects open the
		/// update dialog.
		/// </summary>
		private void updateWorkspaceLeaf( Leaf leaf ){
			MeldaNo.Logger.EnteringMethod();
			if( leaf.IsLocal ){
				MeldaNo.Logger.ExitingMethod("leaf.IsLocal");
				return;
			}
			if( leaf.IsTemplate ){
				MeldaNo.Logger.ExitingMethod("leaf.IsTemplate");
				return;
			}
			UpdateReporter updateReporter = new UpdateReporter( leaf.IWorkspace );
			updateReporter.ShowDialog( this.ParentForm );
			updateReporter.Dispose();
			MeldaNo.Logger.ExitingMethod();
		}

		#endregion
	
		#region UpdateWorkspace

		/// <summary>
		/// Same folder-or-single pattern as ShareWorkspace. A selected node that is neither the
		/// root, a folder nor a leaf does nothing.
		/// </summary>
		public void UpdateWorkspace(){

			MeldaNo.Logger.EnteringMethod();
			TreeNode sn = treeProjects.SelectedNode;
			if( sn == null ){
				MessageBox.Show( this, "Please select a workspace or folder to update", BaseConfiguration.IntelliGanttDisplayName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
				MeldaNo.Logger.ExitingMethod("selectedNode == null");
				return;
			}
			string name = sn.Name;
			Item item = Domain.GetItem( name );
			if( sn == treeProjects.Nodes[ 0 ] || item is Folder ){
				if( MessageBox.Show("Are you sure you wish to update every shared project in the folder " + sn.Text + "?", "Confirm Multi-Share", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1 ) == DialogResult.Yes ){
					List<TreeNode> nodes = getNodesOf( sn.Nodes );
					foreach( TreeNode node in nodes ){
						item = Domain.GetItem( node.Name );
						if( item is Leaf ){
							updateWorkspaceLeaf( item as Leaf );
						}
					}
				}
			}else if( item is Leaf ){
				updateWorkspaceLeaf( item as Leaf );
			}
			MeldaNo.Logger.ExitingMethod();
		}
	
		#endregion
		
		#region commandUpdate_Click

		private void commandUpdate_Click(object sender, C1.Win.C1Command.ClickEventArgs e){
			UpdateWorkspace();
		}

		#endregion

		#region unshareWorkspaceLeaf

		/// <summary>
		/// Skips local projects and templates. Either Yes or OK from the dialog counts as done and
		/// refreshes the commands and the node image.
		/// </summary>
		private void unshareWorkspaceLeaf( TreeNode node, Leaf leaf ){
			MeldaNo.Logger.EnteringMethod();
			if( leaf.IsLocal ){
				MeldaNo.Logger.ExitingMethod("leaf.IsLocal");
				return;
			}
			if( leaf.IsTemplate ){
				MeldaNo.Logger.ExitingMethod("leaf.IsTemplate");
				return;
			}
			Unshare unshare = new Unshare( leaf );
			DialogResult dr = unshare.ShowDialog( this.ParentForm );
			unshare.Dispose();
			if( dr == DialogResult.Yes || dr == DialogResult.OK ){
				updateCommands();
				UIUtilities.SetImageToItem(UIUtilities.TreeViews.Workspace,leaf,node);
				treeProjects.Refresh();
			}
			MeldaNo.Logger.ExitingMethod();
		}

		#endregion

		#region UnshareWorkspace

		/// <summary>
		/// Same pattern as UpdateWorkspace, calling unshareWorkspaceLeaf with each node so its
		/// image can be redrawn.
		/// </summary>
		public void UnshareWorkspace(){
			TreeNode sn = treeProjects.SelectedNode;
			if( sn == null ){
				MessageBox.Show( this, "Please select a workspace or folder to unshare", BaseConfiguration.IntelliGanttDisplayName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
				return;
			}
			string name = sn.Name;
			Item item = Domain.GetItem( name );
			if( sn == treeProjects.Nodes[ 0 ] || item is Folder ){
				if( MessageBox.Show("Are you sure you wish to unshare every shared project in the folder " + sn.Text + "?", "Confirm Multi-Share", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1 ) == DialogResult.Yes ){
					List<TreeNode> nodes = getNodesOf( sn.Nodes );
					foreach( TreeNode node in nodes ){
						item = Domain.GetItem( node.Name );
						if( item is Leaf ){
							unshareWorkspaceLeaf( node, item as Leaf );
						}
					}
				}
			}else if( item is Leaf ){
				unshareWorkspaceLeaf( sn, item as Leaf );
			}
		}
		#endregion
		
		#region commandUnshare_Click

		private void commandUnshare_Click(object sender, C1.Win.C1Command.ClickEventArgs e){
			UnshareWorkspace();
		}

		#endregion

		#region ScheduleToEstimates

		/// <summary>
		/// Runs the schedule-to-estimates conversion on a single selected project, or on each leaf
		/// below the root or a folder, and raises member and resource refresh events after each
		/// one.
		/// </summary>
		public void ScheduleToEstimates(){
			TreeNode sn = treeProjects.SelectedNode;
			if( sn == null ){
				MessageBox.Show( this, "Please select a workspace or folder to apply schedule estimates", BaseConfiguration.IntelliGanttDisplayName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
				return;
			}
			string name = sn.Name;
			Item item = Domain.GetItem( name );
			if( sn == treeProjects.Nodes[ 0 ] || item is Folder ){
				if( MessageBox.Show("Are you sure you wish to apply the schedule to esitmates of every shared project in the folder " + sn.Text + "?", "Confirm Multi-Share", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1 ) == DialogResult.Yes ){
					List<TreeNode> nodes = getNodesOf( sn.Nodes );
					foreach( TreeNode node in nodes ){
						item = Domain.GetItem( node.Name );
						if( item is Leaf ){
							ProjectController.ScheduleToEstimates( ( item as Leaf ).IWorkspace.Project );
							mWorkingContext.FireRefreshMembers( this );
							mWorkingContext.FireRefreshResources( this );
						}
					}
				}
			}else if( item is Leaf ){
				ProjectController.ScheduleToEstimates( ( item as Leaf ).IWorkspace.Project );
				mWorkingContext.FireRefreshMembers( this );
				mWorkingContext.FireRefreshResources( this );
			}
		}
		
		#endregion
		
		#region ScheduleToActuals

		/// <summary>
		/// As ScheduleToEstimates, with the actuals conversion in its place.
		/// </summary>
		public void ScheduleToActuals(){
			TreeNode sn = treeProjects.SelectedNode;
			if( sn == null ){
				MessageBox.Show( this, "Please select a workspace or folder to apply schedule actuals", BaseConfiguration.IntelliGanttDisplayName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
				return;
			}
			string name = sn.Name;
			Item item = Domain.GetItem( name );
			if( sn == treeProjects.Nodes[ 0 ] || item is Folder ){
				if( MessageBox.Show("Are you sure you wish to apply the schedule to actuals of every shared project in the folder " + sn.Text + "?", "Confirm Multi-Share", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1 ) == DialogResult.Yes ){
					List<TreeNode> nodes = getNodesOf( sn.Nodes );
					foreach( TreeNode node in nodes ){
						item = Domain.GetItem( node.Name );
						if( item is Leaf ){
							ProjectController.ScheduleToActuals( ( item as Leaf ).IWorkspace.Project );
							mWorkingContext.FireRefreshMembers( this );
							mWorkingContext.FireRefreshResources( this );
						}
					}
				}
			}else if( item is Leaf ){
				ProjectController.ScheduleToActuals( ( item as Leaf ).IWorkspace.Project );
				mWorkingContext.FireRefreshMembers( this );
				mWorkingContext.FireRefreshResources( this );
			}
		}
		
		#endregion

		#region ReportedToActuals

		/// <summary>
		/// Unlike the methods above, the root is not tested by reference, so the root acts as a
		/// batch only if its Name resolves to a Domain folder.
		/// </summary>
		public void ReportedToActuals(){
			TreeNode sn = treeProjects.SelectedNode;
			if( sn == null ){
				MessageBox.Show( this, "Please select a workspace or folder to apply reported actuals", BaseConfiguration.IntelliGanttDisplayName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
				return;
			}
			string name = sn.Name;
			Item item = Domain.GetItem( name );
			if( item is Folder ){
				if( MessageBox.Show("Are you sure you wish to apply reported values to actuals of every shared project in the folder " + sn.Text + "?", "Confirm Multi-Share", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1 ) == DialogResult.Yes ){
					List<TreeNode> nodes = getNodesOf( sn.Nodes );
					foreach( TreeNode node in nodes ){
						item = Domain.GetItem( node.Name );
						if( item is Leaf ){
							ProjectController.ReportedToActuals(( item as Leaf ).IWorkspace.Project);
							mWorkingContext.FireRefreshMembers( this );
							mWorkingContext.FireRefreshResources( this );
						}
					}
				}
			}else if( item is Leaf ){
				ProjectController.ReportedToActuals(( item as Leaf ).IWorkspace.Project);
				mWorkingContext.FireRefreshMembers( this );
				mWorkingContext.FireRefreshResources( this );
			}
			return;		
		}

		#endregion
		
		#region getCheckedPeople

		//A better way to implement this would be to have this form track this within the data
		//instead of gathering it off the form
		private List<Leaf> getCheckedPeople(TreeNodeCollection nodes){
			// The recursion reaches people inside groups at any depth, and each node is checked
			// before its children.
			List<Leaf> result = new List<Leaf>();
			foreach (TreeNode tn in nodes) {
				if( tn.Checked ){
					Item item = Domain.FindPerson( tn.Name );
					if (item is Leaf) {
						result.Add( item as Leaf );
					}
				}
				result.AddRange(getCheckedPeople(tn.Nodes));
			}
			return result;
		}
		
		#endregion

		#region setCheckedPeople

		//A better way to implement this would be to have this form track this within the data
		//instead of gathering it off the form
		private void setCheckedPeople(SortedList<string,Leaf> checkedPeople, TreeNodeCollection nodes){
			foreach (TreeNode tn in nodes) {
				if (checkedPeople.ContainsKey(tn.Name)){
					tn.Checked = true;
				} else {
					tn.Checked = false;
				}
				setCheckedPeople(checkedPeople, tn.Nodes);
			}
		}

		#endregion

		#region commandConfigure_Click

		private void commandConfigure_Click(object sender, C1.Win.C1Command.ClickEventArgs e){
			EditConfiguration();
		}

		#endregion

		#region ImportWorkspace

		/// <summary>
		/// Works only from the projects or templates panel. A selected leaf is imported into: its
		/// workspace leaves the context first and returns on OK. A selected folder or the root gets
		/// a new workspace created in it (the root uses RootID), and the new workspace is kept only
		/// on OK; on cancel, the new item is deleted. Refresh events fire for tasks, links,
		/// resources and members whatever the result.
		/// </summary>
		public void ImportWorkspace(){

			TreeView tv = null;
			if( navBar.SelectedPanel == panelProjects ) tv = treeProjects;
			else if( navBar.SelectedPanel == panelTemplates ) tv = treeTemplates;
			if( tv != null ){
				bool isNew = true;
				string parentID = DomainConfiguration.RootID;//This is the real destination for new projects
				TreeNode sn = tv.SelectedNode;
				if( sn == null ){
					sn = tv.Nodes[ 0 ];
				}
				Item item = Domain.GetItem( sn.Name );
				TreeNode psn;
				if( item is Leaf ){
					psn = sn.Parent;
					parentID = psn.Name;
					isNew = false;
				}else if( item is Folder ){
					parentID = item.ID;
				}
				// An existing leaf is reused; otherwise the workspace is created now so the dialog
				// has a target.
				Leaf leaf = item is Leaf ? item as Leaf : Domain.CreateWorkspace( parentID );

				if( !isNew ){
					mWorkingContext.RemoveWorkspace( leaf.IWorkspace );
				}

				ImportExport importExport = new ImportExport( mWorkingContext, leaf.IWorkspace, ImportExport.ImportExportActions.import, ImportExport.ImportExportTargets.unknown );
				importExport.ActiveLeaf = leaf;
				DialogResult result = importExport.ShowDialog( this );
				importExport.Dispose();
				if( isNew ){
					if( result == DialogResult.OK ){
						//If this is a new project create it and add it to the active workspaces; it starts with no undo step
						((Workspace)leaf.IWorkspace).ClearHistory();
						// The new node goes under the selected projects node, or under the
						// projects root when importing from the templates panel, since addToNode
						// falls back to that root for a null parent. Checking the node there
						// activates the workspace through workspaceTreeView_AfterCheck.
						addToNode( treeProjects, tv == treeProjects ? sn : null, leaf );
						Domain.SaveWorkspace( leaf.ID );
						Domain.SaveWorkspacesLocalData();
					}else{
						Domain.DeleteItem( leaf.ID );
					}
				}else{
					if( result == DialogResult.OK ){
						UIUtilities.TreeViews treeView = treeViewToEnum( tv );
						UIUtilities.SetImageToItem(treeView,item,sn);
						mWorkingContext.AddWorkspace( leaf.IWorkspace );
						tv.Refresh();
					}
				}
				mWorkingContext.FireRefreshTasks( this );
				mWorkingContext.FireRefreshLinks( this );
				mWorkingContext.FireRefreshResources( this );
				mWorkingContext.FireRefreshMembers( this );
			}
		}

		#endregion
		
		#region commandImport_Click

		private void commandImport_Click(object sender, C1.Win.C1Command.ClickEventArgs e) {
			ImportWorkspace();
		}

		#endregion

		#region readWorkspacesLeaf

		/// <summary>
		/// Builds an integrator for the workspace's desktop link. With none, it tells the user and
		/// returns, and a batch caller carries on with the next project. After the progress dialog
		/// closes, all four refresh events fire.
		/// </summary>
		private void readWorkspaceLeaf( Leaf leaf ){
			MeldaNo.Logger.EnteringMethod();
			IIntegrator integrator = IntegratorFactory.CreateIntegrator(leaf.IWorkspace);
			if( integrator == null ){
				MessageBox.Show( leaf.IWorkspace.DisplayName + " is not connected to a desktop application. Moving on to the next project." );
				return;
			}
			UpdatingIntelliGantt updatingIntelliGantt = new UpdatingIntelliGantt( integrator );
			updatingIntelliGantt.ShowDialog( this.ParentForm );
			updatingIntelliGantt.Dispose();
			mWorkingContext.FireRefreshMembers( this );
			mWorkingContext.FireRefreshResources( this );
			mWorkingContext.FireRefreshTasks( this );
			mWorkingContext.FireRefreshLinks( this );
			MeldaNo.Logger.ExitingMethod();
		}
		
		#endregion
		
		#region ReadWorkspaces

		/// <summary>
		/// Same folder-or-single pattern; each leaf is read in turn, and each opens its own dialog.
		/// </summary>
		public void ReadWorkspaces(){
			MeldaNo.Logger.EnteringMethod();
			TreeNode sn = treeProjects.SelectedNode;
			if( sn == null ){
				MessageBox.Show( this, "Please select a workspace or folder to read", BaseConfiguration.IntelliGanttDisplayName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
				MeldaNo.Logger.ExitingMethod("selectedNode == null");
				return;
			}
			string name = sn.Name;
			Item item = Domain.GetItem( name );
			if( sn == treeProjects.Nodes[ 0 ] || item is Folder ){
				if( MessageBox.Show("Are you sure you wish to read every project in the folder " + sn.Text + "?", "Confirm Multi-Share", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1 ) == DialogResult.Yes ){
					List<TreeNode> nodes = getNodesOf( sn.Nodes );
					foreach( TreeNode node in nodes ){
						item = Domain.GetItem( node.Name );
						if( item is Leaf ){
							readWorkspaceLeaf( item as Leaf );
						}
					}
				}
			}else if( item is Leaf ){
				readWorkspaceLeaf( item as Leaf );
			}
			MeldaNo.Logger.ExitingMethod();
		}
		
		#endregion
		
		#region commandRead_Click

		private void commandRead_Click(object sender, C1.Win.C1Command.ClickEventArgs e) {
			ReadWorkspaces();
		}

		#endregion

		#region exportWorkspaceLeaf

		private void exportWorkspaceLeaf( Leaf leaf ){
			MeldaNo.Logger.EnteringMethod();
			IWorkspace iw = leaf.IWorkspace;
			// The dialog gets the leaf's own workspace, so that an export that stays connected
			// links it; the link is saved.

			ImportExport importExport = new ImportExport( mWorkingContext, iw, ImportExport.ImportExportActions.export, ImportExport.ImportExportTargets.unknown );
			// The leaf's local data is saved only when the dialog returns OK.
			if( importExport.ShowDialog( this.ParentForm ) == DialogResult.OK ){
				leaf.SaveLocalData();
			}
			importExport.Dispose();
			MeldaNo.Logger.ExitingMethod();
		}
		
		#endregion
		
		#region ExportWorkspaces

		/// <summary>
		/// As ReadWorkspaces, except that the root counts as a batch only when its Name resolves to
		/// a folder.
		/// </summary>
		public void ExportWorkspaces(){
			MeldaNo.Logger.EnteringMethod();
			TreeNode sn = treeProjects.SelectedNode;
			if( sn == null ){
				MessageBox.Show( this, "Please select a workspace or folder to export", BaseConfiguration.IntelliGanttDisplayName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
				MeldaNo.Logger.ExitingMethod("selectedNode == null");
				return;
			}
			string name = sn.Name;
			Item item = Domain.GetItem( name );
			if( item is Folder ){
				if( MessageBox.Show("Are you sure you wish to export every project in the folder " + sn.Text + "?", "Confirm Multi-Share", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1 ) == DialogResult.Yes ){
					List<TreeNode> nodes = getNodesOf( sn.Nodes );
					foreach( TreeNode node in nodes ){
						item = Domain.GetItem( node.Name );
						if( item is Leaf ){
							exportWorkspaceLeaf( item as Leaf );
						}
					}
				}
			}else if( item is Leaf ){
				exportWorkspaceLeaf( item as Leaf );
			}
			MeldaNo.Logger.ExitingMethod();
		}

		#endregion
		
		#region commandExport_Click

		private void commandExport_Click(object sender, C1.Win.C1Command.ClickEventArgs e){
			ExportWorkspaces();
		}

		#endregion
		
		#region writeWorkspaceLeaf

		/// <summary>
		/// Same shape as readWorkspaceLeaf, with the UpdatingDesktop dialog in its place.
		/// </summary>
		private void writeWorkspaceLeaf( Leaf leaf ){
			MeldaNo.Logger.EnteringMethod();
			IIntegrator integrator = IntegratorFactory.CreateIntegrator(leaf.IWorkspace);
			if( integrator == null ){
				MessageBox.Show( leaf.IWorkspace.DisplayName + " is not connected to a desktop application. Moving on to the next project." );
				return;
			}
			UpdatingDesktop updatingDesktop = new UpdatingDesktop( integrator );
			updatingDesktop.ShowDialog( this.ParentForm );
			updatingDesktop.Dispose();
			mWorkingContext.FireRefreshMembers( this );
			mWorkingContext.FireRefreshResources( this );
			mWorkingContext.FireRefreshTasks( this );
			mWorkingContext.FireRefreshLinks( this );
			MeldaNo.Logger.ExitingMethod();
		}
		
		#endregion
		
		#region WriteWorkspaces

		/// <summary>
		/// Same folder-or-single pattern, calling writeWorkspaceLeaf for each leaf.
		/// </summary>
		public void WriteWorkspaces(){
			MeldaNo.Logger.EnteringMethod();
			TreeNode sn = treeProjects.SelectedNode;
			if( sn == null ){
				MessageBox.Show( this, "Please select a workspace or folder to write", BaseConfiguration.IntelliGanttDisplayName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
				MeldaNo.Logger.ExitingMethod("selectedNode == null");
				return;
			}
			string name = sn.Name;
			Item item = Domain.GetItem( name );
			if( sn == treeProjects.Nodes[ 0 ] || item is Folder ){
				if( MessageBox.Show("Are you sure you wish to write every project in the folder " + sn.Text + "?", "Confirm Multi-Share", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1 ) == DialogResult.Yes ){
					List<TreeNode> nodes = getNodesOf( sn.Nodes );
					foreach( TreeNode node in nodes ){
						item = Domain.GetItem( node.Name );
						if( item is Leaf ){
							writeWorkspaceLeaf( item as Leaf );
						}
					}
				}
			}else if( item is Leaf ){
				writeWorkspaceLeaf( item as Leaf );
			}
			MeldaNo.Logger.ExitingMethod();
		}
		
		#endregion
		
		#region commandWrite_Click

		private void commandWrite_Click(object sender, C1.Win.C1Command.ClickEventArgs e) {
			WriteWorkspaces();
		}

		#endregion

		#region commandSaveAsTemplate_Click

		/// <summary>
		/// Acts on the context's current project, not on the tree selection.
		/// </summary>
		private void commandSaveAsTemplate_Click(object sender, C1.Win.C1Command.ClickEventArgs e){
			if( mWorkingContext == null ) return;
			if( mWorkingContext.CurrentWorkspaceLeaf == null ) return;

			// clone the workspace and use that, so that the current workspace can be re-read from desktop apps.
			Workspace clonedWorkspace = new Workspace( mWorkingContext.CurrentWorkspaceLeaf.IWorkspace );
			// The clone gets new model IDs and loses its share, desktop and report links, its
			// timesheets and its actuals before it becomes a template.
			clonedWorkspace.GenerateNewModelIDs();
			clonedWorkspace.ClearShare();
			clonedWorkspace.ClearDesktop();
			clonedWorkspace.ClearReport();
			clonedWorkspace.Project.ClearTimesheets();
			clonedWorkspace.Project.ClearActuals();

			// The template is created at the top level. Its node is added under the templates root
			// without a check, and the leaf's data and the template list are saved; a null leaf
			// adds nothing.
			Leaf leaf = Domain.CreateTemplate( DomainConfiguration.RootID, clonedWorkspace );

			if( leaf != null ){
				TreeNode tn = treeTemplates.Nodes[ 0 ].Nodes.Add( leaf.ID, leaf.DisplayName );
				UIUtilities.SetImageToItem(UIUtilities.TreeViews.Template,leaf,tn);
				leaf.SaveLocalData();
				MinoNor.Domain.SaveTemplates();
			}
		}

		#endregion
		
		#region NewWorkspace

		/// <summary>
		/// Public entry to the same flow as the New Project command; the result of
		/// handleNewWorkspace is discarded.
		/// </summary>
		public void NewWorkspace(){
			handleNewWorkspace();
		}

		#endregion

		#region commandNewWorkspace_Click

		private void commandNewWorkspace_Click(object sender, C1.Win.C1Command.ClickEventArgs e) {
			handleNewWorkspace();
		}

		#endregion

		#region OnWorkspaceResourceToPeoplePool

		/// <summary>
		/// Adds a person, sent here by ID from another view, to the people tree. The node goes
		/// under the node whose Name is the person's ParentID; if that parent is not in the tree,
		/// nothing happens. If the person is already there, the node is scrolled into view and the
		/// user is told. The new node is checked, which raises treePeople_AfterCheck for it.
		/// </summary>
		private void OnWorkspaceResourceToPeoplePool( object sender, string id ){
			Item item = Domain.GetItem( id );
			if( item == null ) return;
			if( item is Leaf ){
				Leaf l = item as Leaf;
				TreeNode parentNode = findNode( treePeople.Nodes, l.ParentID );
				if( parentNode != null ){
					TreeNode n = findNode( parentNode.Nodes, l.ID );
					if( n == null ){
						addToNode( treePeople, parentNode, l );
						Domain.SavePeople();
					}else{
						n.EnsureVisible();
						MessageBox.Show( this, l.DisplayName + " is already in the People pool", BaseConfiguration.IntelliGanttDisplayName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk  );
					}		
				}
			}
		}

		#endregion
		
		#region getCurrentTreeView

		/// <summary>
		/// Tree of the panel the nav bar shows, or null when none is shown.
		/// </summary>
		private TreeView getCurrentTreeView(){
			if( navBar.SelectedPanel == panelProjects ) return treeProjects;
			if( navBar.SelectedPanel == panelTemplates ) return treeTemplates;
			if( navBar.SelectedPanel == panelPeople ) return treePeople;
			return null;
		}

		#endregion

		#region handleEdit

		/// <summary>
		/// Only leaves are edited, through the person editor. On OK the people store is saved and
		/// the node's text set from the new display name; the dialog is disposed in both cases.
		/// </summary>
		private void handleEdit( Item item ){
			if( item is Leaf ){
				EditPerson editPerson = new EditPerson( item as Leaf );
				if( editPerson.ShowDialog( this ) == DialogResult.OK ){
					Domain.SavePeople();
					TreeNode tn = findNode( treePeople.Nodes, item.ID );
					if( tn != null ) tn.Text = item.DisplayName;
				}
				editPerson.Dispose();
			}
		}

		#endregion
		
		#region commandEdit_Click

		private void commandEdit_Click(object sender, C1.Win.C1Command.ClickEventArgs e){
			TreeView tv = getCurrentTreeView();
			if( tv == null ){
				MessageBox.Show( this, "Need to select a tree", BaseConfiguration.IntelliGanttDisplayName );
				return;
			}
			TreeNode tn = tv.SelectedNode;
			if( tn == null ){
				MessageBox.Show( this, "Need to select a tree node", BaseConfiguration.IntelliGanttDisplayName);
				return;
			}
			Item item = Domain.GetItem( tn.Name );
			if( item == null ){
				MessageBox.Show( this, "Could not find the item", BaseConfiguration.IntelliGanttDisplayName );
				return;
			}
			handleEdit( item );
			// The node's Name is reset to the item's ID after editing so later lookups by Name
			// keep resolving to the item.
			tn.Name = item.ID;
		}

		#endregion
		
		#region handleGoToSource

		private void handleGoToSource( Item item ){
			// A person has no workspace: reading IWorkspace would attach a blank one to it.
			if( item is Leaf && !item.IsPerson ){
				Leaf leaf = item as Leaf;
				// Two server types open the project's ServerURL and the local network type opens
				// the workspace's ServerID, through the shell. Other types do nothing, and a
				// failure is only logged.
				try{
					if( leaf.IWorkspace.ServerType == ServerTypes.SharePoint2007 ){ 
						System.Diagnostics.Process.Start( leaf.IWorkspace.Project.ServerURL );
					}else if( leaf.IWorkspace.ServerType == ServerTypes.Basecamp ){
						System.Diagnostics.Process.Start( leaf.IWorkspace.Project.ServerURL );
					}else if( leaf.IWorkspace.ServerType == ServerTypes.LocalNetwork ){ 
						System.Diagnostics.Process.Start( leaf.IWorkspace.ServerID );
					}
				}catch( Exception ex ){
					MeldaNo.Logger.LogException( ex );
				}
			}
		}

		#endregion
		
		#region commandGoToSource_Click

		/// <summary>
		/// Same checks as commandEdit_Click, each with its own message, before opening the item's
		/// source.
		/// </summary>
		private void commandGoToSource_Click(object sender, C1.Win.C1Command.ClickEventArgs e){
			TreeView tv = getCurrentTreeView();
			if( tv == null ){
				MessageBox.Show( this, "Need to select a tree", BaseConfiguration.IntelliGanttDisplayName );
				return;
			}
			TreeNode tn = tv.SelectedNode;
			if( tn == null ){
				MessageBox.Show( this, "Need to select a tree node", BaseConfiguration.IntelliGanttDisplayName);
				return;
			}
			Item item = Domain.GetItem( tn.Name );
			if( item == null ){
				MessageBox.Show( this, "Could not find the item", BaseConfiguration.IntelliGanttDisplayName );
				return;
			}
			handleGoToSource( item );
		}

		#endregion
		
		#region WorkspaceSettings

		/// <summary>
		/// Acts on the context's current workspace; nothing happens when there is none.
		/// </summary>
		public void WorkspaceSettings(){
			if( mWorkingContext.CurrentWorkspace != null ){
				BelteVel.Forms.WorkspaceSettings workspaceSetting = new BelteVel.Forms.WorkspaceSettings( mWorkingContext.CurrentWorkspace );
				workspaceSetting.ShowDialog( this.ParentForm );
				workspaceSetting.Dispose();
			}
		}

		#endregion

		#region EditWorkspace

		/// <summary>
		/// Starts an in-place rename of the selected node; treeView_AfterLabelEdit saves the
		/// result.
		/// </summary>
		public void EditWorkspace(){
			TreeView tv = getCurrentTreeView();
			if( tv == null ) return;
			if( tv.SelectedNode == null ) return;
			tv.SelectedNode.BeginEdit();
		}

		#endregion
	
		#region RemoveWorkspace

		//Deletes your DomainItems So be careful
		public void RemoveWorkspace(){
			// Requires a panel to be shown. A node whose Name resolves to no item is left alone
			// without a prompt. After confirmation, the context forgets the folder or leaf
			// selected in that tree, and a leaf is also removed from the context's open workspaces
			// by ID, people included.
			MeldaNo.Logger.EnteringMethod();
			TreeView tv = getCurrentTreeView();
			if( tv.SelectedNode == null ){
				MeldaNo.Logger.ExitingMethod("tv.SelectedNode == null");
				return;
			}
			
			string title = "Remove Project?";
			if( tv == treePeople ) title = "Remove group or person?";
			TreeNode tn = tv.SelectedNode;
			string name = tn.Name;
			Item item = Domain.GetItem(name);
			if( item != null ){
				DialogResult r = MessageBox.Show( "Are you sure you wish to delete " + tn.Text + "?", title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1 );
				if(r != DialogResult.Yes ){
					MeldaNo.Logger.ExitingMethod("User Cancelled delete");
					return;
				}
				if(item is Folder){
					if( tv == treeProjects ){
						mWorkingContext.CurrentWorkspaceFolder = null;
					}else if( tv == treeTemplates ){
						mWorkingContext.CurrentTemplateFolder = null;
					}else if( tv == treePeople ){
						mWorkingContext.CurrentPeopleFolder = null;
					}
				}else if( item is Leaf){
					mWorkingContext.RemoveWorkspace( name );
					if( tv == treeProjects ){
						mWorkingContext.CurrentWorkspaceLeaf = null;
					}else if( tv == treeTemplates ){
						mWorkingContext.CurrentTemplateLeaf = null;
					}else if( tv == treePeople ){
						mWorkingContext.CurrentPeopleLeaf = null;
					}
				}
				// Unchecking raises the tree's AfterCheck. On projects and templates this takes
				// the workspace out of the active set. On people it removes the person from the
				// current workspace. Every node below is unchecked too, since a box that is already
				// clear raises nothing. It runs before the delete so those handlers can still
				// resolve the item.
				tv.SelectedNode.Checked = false;
				clearNodeCheckmarks( tn.Nodes );
				// The domain item goes first and the node is removed last, taking its child nodes
				// with it.
				Domain.DeleteItem( name );
				tn.Remove();
			}
			MeldaNo.Logger.ExitingMethod();
		}

		#endregion
		
		#region commandSettings_Click

		private void commandSettings_Click(object sender, C1.Win.C1Command.ClickEventArgs e){
			WorkspaceSettings();
		}

		#endregion

		#region command_ConfigureClick

		private void command_ConfigureClick(object sender, C1.Win.C1Command.ClickEventArgs e){
			EditConfiguration();
		}
		#endregion

		#endregion

		#region handlePerson
		
		// <summary>
		// Persons get added/removed from both the current project and the root as well as being checked/unchecked
		// </summary>
		private void handlePerson( Leaf leaf ){
			// Does nothing without a current workspace. For an active person, it makes sure the
			// member is in the workspace channel, adding it from the leaf, and that the project
			// has a resource for it. If the member still cannot be found after adding, it returns
			// without raising refresh events. An inactive person loses both the member and the
			// resource, looked up by the leaf's ID.
			if( mWorkingContext.CurrentWorkspace == null ) return;

			if( leaf.IsActive ){
				Member member = mWorkingContext.CurrentWorkspace.Channel.FindMember( leaf.ID );
				if( member == null ){
					MembersController.AddMember(mWorkingContext.CurrentWorkspace.Channel,leaf.ToMember());
					member = mWorkingContext.CurrentWorkspace.Channel.FindMember( leaf.ID );
					if( member == null ) return;
				}
				Resource r = mWorkingContext.CurrentWorkspace.Project.FindResource( member.ID );
				if( r == null ){
					ProjectController.AddMember( mWorkingContext.CurrentWorkspace.Project, member );
				}
			}else{
				//uncheck it if they are not active
				Member member = mWorkingContext.CurrentWorkspace.Channel.FindMember( leaf.ID );
				if( member != null ){
					MembersController.RemoveMember( mWorkingContext.CurrentWorkspace.Channel, member.ID );
				}
				Resource r = mWorkingContext.CurrentWorkspace.Project.FindResource( leaf.ID );
				if( r != null ){
					ProjectController.Remove( mWorkingContext.CurrentWorkspace.Project, r.ID );
				}
			}
			mWorkingContext.FireRefreshMembers( this );
			mWorkingContext.FireRefreshResources( this );
		}

		#endregion

		#region treePeople_AfterCheck

		/// <summary>
		/// For a node with children, the children's boxes are set to match, and each raises this
		/// handler again, so the change spreads down to the people at the bottom; the group's own
		/// item is not updated. For a person, the active flag follows the box, handlePerson updates
		/// the current workspace, and the matching event fires. The store of the shown panel is
		/// saved on each event.
		/// </summary>
		private void treePeople_AfterCheck(object sender, TreeViewEventArgs e){
			if( mIgnoreTreePeople_Check ) return;

			MeldaNo.Logger.EnteringMethod();
			if( e.Node.Nodes.Count > 0 ){
				//Check/Uncheck all the children
				foreach( TreeNode node in e.Node.Nodes ){
					node.Checked = e.Node.Checked;
				}
			}else{
				string name = e.Node.Name;
				Item item = Domain.GetItem( name );
				if( item != null && item is Leaf ){
					Leaf leaf = item as Leaf;
					leaf.IsActive = e.Node.Checked;

					handlePerson( leaf );
					if( leaf.IsActive ){
						FireAfterItemChecked( leaf );
					}else{
						FireAfterItemUnchecked( leaf );
					}
				}
				e.Node.EnsureVisible();
			}
			saveDomain();
			MeldaNo.Logger.ExitingMethod();
		}

		#endregion
		
		#region commandNewFolder_Click

		/// <summary>
		/// Serves both the project-folder and template-folder commands; the shown tree decides
		/// which kind of folder is made, and on the people panel it returns before creating
		/// anything. The new folder goes under the selected node, or under the tree's root, and is
		/// saved and opened for renaming.
		/// </summary>
		private void commandNewFolder_Click(object sender, C1.Win.C1Command.ClickEventArgs e){
			TreeView tv = getCurrentTreeView();
			TreeNode sn = tv.SelectedNode;
			if( sn == null ) sn = tv.Nodes[ 0 ];
			string parentID = sn.Name;
			Folder folder=null;
			if( tv == treeProjects ){
				folder = Domain.CreateProjectFolder( parentID );
			}else if( tv == treeTemplates ){
				folder = Domain.CreateTemplateFolder( parentID );
			}else{
				return;
			}
			TreeNode tn = sn.Nodes.Add( folder.ID, folder.DisplayName ); 
			UIUtilities.TreeViews treeView = treeViewToEnum( tv );
			UIUtilities.SetImageToItem( treeView, folder, tn );
			sn.Expand();
			tv.SelectedNode = tn;
			if( tv == treeProjects ){
				Domain.SaveWorkspaces();
			}else if( tv == treeTemplates ){
				Domain.SaveTemplates();
			}
			tv.SelectedNode.BeginEdit();
		}

		#endregion
		
		#region OnBeforeWorkspaceRemoved

		private void OnBeforeWorkspaceRemoved( object sender, string id ){
		}

		#endregion

		#region OnAfterWorkspaceRemoved		

		/// <summary>
		/// For removals made elsewhere, unchecks the removed workspace's node in the projects and
		/// templates trees when it is checked. Each uncheck raises workspaceTreeView_AfterCheck,
		/// which marks the item inactive and saves.
		/// </summary>
		private void OnAfterWorkspaceRemoved( object sender, string id ){
			if( sender != this ){
				//uncheck nodes if checked
				TreeNode tn = findNode( treeProjects.Nodes, id );
				if( tn != null && tn.Checked ){
					tn.Checked = false;
				}
				TreeNode ttn = findNode(treeTemplates.Nodes, id);
				if( ttn != null && ttn.Checked ){
					ttn.Checked = false;
				}
			}
		}

		#endregion
		
		#region OnBeforeWorkspaceDeleted

		private void OnBeforeWorkspaceDeleted( object sender, string id ){
		}

		#endregion

		#region OnAfterWorkspaceDeleted
		
		/// <summary>
		/// For a workspace deleted elsewhere, drops its node from both trees without touching the
		/// domain or the context.
		/// </summary>
		private void OnAfterWorkspaceDeleted( object sender, string id ){
			if( sender != this ){
				//remove node
				TreeNode tn = findNode( treeProjects.Nodes, id );
				if( tn != null ){
					tn.Remove();
				}
				//remove node from templates
				TreeNode ttn = findNode(treeTemplates.Nodes, id);
				if( ttn != null ){
					ttn.Remove();
				}
			}
		}
		#endregion

		#region reportWorkspaceLeaf

		/// <summary>
		/// Skips templates; a project opens the report dialog owned by the parent form.
		/// </summary>
		private void reportWorkspaceLeaf( Leaf leaf ){
			MeldaNo.Logger.EnteringMethod();
			if( leaf.IsTemplate ){
				MeldaNo.Logger.ExitingMethod("leaf.IsTemplate");
				return;
			}
			Report report = new Report( leaf.IWorkspace );
			report.ShowDialog( this.ParentForm );
			report.Dispose();
			MeldaNo.Logger.ExitingMethod();
		}

		#endregion

		#region ReportWorkspace

		/// <summary>
		/// Same batch pattern as ExportWorkspaces: the root counts as a batch only when its Name
		/// resolves to a folder.
		/// </summary>
		public void ReportWorkspace(){
			TreeNode sn = treeProjects.SelectedNode;
			if( sn == null ){
				MessageBox.Show( this, "Please select a workspace or folder to report", BaseConfiguration.IntelliGanttDisplayName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
				return;
			}
			string name = sn.Name;
			Item item = Domain.GetItem( name );
			if( item is Folder ){
				if( MessageBox.Show("Are you sure you wish to report every shared project in the folder " + sn.Text + "?", "Confirm Multi-Share", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1 ) == DialogResult.Yes ){
					List<TreeNode> nodes = getNodesOf( sn.Nodes );
					foreach( TreeNode node in nodes ){
						item = Domain.GetItem( node.Name );
						if( item is Leaf ){
							reportWorkspaceLeaf( item as Leaf );
						}
					}
				}
			}else if( item is Leaf ){
				reportWorkspaceLeaf( item as Leaf );
			}
		}

		#endregion
	
		#region commandReport_Click

		private void commandReport_Click(object sender, C1.Win.C1Command.ClickEventArgs e){
			ReportWorkspace();
		}

		#endregion

		#region treeView_KeyDown

		/// <summary>
		/// Delete removes the selected node of the shown tree after the confirmation prompt in
		/// RemoveWorkspace.
		/// </summary>
		private void treeView_KeyDown(object sender, KeyEventArgs e){
			if( e.KeyCode == Keys.Delete ){
				RemoveWorkspace();
			}
		}

		#endregion
		
		#region commandEmailWorkspace_Click

		/// <summary>
		/// Sends the selected leaf's local data file as an attachment, named after its project,
		/// with an empty recipient list. The earlier exits only log. The boolean arguments go to
		/// SendEmail as they stand, and a false return is reported to the user.
		/// </summary>
		private void commandEmailWorkspace_Click(object sender, C1.Win.C1Command.ClickEventArgs e){
			MeldaNo.Logger.EnteringMethod();
			TreeView tv = getCurrentTreeView();
			if( tv == null ){
				MeldaNo.Logger.ExitingMethod("treeView == null");
				return;
			}
			TreeNode tn = tv.SelectedNode;
			if( tn == null ){
				MeldaNo.Logger.ExitingMethod("treeNode == null");
				return;
			}
			Item item = Domain.GetItem( tn.Name );
			if( item == null ){
				MeldaNo.Logger.ExitingMethod("item == null");
				return;
			}
			if( !( item is Leaf ) ){
				MeldaNo.Logger.ExitingMethod("!(item is MinoNor.Leaf)");
				return;
			}
			Leaf leaf = item as Leaf;

			ValneMex.Outlook.Integrator outlook = new ValneMex.Outlook.Integrator();
			string subject = "Template " + leaf.IWorkspace.DisplayName;
			string text = "Double-Click on the attached IntelliGantt template to add it to your template list";
			List<Member> members = new List<Member>();
			string fileName = leaf.LocalDataStore;
			string attachmentDisplayName = leaf.IWorkspace.Project.DisplayName;
			if( !outlook.SendEmail(members , subject, text, true, false, true, fileName, attachmentDisplayName) ){
				MessageBox.Show( "IntelliGantt was not able to send the email message" );
			}
		}

		#endregion

		#region commandBackup_Click

		/// <summary>
		/// Writes the selected leaf's workspace to a file the user picks. The suggested name is the
		/// display name with each character of mBadFileChars replaced, so "Q1/Q2 plan.v2" is
		/// offered as "Q1_Q2 plan_v2" in the user's documents folder.
		/// </summary>
		private void commandBackup_Click(object sender, C1.Win.C1Command.ClickEventArgs e){
			MeldaNo.Logger.EnteringMethod();
			TreeView tv = getCurrentTreeView();
			if( tv == null ){
				MeldaNo.Logger.ExitingMethod("treeView == null");
				return;
			}
			TreeNode tn = tv.SelectedNode;
			if( tn == null ){
				MeldaNo.Logger.ExitingMethod("treeNode == null");
				return;
			}
			Item item = Domain.GetItem( tn.Name );
			if( item == null ){
				MeldaNo.Logger.ExitingMethod("item == null");
				return;
			}
			if( !( item is Leaf ) ){
				MeldaNo.Logger.ExitingMethod("!(item is MinoNor.Leaf)");
				return;
			}
			Leaf leaf = item as Leaf;
			string igbackExtension = BaseConfiguration.BackupFileExtension;
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Title = UIConfiguration.TargetIGBackup;
			saveFileDialog.OverwritePrompt = true;
			string safeFile = leaf.DisplayName;
			foreach (char c in mBadFileChars) {
				safeFile = safeFile.Replace(c, '_');
			}
			saveFileDialog.FileName = safeFile;
			saveFileDialog.InitialDirectory = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
			// For an extension e, the filter reads "<title> (*.e)|*.e|All Files (*.*)|*.*", so the
			// backup type is listed first and all files second.
			saveFileDialog.Filter = UIConfiguration.TargetIGBackup + " (*." + igbackExtension + ")|*." + igbackExtension + "|All Files (*.*)|*.*";
			if( saveFileDialog.ShowDialog( this ) == DialogResult.OK ){
				leaf.IWorkspace.ToFile( saveFileDialog.FileName );
			}
			MeldaNo.Logger.ExitingMethod();
		}

		#endregion

		#region treeView_DoubleClick
		
		// <summary>
		// Lets the client use the double click to check the folders as well
		// </summary>
		private void treeView_DoubleClick(object sender, System.EventArgs e){
			// On a project or template leaf, a double-click flips the box, which runs
			// workspaceTreeView_AfterCheck just as a click on the box would. On a person, it opens
			// the editor and resyncs the node's Name with the item's ID. Folders and nodes without
			// an item are ignored.
			TreeView tv = sender as TreeView;
			if( tv.SelectedNode == null ) return;
			Item item = Domain.GetItem( tv.SelectedNode.Name );
			if( item == null ) return;
			if( item is Leaf ){
				if( tv == treeProjects || tv == treeTemplates ){
					tv.SelectedNode.Checked = !tv.SelectedNode.Checked;
				}else{
					handleEdit( item );
					//Have to do this because People tree is the only one the rename node
					tv.SelectedNode.Name = item.ID;
				}
			}
		}
		
		#endregion
		
		#region InitializeLicensing

		/// <summary>
		/// False until InitializeLicensing first runs; updateCommands reapplies the licence only
		/// after that.
		/// </summary>
		private bool mLicenceRead = false;

		public void InitializeLicensing(){
			MeldaNo.Logger.EnteringMethod();
			// Only turns commands off when unlicensed. Main first runs it once it has read the
			// licence (the tree selects the active project before that); from then on
			// updateCommands runs it again after the per-panel update methods assign these flags.
			mLicenceRead = true;
			// Import, Export, Backup, Go To, Edit and the folder, template, group and person
			// creation commands are not restricted here.
			if( !Domain.IsLicensed ){
				commandShare.Enabled = false;
				commandUpdate.Enabled = false;
				commandUnshare.Enabled = false;
				commandReport.Enabled = false;
				commandRemove.Enabled = false;
				commandSaveAsTemplate.Enabled = false;
				commandRead.Enabled = false;
				commandWrite.Enabled = false;
				commandSettings.Enabled = false;
				commandNewWorkspace.Enabled = false;
			}
			MeldaNo.Logger.ExitingMethod();
		}
		#endregion

		#region Dispose

		/// <summary>
		/// Disposes the designer's component container, which owns the image list, before the base
		/// control disposes its children.
		/// </summary>
		protected override void Dispose( bool disposing ){
			if( disposing ){
				if( components != null ){
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Windows Designer Generated Code

		/// <summary>
		/// Designer-built layout. One command holder owns every command, and each tree gets its own
		/// context menu, so a command such as Remove appears in several menus. All three trees
		/// share the select, label, drag, key, mouse and double-click handlers; for AfterCheck, the
		/// people tree has treePeople_AfterCheck, while projects and templates share
		/// workspaceTreeView_AfterCheck. ImageIndex values index imageList1, whose keys name each
		/// image.
		/// </summary>
		private void InitializeComponent(){
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkspacesView));
			this.c1CommandHolder1 = new C1.Win.C1Command.C1CommandHolder();
			this.commandShare = new C1.Win.C1Command.C1Command();
			this.commandUpdate = new C1.Win.C1Command.C1Command();
			this.commandUnshare = new C1.Win.C1Command.C1Command();
			this.commandRemove = new C1.Win.C1Command.C1Command();
			this.workspaceContextMenu = new C1.Win.C1Command.C1ContextMenu();
			this.workspaceLinkShare = new C1.Win.C1Command.C1CommandLink();
			this.workspaceLinkUpdate = new C1.Win.C1Command.C1CommandLink();
			this.workspaceLinkUnshare = new C1.Win.C1Command.C1CommandLink();
			this.workspaceLinkReport = new C1.Win.C1Command.C1CommandLink();
			this.commandReport = new C1.Win.C1Command.C1Command();
			this.workspaceLinkSettings = new C1.Win.C1Command.C1CommandLink();
			this.commandSettings = new C1.Win.C1Command.C1Command();
			this.workspaceLinkGoToSource = new C1.Win.C1Command.C1CommandLink();
			this.commandGoToSource = new C1.Win.C1Command.C1Command();
			this.workspaceLinkNewWorkspaceFolder = new C1.Win.C1Command.C1CommandLink();
			this.commandNewWorkspaceFolder = new C1.Win.C1Command.C1Command();
			this.workspaceLinkNewWorkspace = new C1.Win.C1Command.C1CommandLink();
			this.commandNewWorkspace = new C1.Win.C1Command.C1Command();
			this.workspaceLinkRemove = new C1.Win.C1Command.C1CommandLink();
			this.workspaceLinkImport = new C1.Win.C1Command.C1CommandLink();
			this.commandImport = new C1.Win.C1Command.C1Command();
			this.workspaceLinkRead = new C1.Win.C1Command.C1CommandLink();
			this.commandRead = new C1.Win.C1Command.C1Command();
			this.workspaceLinkExport = new C1.Win.C1Command.C1CommandLink();
			this.commandExport = new C1.Win.C1Command.C1Command();
			this.workspaceLinkWrite = new C1.Win.C1Command.C1CommandLink();
			this.commandWrite = new C1.Win.C1Command.C1Command();
			this.workspaceLinkBackup = new C1.Win.C1Command.C1CommandLink();
			this.commandBackup = new C1.Win.C1Command.C1Command();
			this.workspaceLinkSaveAsTemplate = new C1.Win.C1Command.C1CommandLink();
			this.commandSaveAsTemplate = new C1.Win.C1Command.C1Command();
			this.commandNewTemplateFolder = new C1.Win.C1Command.C1Command();
			this.commandNewTemplate = new C1.Win.C1Command.C1Command();
			this.commandNewGroup = new C1.Win.C1Command.C1Command();
			this.commandNewPerson = new C1.Win.C1Command.C1Command();
			this.peopleContextMenu = new C1.Win.C1Command.C1ContextMenu();
			this.c1CommandLink22 = new C1.Win.C1Command.C1CommandLink();
			this.c1CommandLink6 = new C1.Win.C1Command.C1CommandLink();
			this.commandEdit = new C1.Win.C1Command.C1Command();
			this.c1CommandLink16 = new C1.Win.C1Command.C1CommandLink();
			this.c1CommandLink17 = new C1.Win.C1Command.C1CommandLink();
			this.c1CommandLink18 = new C1.Win.C1Command.C1CommandLink();
			this.templateContextMenu = new C1.Win.C1Command.C1ContextMenu();
			this.linkTemplateSettings = new C1.Win.C1Command.C1CommandLink();
			this.linkTemplateNewFolder = new C1.Win.C1Command.C1CommandLink();
			this.linkTemplateNewTemplate = new C1.Win.C1Command.C1CommandLink();
			this.linkTemplateRemove = new C1.Win.C1Command.C1CommandLink();
			this.linkTemplateImport = new C1.Win.C1Command.C1CommandLink();
			this.linkTemplateBackup = new C1.Win.C1Command.C1CommandLink();
			this.linkTemplateEmail = new C1.Win.C1Command.C1CommandLink();
			this.commandEmailWorkspace = new C1.Win.C1Command.C1Command();
			this.commandConfigure = new C1.Win.C1Command.C1Command();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.treeTemplates = new System.Windows.Forms.TreeView();
			this.treePeople = new System.Windows.Forms.TreeView();
			this.treeProjects = new System.Windows.Forms.TreeView();
			this.panelTemplates = new C1.Win.C1Command.C1NavBarPanel();
			this.panelPeople = new C1.Win.C1Command.C1NavBarPanel();
			this.panelProjects = new C1.Win.C1Command.C1NavBarPanel();
			this.navBar = new C1.Win.C1Command.C1NavBar();
			this.c1ToolBar1 = new C1.Win.C1Command.C1ToolBar();
			this.c1CommandLink5 = new C1.Win.C1Command.C1CommandLink();
			this.c1CommandLink7 = new C1.Win.C1Command.C1CommandLink();
			this.c1CommandLink11 = new C1.Win.C1Command.C1CommandLink();
			this.c1CommandLink8 = new C1.Win.C1Command.C1CommandLink();
			this.c1CommandLink12 = new C1.Win.C1Command.C1CommandLink();
			this.c1CommandLink9 = new C1.Win.C1Command.C1CommandLink();
			this.c1CommandLink10 = new C1.Win.C1Command.C1CommandLink();
			this.c1CommandLink2 = new C1.Win.C1Command.C1CommandLink();
			this.c1CommandLink21 = new C1.Win.C1Command.C1CommandLink();
			this.c1CommandLink19 = new C1.Win.C1Command.C1CommandLink();
			this.c1CommandLink20 = new C1.Win.C1Command.C1CommandLink();
			this.c1CommandLink1 = new C1.Win.C1Command.C1CommandLink();
			((System.ComponentModel.ISupportInitialize)(this.c1CommandHolder1)).BeginInit();
			this.panelTemplates.SuspendLayout();
			this.panelPeople.SuspendLayout();
			this.panelProjects.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.navBar)).BeginInit();
			this.navBar.SuspendLayout();
			this.SuspendLayout();
			// 
			// c1CommandHolder1
			// 
			this.c1CommandHolder1.Commands.Add(this.commandShare);
			this.c1CommandHolder1.Commands.Add(this.commandUpdate);
			this.c1CommandHolder1.Commands.Add(this.commandUnshare);
			this.c1CommandHolder1.Commands.Add(this.commandRemove);
			this.c1CommandHolder1.Commands.Add(this.workspaceContextMenu);
			this.c1CommandHolder1.Commands.Add(this.commandNewWorkspaceFolder);
			this.c1CommandHolder1.Commands.Add(this.commandNewWorkspace);
			this.c1CommandHolder1.Commands.Add(this.commandNewTemplateFolder);
			this.c1CommandHolder1.Commands.Add(this.commandNewTemplate);
			this.c1CommandHolder1.Commands.Add(this.commandNewGroup);
			this.c1CommandHolder1.Commands.Add(this.commandNewPerson);
			this.c1CommandHolder1.Commands.Add(this.peopleContextMenu);
			this.c1CommandHolder1.Commands.Add(this.templateContextMenu);
			this.c1CommandHolder1.Commands.Add(this.commandConfigure);
			this.c1CommandHolder1.Commands.Add(this.commandImport);
			this.c1CommandHolder1.Commands.Add(this.commandRead);
			this.c1CommandHolder1.Commands.Add(this.commandExport);
			this.c1CommandHolder1.Commands.Add(this.commandWrite);
			this.c1CommandHolder1.Commands.Add(this.commandSaveAsTemplate);
			this.c1CommandHolder1.Commands.Add(this.commandBackup);
			this.c1CommandHolder1.Commands.Add(this.commandGoToSource);
			this.c1CommandHolder1.Commands.Add(this.commandEdit);
			this.c1CommandHolder1.Commands.Add(this.commandSettings);
			this.c1CommandHolder1.Commands.Add(this.commandReport);
			this.c1CommandHolder1.Commands.Add(this.commandEmailWorkspace);
			this.c1CommandHolder1.ImageList = this.imageList1;
			this.c1CommandHolder1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.c1CommandHolder1.Owner = this;
			// 
			// commandShare
			// 
			this.commandShare.Name = "commandShare";
			this.commandShare.Text = "Share";
			this.commandShare.Click += new C1.Win.C1Command.ClickEventHandler(this.commandShare_Click);
			// 
			// commandUpdate
			// 
			this.commandUpdate.ImageIndex = 9;
			this.commandUpdate.Name = "commandUpdate";
			this.commandUpdate.Click += new C1.Win.C1Command.ClickEventHandler(this.commandUpdate_Click);
			// 
			// commandUnshare
			// 
			this.commandUnshare.Name = "commandUnshare";
			this.commandUnshare.Text = "Unshare";
			this.commandUnshare.Click += new C1.Win.C1Command.ClickEventHandler(this.commandUnshare_Click);
			// 
			// commandRemove
			// 
			this.commandRemove.ImageIndex = 8;
			this.commandRemove.Name = "commandRemove";
			this.commandRemove.Text = "Remove";
			this.commandRemove.Click += new C1.Win.C1Command.ClickEventHandler(this.commandRemove_Click);
			// 
			// workspaceContextMenu
			// 
			this.workspaceContextMenu.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.workspaceLinkShare,
            this.workspaceLinkUpdate,
            this.workspaceLinkUnshare,
            this.workspaceLinkReport,
            this.workspaceLinkSettings,
            this.workspaceLinkGoToSource,
            this.workspaceLinkNewWorkspaceFolder,
            this.workspaceLinkNewWorkspace,
            this.workspaceLinkRemove,
            this.workspaceLinkImport,
            this.workspaceLinkRead,
            this.workspaceLinkExport,
            this.workspaceLinkWrite,
            this.workspaceLinkBackup,
            this.workspaceLinkSaveAsTemplate});
            this.workspaceContextMenu.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.workspaceContextMenu.Name = "workspaceContextMenu";
            this.workspaceContextMenu.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Blue;
            this.workspaceContextMenu.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Blue;
            // 
            // workspaceLinkShare
            // 
            this.workspaceLinkShare.Command = this.commandShare;
            // 
            // workspaceLinkUpdate
            // 
            this.workspaceLinkUpdate.Command = this.commandUpdate;
            this.workspaceLinkUpdate.SortOrder = 1;
            // 
            // workspaceLinkUnshare
            // 
            this.workspaceLinkUnshare.Command = this.commandUnshare;
            this.workspaceLinkUnshare.SortOrder = 2;
            // 
            // workspaceLinkReport
            // 
            this.workspaceLinkReport.Command = this.commandReport;
            this.workspaceLinkReport.SortOrder = 3;
            // 
            // commandReport
            // 
            this.commandReport.Name = "commandReport";
            this.commandReport.Text = "Report...";
            this.commandReport.Click += new C1.Win.C1Command.ClickEventHandler(this.commandReport_Click);
            // 
            // workspaceLinkSettings
            // 
            this.workspaceLinkSettings.Command = this.commandSettings;
            this.workspaceLinkSettings.SortOrder = 4;
            // 
            // commandSettings
            // 
            this.commandSettings.Name = "commandSettings";
            this.commandSettings.Text = "Settings...";
            this.commandSettings.Click += new C1.Win.C1Command.ClickEventHandler(this.commandSettings_Click);
            // 
            // workspaceLinkGoToSource
            // 
            this.workspaceLinkGoToSource.Command = this.commandGoToSource;
            this.workspaceLinkGoToSource.SortOrder = 5;
            // 
            // commandGoToSource
            // 
            this.commandGoToSource.Name = "commandGoToSource";
            this.commandGoToSource.Text = "Go To";
            this.commandGoToSource.Click += new C1.Win.C1Command.ClickEventHandler(this.commandGoToSource_Click);
            // 
            // workspaceLinkNewWorkspaceFolder
            // 
            this.workspaceLinkNewWorkspaceFolder.Command = this.commandNewWorkspaceFolder;
            this.workspaceLinkNewWorkspaceFolder.Delimiter = true;
            this.workspaceLinkNewWorkspaceFolder.SortOrder = 6;
            // 
            // commandNewWorkspaceFolder
            // 
            this.commandNewWorkspaceFolder.ImageIndex = 1;
            this.commandNewWorkspaceFolder.Name = "commandNewWorkspaceFolder";
            this.commandNewWorkspaceFolder.Click += new C1.Win.C1Command.ClickEventHandler(this.commandNewFolder_Click);
            // 
            // workspaceLinkNewWorkspace
            // 
            this.workspaceLinkNewWorkspace.Command = this.commandNewWorkspace;
            this.workspaceLinkNewWorkspace.SortOrder = 7;
            // 
            // commandNewWorkspace
            // 
            this.commandNewWorkspace.ImageIndex = 3;
            this.commandNewWorkspace.Name = "commandNewWorkspace";
            this.commandNewWorkspace.Text = "New Project...";
            this.commandNewWorkspace.Click += new C1.Win.C1Command.ClickEventHandler(this.commandNewWorkspace_Click);
            // 
            // workspaceLinkRemove
            // 
            this.workspaceLinkRemove.Command = this.commandRemove;
            this.workspaceLinkRemove.Delimiter = true;
            this.workspaceLinkRemove.SortOrder = 8;
            // 
            // workspaceLinkImport
            // 
            this.workspaceLinkImport.Command = this.commandImport;
            this.workspaceLinkImport.Delimiter = true;
            this.workspaceLinkImport.SortOrder = 9;
            // 
            // commandImport
            // 
            this.commandImport.Name = "commandImport";
            this.commandImport.Text = "Import...";
            this.commandImport.Click += new C1.Win.C1Command.ClickEventHandler(this.commandImport_Click);
            // 
            // workspaceLinkRead
            // 
            this.workspaceLinkRead.Command = this.commandRead;
            this.workspaceLinkRead.SortOrder = 10;
            // 
            // commandRead
            // 
            this.commandRead.Name = "commandRead";
            this.commandRead.Text = "Read";
            this.commandRead.Click += new C1.Win.C1Command.ClickEventHandler(this.commandRead_Click);
            // 
            // workspaceLinkExport
            // 
            this.workspaceLinkExport.Command = this.commandExport;
            this.workspaceLinkExport.SortOrder = 11;
            // 
            // commandExport
            // 
            this.commandExport.Name = "commandExport";
            this.commandExport.Text = "Export...";
            this.commandExport.Click += new C1.Win.C1Command.ClickEventHandler(this.commandExport_Click);
            // 
            // workspaceLinkWrite
            // 
            this.workspaceLinkWrite.Command = this.commandWrite;
            this.workspaceLinkWrite.SortOrder = 12;
            // 
            // commandWrite
            // 
            this.commandWrite.Name = "commandWrite";
            this.commandWrite.Text = "Write";
            this.commandWrite.Click += new C1.Win.C1Command.ClickEventHandler(this.commandWrite_Click);
            // 
            // workspaceLinkBackup
            // 
            this.workspaceLinkBackup.Command = this.commandBackup;
            this.workspaceLinkBackup.SortOrder = 13;
            // 
            // commandBackup
            // 
            this.commandBackup.Name = "commandBackup";
            this.commandBackup.Text = "Backup";
            this.commandBackup.Click += new C1.Win.C1Command.ClickEventHandler(this.commandBackup_Click);
            // 
            // workspaceLinkSaveAsTemplate
            // 
            this.workspaceLinkSaveAsTemplate.Command = this.commandSaveAsTemplate;
            this.workspaceLinkSaveAsTemplate.SortOrder = 14;
            // 
            // commandSaveAsTemplate
            // 
            this.commandSaveAsTemplate.Name = "commandSaveAsTemplate";
            this.commandSaveAsTemplate.Text = "Save As Template...";
            this.commandSaveAsTemplate.Click += new C1.Win.C1Command.ClickEventHandler(this.commandSaveAsTemplate_Click);
            // 
            // commandNewTemplateFolder
            // 
            this.commandNewTemplateFolder.ImageIndex = 1;
            this.commandNewTemplateFolder.Name = "commandNewTemplateFolder";
            this.commandNewTemplateFolder.Text = "New Folder";
            this.commandNewTemplateFolder.Click += new C1.Win.C1Command.ClickEventHandler(this.commandNewFolder_Click);
            // 
            // commandNewTemplate
            // 
            this.commandNewTemplate.ImageIndex = 11;
            this.commandNewTemplate.Name = "commandNewTemplate";
            this.commandNewTemplate.Text = "New Template";
            this.commandNewTemplate.Click += new C1.Win.C1Command.ClickEventHandler(this.commandNewTemplate_Click);
            // 
            // commandNewGroup
            // 
            this.commandNewGroup.ImageIndex = 12;
            this.commandNewGroup.Name = "commandNewGroup";
            this.commandNewGroup.Text = "Add Group";
            this.commandNewGroup.Click += new C1.Win.C1Command.ClickEventHandler(this.commandAddGroup_Click);
            // 
            // commandNewPerson
            // 
            this.commandNewPerson.ImageIndex = 7;
            this.commandNewPerson.Name = "commandNewPerson";
            this.commandNewPerson.Text = "Add People...";
            this.commandNewPerson.Click += new C1.Win.C1Command.ClickEventHandler(this.commandNewPerson_Click);
            // 
            // peopleContextMenu
            // 
            this.peopleContextMenu.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.c1CommandLink22,
            this.c1CommandLink6,
            this.c1CommandLink16,
            this.c1CommandLink17,
            this.c1CommandLink18});
            this.peopleContextMenu.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.peopleContextMenu.Name = "peopleContextMenu";
            this.peopleContextMenu.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Blue;
            this.peopleContextMenu.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Blue;
            // 
            // c1CommandLink22
            // 
            this.c1CommandLink22.Command = this.commandGoToSource;
            // 
            // c1CommandLink6
            // 
            this.c1CommandLink6.Command = this.commandEdit;
            this.c1CommandLink6.SortOrder = 1;
            // 
            // commandEdit
            // 
            this.commandEdit.Name = "commandEdit";
            this.commandEdit.Text = "Edit...";
            this.commandEdit.Click += new C1.Win.C1Command.ClickEventHandler(this.commandEdit_Click);
            // 
            // c1CommandLink16
            // 
            this.c1CommandLink16.Command = this.commandNewGroup;
            this.c1CommandLink16.Delimiter = true;
            this.c1CommandLink16.SortOrder = 2;
            // 
            // c1CommandLink17
            // 
            this.c1CommandLink17.Command = this.commandNewPerson;
            this.c1CommandLink17.SortOrder = 3;
            // 
            // c1CommandLink18
            // 
            this.c1CommandLink18.Command = this.commandRemove;
            this.c1CommandLink18.Delimiter = true;
            this.c1CommandLink18.SortOrder = 4;
            // 
            // templateContextMenu
            // 
            this.templateContextMenu.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.linkTemplateSettings,
            this.linkTemplateNewFolder,
            this.linkTemplateNewTemplate,
            this.linkTemplateRemove,
            this.linkTemplateImport,
            this.linkTemplateBackup,
            this.linkTemplateEmail});
            this.templateContextMenu.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.templateContextMenu.Name = "templateContextMenu";
            this.templateContextMenu.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Blue;
            this.templateContextMenu.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Blue;
            // 
            // linkTemplateSettings
            // 
            this.linkTemplateSettings.Command = this.commandSettings;
            // 
            // linkTemplateNewFolder
            // 
            this.linkTemplateNewFolder.Command = this.commandNewTemplateFolder;
            this.linkTemplateNewFolder.Delimiter = true;
            this.linkTemplateNewFolder.SortOrder = 1;
            // 
            // linkTemplateNewTemplate
            // 
            this.linkTemplateNewTemplate.Command = this.commandNewTemplate;
            this.linkTemplateNewTemplate.SortOrder = 2;
            // 
            // linkTemplateRemove
            // 
            this.linkTemplateRemove.Command = this.commandRemove;
            this.linkTemplateRemove.Delimiter = true;
            this.linkTemplateRemove.SortOrder = 3;
            // 
            // linkTemplateImport
            // 
            this.linkTemplateImport.Command = this.commandImport;
            this.linkTemplateImport.Delimiter = true;
            this.linkTemplateImport.SortOrder = 4;
            // 
            // linkTemplateBackup
            // 
            this.linkTemplateBackup.Command = this.commandBackup;
            this.linkTemplateBackup.SortOrder = 5;
            // 
            // linkTemplateEmail
            // 
            this.linkTemplateEmail.Command = this.commandEmailWorkspace;
            this.linkTemplateEmail.SortOrder = 6;
            // 
            // commandEmailWorkspace
            // 
            this.commandEmailWorkspace.Name = "commandEmailWorkspace";
            this.commandEmailWorkspace.Text = "Send as Attachment";
            this.commandEmailWorkspace.Click += new C1.Win.C1Command.ClickEventHandler(this.commandEmailWorkspace_Click);
            // 
            // commandConfigure
            // 
            this.commandConfigure.Name = "commandConfigure";
            this.commandConfigure.Text = "Configure";
            this.commandConfigure.Click += new C1.Win.C1Command.ClickEventHandler(this.commandConfigure_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList1.Images.SetKeyName(0, "Folder.bmp");
            this.imageList1.Images.SetKeyName(1, "FolderNew.bmp");
            this.imageList1.Images.SetKeyName(2, "Workspace.bmp");
            this.imageList1.Images.SetKeyName(3, "WorkspaceNew.bmp");
            this.imageList1.Images.SetKeyName(4, "WorkspaceUnread.bmp");
            this.imageList1.Images.SetKeyName(5, "MemberFolder.bmp");
            this.imageList1.Images.SetKeyName(6, "Member.bmp");
            this.imageList1.Images.SetKeyName(7, "MemberNew.bmp");
            this.imageList1.Images.SetKeyName(8, "Delete.bmp");
            this.imageList1.Images.SetKeyName(9, "Share.bmp");
            this.imageList1.Images.SetKeyName(10, "Template.bmp");
            this.imageList1.Images.SetKeyName(11, "TemplateNew.bmp");
            this.imageList1.Images.SetKeyName(12, "ImportPeople.bmp");
            this.imageList1.Images.SetKeyName(13, "WorkspaceEmpty.bmp");
            // 
            // treeTemplates
            // 
            this.treeTemplates.AllowDrop = true;
            this.treeTemplates.BackColor = System.Drawing.Color.Ivory;
            this.c1CommandHolder1.SetC1ContextMenu(this.treeTemplates, this.templateContextMenu);
            this.treeTemplates.CheckBoxes = true;
            this.treeTemplates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeTemplates.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeTemplates.HideSelection = false;
            this.treeTemplates.ImageIndex = 0;
            this.treeTemplates.ImageList = this.imageList1;
            this.treeTemplates.LabelEdit = true;
            this.treeTemplates.Location = new System.Drawing.Point(0, 0);
            this.treeTemplates.Name = "treeTemplates";
            this.treeTemplates.SelectedImageIndex = 0;
            this.treeTemplates.Size = new System.Drawing.Size(351, 324);
            this.treeTemplates.TabIndex = 0;
            this.treeTemplates.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.workspaceTreeView_AfterCheck);
            this.treeTemplates.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView_AfterLabelEdit);
            this.treeTemplates.DoubleClick += new System.EventHandler(this.treeView_DoubleClick);
            this.treeTemplates.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeView_DragDrop);
            this.treeTemplates.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            this.treeTemplates.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseDown);
            this.treeTemplates.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeView_DragEnter);
            this.treeTemplates.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeView_KeyDown);
            this.treeTemplates.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeView_ItemDrag);
            this.treeTemplates.DragOver += new System.Windows.Forms.DragEventHandler(this.treeView_DragOver);
            // 
            // treePeople
            // 
            this.treePeople.AllowDrop = true;
            this.treePeople.BackColor = System.Drawing.Color.Ivory;
            this.c1CommandHolder1.SetC1ContextMenu(this.treePeople, this.peopleContextMenu);
            this.treePeople.CheckBoxes = true;
            this.treePeople.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treePeople.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treePeople.HideSelection = false;
            this.treePeople.ImageIndex = 0;
            this.treePeople.ImageList = this.imageList1;
            this.treePeople.LabelEdit = true;
            this.treePeople.Location = new System.Drawing.Point(0, 0);
            this.treePeople.Name = "treePeople";
            this.treePeople.SelectedImageIndex = 0;
            this.treePeople.Size = new System.Drawing.Size(351, 324);
            this.treePeople.TabIndex = 0;
            this.treePeople.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treePeople_AfterCheck);
            this.treePeople.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView_AfterLabelEdit);
            this.treePeople.DoubleClick += new System.EventHandler(this.treeView_DoubleClick);
            this.treePeople.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeView_DragDrop);
            this.treePeople.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            this.treePeople.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseDown);
            this.treePeople.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeView_DragEnter);
            this.treePeople.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeView_KeyDown);
            this.treePeople.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeView_ItemDrag);
            this.treePeople.DragOver += new System.Windows.Forms.DragEventHandler(this.treeView_DragOver);
            // 
            // treeProjects
            // 
            this.treeProjects.AllowDrop = true;
            this.treeProjects.BackColor = System.Drawing.Color.Ivory;
            this.c1CommandHolder1.SetC1ContextMenu(this.treeProjects, this.workspaceContextMenu);
            this.treeProjects.CheckBoxes = true;
            this.treeProjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeProjects.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeProjects.HideSelection = false;
            this.treeProjects.ImageIndex = 0;
            this.treeProjects.ImageList = this.imageList1;
            this.treeProjects.LabelEdit = true;
            this.treeProjects.Location = new System.Drawing.Point(0, 0);
            this.treeProjects.Name = "treeProjects";
            this.treeProjects.SelectedImageIndex = 0;
            this.treeProjects.ShowNodeToolTips = true;
            this.treeProjects.Size = new System.Drawing.Size(351, 324);
            this.treeProjects.TabIndex = 0;
            this.treeProjects.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.workspaceTreeView_AfterCheck);
            this.treeProjects.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView_AfterLabelEdit);
            this.treeProjects.DoubleClick += new System.EventHandler(this.treeView_DoubleClick);
            this.treeProjects.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeView_DragDrop);
            this.treeProjects.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            this.treeProjects.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseDown);
            this.treeProjects.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeView_DragEnter);
            this.treeProjects.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeView_KeyDown);
            this.treeProjects.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeView_ItemDrag);
            this.treeProjects.DragOver += new System.Windows.Forms.DragEventHandler(this.treeView_DragOver);
            // 
            // panelTemplates
            // 
            this.panelTemplates.Button.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.panelTemplates.Button.PanelHeader = "Templates";
            this.panelTemplates.Button.SmallImage = ((System.Drawing.Image)(resources.GetObject("resource.SmallImage")));
            this.panelTemplates.Button.Text = "Templates";
            this.panelTemplates.Controls.Add(this.treeTemplates);
            this.panelTemplates.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelTemplates.ID = 4;
            this.panelTemplates.Name = "panelTemplates";
            this.panelTemplates.Size = new System.Drawing.Size(351, 324);
            // 
            // panelPeople
            // 
            this.panelPeople.Button.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.panelPeople.Button.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.panelPeople.Button.PanelHeader = "People";
            this.panelPeople.Button.SmallImage = ((System.Drawing.Image)(resources.GetObject("resource.SmallImage1")));
            this.panelPeople.Button.Text = "People";
            this.panelPeople.Controls.Add(this.treePeople);
            this.panelPeople.ID = 3;
            this.panelPeople.Name = "panelPeople";
            this.panelPeople.Size = new System.Drawing.Size(351, 324);
            // 
            // panelProjects
            // 
            this.panelProjects.Button.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.panelProjects.Button.Text = "Projects";
            this.panelProjects.Controls.Add(this.treeProjects);
            this.panelProjects.ID = 1;
            this.panelProjects.Name = "panelProjects";
            this.panelProjects.Size = new System.Drawing.Size(351, 324);
            // 
            // navBar
            // 
            this.navBar.ButtonFont = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.navBar.ButtonHeight = 24;
            this.navBar.Controls.Add(this.panelProjects);
            this.navBar.Controls.Add(this.panelTemplates);
            this.navBar.Controls.Add(this.panelPeople);
            this.navBar.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.navBar.Location = new System.Drawing.Point(0, 38);
            this.navBar.Name = "navBar";
            this.navBar.PanelHeaderFont = new System.Drawing.Font("Corbel", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.navBar.PanelHeaderHeight = 38;
            this.navBar.SectionHeaderFont = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.navBar.SectionHeaderHeight = 34;
            this.navBar.SectionHeaderIndent = 10;
            this.navBar.Size = new System.Drawing.Size(353, 480);
            this.navBar.StripHeight = 34;
            this.navBar.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Blue;
            this.navBar.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Blue;
            this.navBar.SizeChanged += new System.EventHandler(this.OnSizeChanged);
            this.navBar.SelectedPanelChanged += new System.EventHandler(this.OnSelectedPanelChanged);
            this.navBar.Layout += new System.Windows.Forms.LayoutEventHandler(this.OnLayout);
            // 
            // c1ToolBar1
            // 
            this.c1ToolBar1.AccessibleName = "Tool Bar";
            this.c1ToolBar1.AutoSize = false;
            this.c1ToolBar1.CommandHolder = this.c1CommandHolder1;
            this.c1ToolBar1.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.c1CommandLink5,
            this.c1CommandLink7,
            this.c1CommandLink11,
            this.c1CommandLink8,
            this.c1CommandLink12,
            this.c1CommandLink9,
            this.c1CommandLink10,
            this.c1CommandLink2,
            this.c1CommandLink21,
            this.c1CommandLink19,
            this.c1CommandLink20,
            this.c1CommandLink1});
            this.c1ToolBar1.Location = new System.Drawing.Point(0, 0);
            this.c1ToolBar1.Movable = false;
            this.c1ToolBar1.Name = "c1ToolBar1";
            this.c1ToolBar1.Size = new System.Drawing.Size(371, 28);
            this.c1ToolBar1.Text = "c1ToolBar1";
            this.c1ToolBar1.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Blue;
            this.c1ToolBar1.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Blue;
            // 
            // c1CommandLink5
            // 
            this.c1CommandLink5.Command = this.commandNewWorkspaceFolder;
            this.c1CommandLink5.Text = "New Command";
            // 
            // c1CommandLink7
            // 
            this.c1CommandLink7.Command = this.commandNewWorkspace;
            this.c1CommandLink7.SortOrder = 1;
            // 
            // c1CommandLink11
            // 
            this.c1CommandLink11.Command = this.commandNewTemplateFolder;
            this.c1CommandLink11.Delimiter = true;
            this.c1CommandLink11.SortOrder = 2;
            // 
            // c1CommandLink8
            // 
            this.c1CommandLink8.Command = this.commandNewTemplate;
            this.c1CommandLink8.SortOrder = 3;
            // 
            // c1CommandLink12
            // 
            this.c1CommandLink12.Command = this.commandNewGroup;
            this.c1CommandLink12.Delimiter = true;
            this.c1CommandLink12.SortOrder = 4;
            // 
            // c1CommandLink9
            // 
            this.c1CommandLink9.Command = this.commandNewPerson;
            this.c1CommandLink9.SortOrder = 5;
            // 
            // c1CommandLink10
            // 
            this.c1CommandLink10.Command = this.commandShare;
            this.c1CommandLink10.Delimiter = true;
            this.c1CommandLink10.SortOrder = 6;
            // 
            // c1CommandLink2
            // 
            this.c1CommandLink2.Command = this.commandUpdate;
            this.c1CommandLink2.SortOrder = 7;
            this.c1CommandLink2.Text = "Update";
            // 
            // c1CommandLink21
            // 
            this.c1CommandLink21.Command = this.commandUnshare;
            this.c1CommandLink21.SortOrder = 8;
            // 
            // c1CommandLink19
            // 
            this.c1CommandLink19.Command = this.commandReport;
            this.c1CommandLink19.SortOrder = 9;
            // 
            // c1CommandLink20
            // 
            this.c1CommandLink20.Command = this.commandSettings;
            this.c1CommandLink20.SortOrder = 10;
            // 
            // c1CommandLink1
            // 
            this.c1CommandLink1.Command = this.commandConfigure;
            this.c1CommandLink1.Delimiter = true;
            this.c1CommandLink1.SortOrder = 11;
            // 
            // WorkspacesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.c1ToolBar1);
            this.Controls.Add(this.navBar);
            this.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "WorkspacesView";
            this.Size = new System.Drawing.Size(353, 512);
            this.Load += new System.EventHandler(this.OnLoad);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.OnLayout);
            this.SizeChanged += new System.EventHandler(this.OnSizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.c1CommandHolder1)).EndInit();
            this.panelTemplates.ResumeLayout(false);
            this.panelPeople.ResumeLayout(false);
            this.panelProjects.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBar)).EndInit();
            this.navBar.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#endregion

	}
}

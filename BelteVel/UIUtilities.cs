/*
 * Static helpers for WinForms screens: they fill TreeViews from the Domain's workspace, template
 * and people hierarchies and give each node an icon, drive "select all" behaviour in
 * CheckedListBoxes, classify string keys into groups, and convert between display text and model
 * values. Each LoadTreeWith* method builds a root Folder locally, adds its node, then calls
 * LoadChildren, which adds nodes depth-first and calls SetImageToItem for each. UIModelLib maps
 * duration unit letters between the UI abbreviations in ProjectConfiguration and the letters
 * Duration.ParseDisplayString and ToDisplayString use. The only shared state is one lazily created
 * RichTextBox and one captured tick count.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

using MelmeVex;
using DorveNex;
using SymeRix;
using FenvoVan;
using MinoNor;
using GaldaBex;
using ValneMex;
using MeldaNo;

namespace BelteVel
{
	public class UIUtilities
	{
		/// <summary>
		/// Created on first RTF conversion and reused by every later call to RTFFirstLineOfText.
		/// </summary>
		private static RichTextBox sRichTextBox;
		private static int sAppOptionsTickStamp;

		/// <summary>
		/// The first read stores the current Environment.TickCount and later reads return that same
		/// value; a stored value of zero counts as not yet captured and is taken again.
		/// </summary>
		public static int AppOptionsTickStamp
		{
			get
			{
				if (sAppOptionsTickStamp == 0)
					sAppOptionsTickStamp = Environment.TickCount;

				return sAppOptionsTickStamp;
			}
		}

		/// <summary>
		/// Walks the collection from the last index down, so removing a node never shifts an index
		/// still to be visited; each node's subtree is emptied before the node itself is removed.
		/// </summary>
		public static void ClearTreeNodes(TreeNodeCollection nodes)
		{
			for (int i = nodes.Count - 1; i >= 0; --i)
			{
				TreeNode node = nodes[i];
				ClearTreeNodes(node.Nodes);
				node.Remove();
			}
		}

		public enum TreeViews
		{
			Unknown,
			Workspace,
			Template,
			People
		}

		/// <summary>
		/// Sets both ImageIndex and SelectedImageIndex so the icon stays the same when a node is
		/// selected. Workspace: shared Leaf gets 2, other Leaf 13, non-leaf 0. Template: Leaf 10,
		/// non-leaf 0. People: Leaf 6, non-leaf 5. For Unknown the node is left as it is.
		/// </summary>
		public static void SetImageToItem(TreeViews treeView, MinoNor.Item item, TreeNode node)
		{
			// The image indexes are hard coded.
			if (treeView == TreeViews.Workspace)
			{
				if (item is Leaf)
				{
					Leaf leaf = (Leaf)item;
					if (leaf.IsShared)
					{
						node.ImageIndex = 2;
						node.SelectedImageIndex = 2;
					}
					else
					{
						node.ImageIndex = 13;
						node.SelectedImageIndex = 13;
					}
				}
				else
				{
					node.ImageIndex = 0;
					node.SelectedImageIndex = 0;
				}
			}
			else if (treeView == TreeViews.Template)
			{
				if (item is Leaf)
				{
					node.ImageIndex = 10;
					node.SelectedImageIndex = 10;
				}
				else
				{
					node.ImageIndex = 0;
					node.SelectedImageIndex = 0;
				}
			}
			else if (treeView == TreeViews.People)
			{
				if (item is Leaf)
				{
					node.ImageIndex = 6;
					node.SelectedImageIndex = 6;
				}
				else
				{
					node.ImageIndex = 5;
					node.SelectedImageIndex = 5;
				}
			}
		}

		/// <summary>
		/// Adds the item's node under parentNode, keyed by item.ID, then recurses into each child
		/// from the Domain getter that matches the view. For Unknown the assert is logged and the
		/// list stays empty, so only this one node is added. The node is checked after its children
		/// are loaded, and only set to true, never cleared.
		/// </summary>
		public static void LoadChildren(TreeViews treeView, TreeNode parentNode, MinoNor.Item item)
		{
			TreeNode newNode = (TreeNode)parentNode.Nodes.Add(item.ID, item.DisplayName);
			SetImageToItem(treeView, item, newNode);

			List<Item> itemChildren = new List<Item>();
			if (treeView == TreeViews.Workspace)
				itemChildren = Domain.GetWorkspaceChildren(item.ID);
			else if (treeView == TreeViews.Template)
				itemChildren = Domain.GetTemplateChildren(item.ID);
			else if (treeView == TreeViews.People)
				itemChildren = Domain.GetPeopleChildren(item.ID);
			else
				Logger.LogAssert(false, "what kind of TreeViews is this: " + treeView.ToString());

			// This Add Tree Node method must be called from the main thread...
			foreach (Item child in itemChildren)
				LoadChildren(treeView, newNode, child);

			if (item.IsActive == true)
				newNode.Checked = true;
		}

		public static void LoadTreeWithWorkspaces(TreeView treeView)
		{
			// Updating the visible view causes minor flashing (tree is redrawn).  
			// Update TreeView controls invisibly.
			treeView.BeginUpdate();

			// The old nodes are cleared inside the BeginUpdate/EndUpdate pair so the rebuild is
			// drawn once.
			treeView.Nodes.Clear();

			// The root is built here from DomainConfiguration, not fetched, and gets its icon like
			// any other non-leaf; it is never checked.
			Folder rootFolder = new Folder(null/*parent*/, DomainConfiguration.RootID, DomainConfiguration.RootProjectsDisplayName);

			TreeNode rootNode = (TreeNode)treeView.Nodes.Add(rootFolder.ID, rootFolder.DisplayName);
			SetImageToItem(TreeViews.Workspace, rootFolder, rootNode);

			List<Item> workspaceList = Domain.GetWorkspaceChildren(rootFolder.ID);
			foreach (Item item in workspaceList)
				LoadChildren(TreeViews.Workspace, rootNode, item);

			treeView.EndUpdate();
		}

		public static void LoadTreeWithTemplates(TreeView treeView)
		{
			// Updating the visible view causes minor flashing (tree is redrawn).  
			// Update TreeView controls invisibly.
			treeView.BeginUpdate();

			treeView.Nodes.Clear();

			Folder rootFolder = new Folder(null/*parent*/, DomainConfiguration.RootID, DomainConfiguration.RootTemplatesDisplayName);

			TreeNode rootNode = (TreeNode)treeView.Nodes.Add(rootFolder.ID, rootFolder.DisplayName);
			SetImageToItem(TreeViews.Template, rootFolder, rootNode);

			List<Item> templateList = Domain.GetTemplateChildren(rootFolder.ID);
			foreach (Item item in templateList)
				LoadChildren(TreeViews.Template, rootNode, item);

			treeView.EndUpdate();
		}

		public static void LoadTreeWithPeople(TreeView treeView)
		{
			// Updating the visible view causes minor flashing (tree is redrawn).  
			// Update TreeView controls invisibly.
			treeView.BeginUpdate();

			treeView.Nodes.Clear();

			Folder rootFolder = new Folder(null/*parent*/, DomainConfiguration.RootID, DomainConfiguration.RootPeopleDisplayName);

			TreeNode rootNode = (TreeNode)treeView.Nodes.Add(rootFolder.ID, rootFolder.DisplayName);
			SetImageToItem(TreeViews.People, rootFolder, rootNode);

			List<Item> peopleList = Domain.GetPeopleChildren(rootFolder.ID);
			foreach (Item item in peopleList)
				LoadChildren(TreeViews.People, rootNode, item);

			treeView.EndUpdate();
		}

		/// <summary>
		/// Item 0 acts as an "all" entry. Checking or unchecking it while selectedIndex is also 0
		/// applies the new state to every other item; unchecking any other item unchecks item 0.
		/// e.NewValue is used because the ItemCheck event reports the state that is about to be
		/// applied.
		/// </summary>
		public static void ItemCheck( CheckedListBox checkedListBox, ItemCheckEventArgs e, int selectedIndex )
		{
			if ( e.Index == 0 && selectedIndex == 0 )
			{
				if ( e.NewValue == CheckState.Checked )
					CheckAll( checkedListBox, CheckState.Checked );
				else
					CheckAll( checkedListBox, CheckState.Unchecked );
			}
			else if ( e.NewValue == CheckState.Unchecked )
				checkedListBox.SetItemChecked( 0, false );
		}

		/// <summary>
		/// Exact, case-sensitive match against seven keys, then the numbered costing keys. A null
		/// or unknown key gives false.
		/// </summary>
		public static bool IsGroup( string keyName )
		{
			if ( keyName == "DS" )
				return true;
			else if ( keyName == "DF" )
				return true;
			else if ( keyName == "D" )
				return true;
			else if ( keyName == "W" )
				return true;
			else if ( keyName == "MyW" )
				return true;
			else if ( keyName == "C" )
				return true;
			else if ( keyName == "CR" )
				return true;
			else
				return UIUtilities.IsGroupCosting(keyName);
		}
		/// <summary>
		/// Accepts only "C1" through "C10"; for example "C10" is true, while "C11" and "c1" are
		/// false.
		/// </summary>
		public static bool IsGroupCosting( string keyName )
		{
			if ( keyName == "C1" )
				return true;
			else if ( keyName == "C2" )
				return true;
			else if ( keyName == "C3" )
				return true;
			else if ( keyName == "C4" )
				return true;
			else if ( keyName == "C5" )
				return true;
			else if ( keyName == "C6" )
				return true;
			else if ( keyName == "C7" )
				return true;
			else if ( keyName == "C8" )
				return true;
			else if ( keyName == "C9" )
				return true;
			else if ( keyName == "C10" )
				return true;
			else
				return false;
		}
		/// <summary>
		/// Same seven base keys as IsGroup with an "A" suffix, then falls through to the numbered
		/// "CA" keys.
		/// </summary>
		public static bool IsActual( string keyName )
		{
			if ( keyName == "DSA" )
				return true;
			else if ( keyName == "DFA" )
				return true;
			else if ( keyName == "DA" )
				return true;
			else if ( keyName == "WA" )
				return true;
			else if ( keyName == "MyWA" )
				return true;
			else if ( keyName == "CA" )
				return true;
			else if ( keyName == "CRA" )
				return true;
			else
				return UIUtilities.IsActualCosting(keyName);
		}
		public static bool IsActualCosting( string keyName )
		{
			if ( keyName == "CA1" )
				return true;
			else if ( keyName == "CA2" )
				return true;
			else if ( keyName == "CA3" )
				return true;
			else if ( keyName == "CA4" )
				return true;
			else if ( keyName == "CA5" )
				return true;
			else if ( keyName == "CA6" )
				return true;
			else if ( keyName == "CA7" )
				return true;
			else if ( keyName == "CA8" )
				return true;
			else if ( keyName == "CA9" )
				return true;
			else if ( keyName == "CA10" )
				return true;
			else
				return false;
		}
		/// <summary>
		/// Same seven base keys as IsGroup with an "E" suffix, then falls through to the numbered
		/// "CE" keys.
		/// </summary>
		public static bool IsEstimate( string keyName )
		{
			if ( keyName == "DSE" )
				return true;
			else if ( keyName == "DFE" )
				return true;
			else if ( keyName == "DE" )
				return true;
			else if ( keyName == "WE" )
				return true;
			else if ( keyName == "MyWE" )
				return true;
			else if ( keyName == "CE" )
				return true;
			else if ( keyName == "CRE" )
				return true;
			else
				return UIUtilities.IsEstimateCosting(keyName);
		}
		public static bool IsEstimateCosting( string keyName )
		{
			if ( keyName == "CE1" )
				return true;
			else if ( keyName == "CE2" )
				return true;
			else if ( keyName == "CE3" )
				return true;
			else if ( keyName == "CE4" )
				return true;
			else if ( keyName == "CE5" )
				return true;
			else if ( keyName == "CE6" )
				return true;
			else if ( keyName == "CE7" )
				return true;
			else if ( keyName == "CE8" )
				return true;
			else if ( keyName == "CE9" )
				return true;
			else if ( keyName == "CE10" )
				return true;
			else
				return false;
		}
		/// <summary>
		/// Same seven base keys as IsGroup with a "V" suffix, then falls through to the numbered
		/// "CV" keys.
		/// </summary>
		public static bool IsVariance( string keyName )
		{
			if ( keyName == "DSV" )
				return true;
			else if ( keyName == "DFV" )
				return true;
			else if ( keyName == "DV" )
				return true;
			else if ( keyName == "WV" )
				return true;
			else if ( keyName == "MyWV" )
				return true;
			else if ( keyName == "CV" )
				return true;
			else if ( keyName == "CRV" )
				return true;
			else
				return UIUtilities.IsVarianceCosting(keyName);
		}
		public static bool IsVarianceCosting( string keyName )
		{
			if ( keyName == "CV1" )
				return true;
			else if ( keyName == "CV2" )
				return true;
			else if ( keyName == "CV3" )
				return true;
			else if ( keyName == "CV4" )
				return true;
			else if ( keyName == "CV5" )
				return true;
			else if ( keyName == "CV6" )
				return true;
			else if ( keyName == "CV7" )
				return true;
			else if ( keyName == "CV8" )
				return true;
			else if ( keyName == "CV9" )
				return true;
			else if ( keyName == "CV10" )
				return true;
			else
				return false;
		}

		public static void CheckAll( CheckedListBox checkedListBox, CheckState checkState )
		{
			int i, count;

			count = checkedListBox.Items.Count;
			// Starts at index 1 so the "all" entry at index 0 keeps whatever state ItemCheck gives
			// it.
			for ( i=1; i < count; ++i )
				checkedListBox.SetItemCheckState( i, checkState );
		}

		/// <summary>
		/// Only the leading "{\rtf" prefix is checked; the rest of the string is not validated.
		/// </summary>
		public static bool IsRTF( string theString )
		{
			if ( theString.StartsWith( @"{\rtf" ) )
				return true;
			else
				return false;
		}

		/// <summary>
		/// For RTF input the shared RichTextBox turns the markup into plain text. Plain input is
		/// used as given.
		/// </summary>
		public static string RTFFirstLineOfText( string rtfString, bool IsRTF )
		{
			string text = rtfString;
			if (IsRTF)
			{
				if (sRichTextBox == null)
					sRichTextBox = new RichTextBox();

				sRichTextBox.Rtf = text;
				text = sRichTextBox.Text;
			}

			// An empty char array makes TrimStart remove leading whitespace, including leading
			// newlines, so any newline left after this is past index 0.
			text = text.TrimStart( new Char[] {} );
			int pos = text.IndexOf( "\n" );
			// Text with more than one line is cut at the first newline and marked with "...":
			// "Plan\nDetails" becomes "Plan...".
			if ( pos > 0 )
			{
				text = text.Substring( 0, pos );
				text += "...";
			}
			text = text.Replace( '\t', ' ' );

			return text;
		}

		public static string BuildDurationDisplayString( TimeTable timeTable, Duration duration )
		{
			// The TimeTable converts the working-time value to relative time before formatting;
			// ParseDurationDisplayString applies the reverse conversion.
			Duration displayDuration = timeTable.WorkingToRelative( duration );
			return displayDuration.ToDisplayString();
		}

		public static string BuildWorkDisplayString( TimeTable timeTable, Duration work )
		{
			Duration displayDuration = timeTable.WorkingToRelative( work );
			return displayDuration.ToDisplayString();
		}

		public static Duration ParseDurationDisplayString( TimeTable timeTable, string durationDisplay )
		{
			Duration duration1 = Duration.ParseDisplayString( durationDisplay );
			return timeTable.RelativeToWorking( duration1 );
		}

		public static string BuildEffortDisplayString(double effort)
		{
			// A fraction is shown as a percentage: 0.25 becomes "25%".
			string result = (effort * 100).ToString();
			result += "%";
			return result;
		}

		/// <summary>
		/// Reverses BuildEffortDisplayString for whole percentages: "25%" gives 0.25, and "" or "%"
		/// gives 0. Text that int.Parse rejects, such as "12.5", is logged and gives 0.
		/// </summary>
		public static double ParseEffortDisplayString(string effort)
		{
			if (effort == null)
				return 0;
			if (effort.EndsWith("%") == true)
				effort = effort.Substring(0, effort.Length - 1);
			if (effort.Length == 0)
				effort = "0";
			int i = 0;
			try
			{
				i = int.Parse(effort);
			}
			catch(Exception ex)
			{
				Logger.LogException(ex);
				return 0;
			}
			return (double)i / 100;
		}

		/// <summary>
		/// Returns every node in pre-order: each node comes before its own descendants, and
		/// siblings keep their order.
		/// </summary>
		public static List<TreeNode> GetAllTreeNodes(TreeNodeCollection nodes)
		{
			List<TreeNode> fret = new List<TreeNode>();

			foreach (TreeNode node in nodes)
			{
				fret.Add(node);
				fret.AddRange(GetAllTreeNodes(node.Nodes));
			}

			return fret;
		}

        public static DialogResult PromptWithCheckBox(string MainPrompt, string CheckBoxCaption, 
            bool UseYesNoStyle, ref bool Checked, IWin32Window owner)
        {
            return DialogResult.OK;
        }
    }

	public class UIModelLib
	{
		/// <summary>
		/// Matched by index with ProjectConfiguration.DurationUnitAbbreviations: the UI
		/// abbreviation at index i corresponds to the Duration format letter here at index i.
		/// </summary>
		private static string[] sDurationFormats = new string[] { "%", "s", "m", "h", "d", "w", "M", "Q", "Y" };

		/// <summary>
		/// Reads the unit from the last character of the UI text and replaces that abbreviation
		/// with the letter at the same index here before parsing. For example, an abbreviation at
		/// index 4 becomes "d". Returns null for null or empty input, or when the last character
		/// matches no abbreviation.
		/// </summary>
		public static Duration DurationFromUIToModel(string uiDuration)
		{
			if (uiDuration == null)
				return null;
			if (uiDuration.Length == 0)
				return null;

			string last1 = uiDuration.Substring(uiDuration.Length - 1, 1);

			// notice that we start after Seconds because Seconds has the same abbreviation (S) as Sunday
			// and since we are interested in dates, we make sure that we get Sunday.
			for (int i = 1; i < ProjectConfiguration.DurationUnitAbbreviations.Length; ++i)
			{
				if (last1 == ProjectConfiguration.DurationUnitAbbreviations[i])
				{
					uiDuration = uiDuration.Replace(last1, sDurationFormats[i]);
					return Duration.ParseDisplayString( uiDuration );
				}
			}

			return null;
		}

		public static string DurationFromModelToUI(Duration duration)
		{
			string temp = duration.ToDisplayString();
			// The numeric value of DisplayFormat is used as the index into the abbreviation array,
			// so the enum order must match that array. Percentage text is returned unchanged.
			if (duration.DisplayFormat != Duration.DISPLAYFORMAT.Percentage)
			{
				// Removes the single trailing unit letter from ToDisplayString and appends the UI
				// abbreviation in its place.
				temp = temp.Substring(0, temp.Length - 1);
				temp = temp + ProjectConfiguration.DurationUnitAbbreviations[(int)duration.DisplayFormat];
			}
			return temp;
		}
	}
}

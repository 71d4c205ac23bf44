/*
 * Edits the desktop resource filter settings, namely a flag plus three lists of excluded
 * member-name prefixes, suffixes and substrings, for either a given workspace or, when none is
 * passed, the stored defaults in WorkspaceConfiguration. The constructor fills one single-column
 * grid per list and the check box from the chosen source. Add and remove buttons then edit the
 * grid rows, and selection and check-box handlers keep the buttons enabled to match. On OK, each
 * grid is turned back into a list that is written to the workspace, to the defaults, or to both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DorveNex;
using GaldaBex;

using FenvoVan;

using C1.Win.C1FlexGrid;

namespace BelteVel.Forms
{
    public partial class ResourceFilters : Form
    {
        /// <summary>
        /// Placeholder text for a freshly added row; buildStrings drops rows still holding it, so
        /// an unedited new row is never saved.
        /// </summary>
        public const string cNewItemText = "<click to edit>";

        /// <summary>
        /// May be null, and null means the dialog edits the defaults rather than a workspace.
        /// </summary>
        private IWorkspace mWorkspace;

        public ResourceFilters(IWorkspace iw)
        {
            InitializeComponent();

            mWorkspace = iw;

            // With no workspace, the grids start from the defaults, so the set-as-default test
            // below compares the defaults with themselves.
            if (null == mWorkspace)
            {
                checkBoxAddMembersAsResources.Checked = WorkspaceConfiguration.AddMembersAsResourcesDefault;

                foreach (string s in WorkspaceConfiguration.DesktopResourceFilterStartsWith)
                {
                    flexGridStartsWith.AddItem(s);
                }
                foreach (string s in WorkspaceConfiguration.DesktopResourceFilterEndsWith)
                {
                    flexGridEndsWith.AddItem(s);
                }
                foreach (string s in WorkspaceConfiguration.DesktopResourceFilterContains)
                {
                    flexGridContains.AddItem(s);
                }
            }
            else
            {
                checkBoxAddMembersAsResources.Checked = mWorkspace.AddMembersAsResources;

                foreach (string s in mWorkspace.DesktopResourceFilterStartsWith)
                {
                    flexGridStartsWith.AddItem(s);
                }
                foreach (string s in mWorkspace.DesktopResourceFilterEndsWith)
                {
                    flexGridEndsWith.AddItem(s);
                }
                foreach (string s in mWorkspace.DesktopResourceFilterContains)
                {
                    flexGridContains.AddItem(s);
                }
            }
            // Ticks Set as Default when the loaded values already match the defaults, so pressing
            // OK keeps the two in step.
            if (WorkspaceConfiguration.AddMembersAsResourcesDefault == checkBoxAddMembersAsResources.Checked &&
                compareStrings(WorkspaceConfiguration.DesktopResourceFilterStartsWith, flexGridStartsWith) &&
                compareStrings(WorkspaceConfiguration.DesktopResourceFilterEndsWith, flexGridEndsWith) &&
                compareStrings(WorkspaceConfiguration.DesktopResourceFilterContains, flexGridContains))
            {
                checkBoxSetAsDefault.Checked = true;
            }
            // Without a workspace the box is locked in whatever state the comparison left it,
            // normally checked, and OK then writes the edits to the defaults.
            if (null == mWorkspace)
            {
                checkBoxSetAsDefault.Enabled = false;
            }
        }

        /// <summary>
        /// Compares by row count and membership only, so order and duplicates are ignored. For
        /// example, the list [a, b] and the grid rows [a, a] both have two entries, and each row is
        /// in the list, so they count as equal.
        /// </summary>
        private bool compareStrings(List<string> strings, C1FlexGrid flexGrid)
        {
            if (strings.Count != flexGrid.Rows.Count)
            {
                return false;
            }
            foreach (Row r in flexGrid.Rows)
            {
                string s = r[0] as string;
                if (false == strings.Contains(s))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Turns a grid into a list of its cell texts, keeping the grid's row order.
        /// </summary>
        private List<string> buildStrings(C1FlexGrid flexGrid)
        {
            List<string> strings = new List<string>();

            foreach (Row r in flexGrid.Rows)
            {
                string s = r[0] as string;
                // Leaves out rows that are empty or were never edited.
                if (null != s && s.Length > 0 && false == s.Equals(cNewItemText))
                {
                    strings.Add(s);
                }
            }
            return strings;
        }

        /// <summary>
        /// The workspace is written first, and the defaults are written only if Set as Default is
        /// ticked, so either, both or neither may change.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (null != mWorkspace)
            {
                mWorkspace.AddMembersAsResources = checkBoxAddMembersAsResources.Checked;
                mWorkspace.DesktopResourceFilterStartsWith = buildStrings(flexGridStartsWith);
                mWorkspace.DesktopResourceFilterEndsWith = buildStrings(flexGridEndsWith);
                mWorkspace.DesktopResourceFilterContains = buildStrings(flexGridContains);
            }
            if (checkBoxSetAsDefault.Checked)
            {
                WorkspaceConfiguration.AddMembersAsResourcesDefault = checkBoxAddMembersAsResources.Checked;
                WorkspaceConfiguration.DesktopResourceFilterStartsWith = buildStrings(flexGridStartsWith);
                WorkspaceConfiguration.DesktopResourceFilterEndsWith = buildStrings(flexGridEndsWith);
                WorkspaceConfiguration.DesktopResourceFilterContains = buildStrings(flexGridContains);
            }
            this.Close();
        }

        /// <summary>
        /// Turning the check box off disables all three grids and their buttons. A remove button is
        /// enabled only when its grid also has a selected row.
        /// </summary>
        private void checkBoxAddMembersAsResources_CheckedChanged(object sender, EventArgs e)
        {
            buttonAddStartsWith.Enabled = checkBoxAddMembersAsResources.Checked;
            buttonRemoveStartsWith.Enabled = checkBoxAddMembersAsResources.Checked && false == (flexGridStartsWith.RowSel < 0);
            flexGridStartsWith.Enabled = checkBoxAddMembersAsResources.Checked;
            buttonAddEndsWith.Enabled = checkBoxAddMembersAsResources.Checked;
            buttonRemoveEndsWith.Enabled = checkBoxAddMembersAsResources.Checked && false == (flexGridEndsWith.RowSel < 0);
            flexGridEndsWith.Enabled = checkBoxAddMembersAsResources.Checked;
            buttonAddContains.Enabled = checkBoxAddMembersAsResources.Checked;
            buttonRemoveContains.Enabled = checkBoxAddMembersAsResources.Checked && false == (flexGridContains.RowSel < 0);
            flexGridContains.Enabled = checkBoxAddMembersAsResources.Checked;
        }

        /// <summary>
        /// Appends a placeholder row for the user to edit in place.
        /// </summary>
        private void buttonAddStartsWith_Click(object sender, EventArgs e)
        {
            flexGridStartsWith.AddItem(cNewItemText);
        }

        /// <summary>
        /// RowSel is negative when nothing is selected; in that case the click does nothing.
        /// </summary>
        private void buttonRemoveStartsWith_Click(object sender, EventArgs e)
        {
            if (flexGridStartsWith.RowSel >= 0)
            {
                flexGridStartsWith.Rows.Remove(flexGridStartsWith.RowSel);
            }
        }

        private void buttonAddEndsWith_Click(object sender, EventArgs e)
        {
            flexGridEndsWith.AddItem(cNewItemText);
        }

        private void buttonRemoveEndsWith_Click(object sender, EventArgs e)
        {
            if (flexGridEndsWith.RowSel >= 0)
            {
                flexGridEndsWith.Rows.Remove(flexGridEndsWith.RowSel);
            }
        }

        private void buttonAddContains_Click(object sender, EventArgs e)
        {
            flexGridContains.AddItem(cNewItemText);
        }

        private void buttonRemoveContains_Click(object sender, EventArgs e)
        {
            if (flexGridContains.RowSel >= 0)
            {
                flexGridContains.Rows.Remove(flexGridContains.RowSel);
            }
        }

        /// <summary>
        /// Keeps the remove button usable only while a row is selected. This runs even when the
        /// filters are disabled, so it can re-enable the button.
        /// </summary>
        private void flexGridStartsWith_SelChange(object sender, EventArgs e)
        {
            buttonRemoveStartsWith.Enabled = flexGridStartsWith.RowSel >= 0;
        }

        private void flexGridEndsWith_SelChange(object sender, EventArgs e)
        {
            buttonRemoveEndsWith.Enabled = flexGridEndsWith.RowSel >= 0;
       }

        private void flexGridContains_SelChange(object sender, EventArgs e)
        {
            buttonRemoveContains.Enabled = flexGridContains.RowSel >= 0;
        }
    }
}

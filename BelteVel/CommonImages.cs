/*
 * Loads every toolbar, command, tree and status icon once from resources embedded in this assembly
 * and hands out the loaded objects through static read-only properties. A static constructor does
 * all the loading the first time any member of the class is touched. It opens each resource by
 * name, builds a Bitmap and keys magenta to transparent for bitmap files, or builds an Image for
 * PNG files. Every property returns the one shared object held in a private static field, so all
 * callers draw the same instance. No property loads lazily or reloads, so adding an icon takes a
 * field, a loading step in the constructor and a getter.
 */
using System.Drawing;
using System.IO;				//required for using streams
using System.Reflection;

namespace BelteVel
{
    /// <summary>
    /// Holds one process-wide copy of each icon in static fields that only the static constructor
    /// fills. Because the CLR runs that constructor before the first access to any static member, a
    /// caller never sees a field that has not been set, unless loading failed. Nothing here creates
    /// an instance.
    /// </summary>
    public class CommonImages
    {
        /// <summary>
        /// Bitmap-typed fields hold images built from .bmp resources with magenta made transparent,
        /// plus a few non-bitmap names that share this type. Each field is written once in the
        /// static constructor and then only read through its getter.
        /// </summary>
        private static System.Drawing.Bitmap sShare;
        private static System.Drawing.Bitmap sUpdate;
        private static System.Drawing.Bitmap sUnshare;
        private static System.Drawing.Bitmap sReport;
        private static System.Drawing.Bitmap sSettings;
        private static System.Drawing.Bitmap sPrint;
        private static System.Drawing.Bitmap sImport;
        private static System.Drawing.Bitmap sExport;
        private static System.Drawing.Bitmap sConfigure;
        private static System.Drawing.Bitmap sUndo;
        private static System.Drawing.Bitmap sCut;
        private static System.Drawing.Bitmap sCopy;
        private static System.Drawing.Bitmap sPaste;
        private static System.Drawing.Bitmap sDelete;
        private static System.Drawing.Bitmap sUnread;
        private static System.Drawing.Bitmap sFileSave;
        private static System.Drawing.Bitmap sFileSaveAll;
        private static System.Drawing.Bitmap sWorkspaceNew;
        private static System.Drawing.Bitmap sWorkspaceUnread;
        private static System.Drawing.Bitmap sTaskAbove;
        private static System.Drawing.Bitmap sTaskAboveLinked;
        private static System.Drawing.Bitmap sTaskBelow;
        private static System.Drawing.Bitmap sTaskBelowLinked;
        private static System.Drawing.Bitmap sTaskSub;
        private static System.Drawing.Bitmap sMilestoneAbove;
        private static System.Drawing.Bitmap sMilestoneAboveLinked;
        private static System.Drawing.Bitmap sMilestoneBelow;
        private static System.Drawing.Bitmap sMilestoneBelowLinked;
        private static System.Drawing.Bitmap sMilestoneSub;
        private static System.Drawing.Bitmap sOutdent;
        private static System.Drawing.Bitmap sIndent;
        private static System.Drawing.Bitmap sCollapseAll;
        private static System.Drawing.Bitmap sExpandAll;
        private static System.Drawing.Bitmap sPrevUnread;
        private static System.Drawing.Bitmap sNextUnread;
        private static System.Drawing.Bitmap sFolder;
        /// <summary>
        /// Image-typed fields hold icons read from .png resources through Image.FromStream. They
        /// are typed Image rather than Bitmap, so a caller that needs a Bitmap has to cast or
        /// convert. The 24 and 48 suffixes match the resource names.
        /// </summary>
        private static System.Drawing.Image sGenericAdd24;
        private static System.Drawing.Image sGenericAddLeft24;
        private static System.Drawing.Image sGenericAddRight24;
        private static System.Drawing.Image sGenericEdit24;
        private static System.Drawing.Image sGenericPrint24;
        private static System.Drawing.Image sGenericOverbooked24;
        private static System.Drawing.Image sGenericSub24;
        private static System.Drawing.Image sGenericSend24;
        private static System.Drawing.Image sGenericAdd48;
        private static System.Drawing.Image sGenericSub48;
        private static System.Drawing.Image sReassign;
        private static System.Drawing.Image sGenericConfigure24;
        private static System.Drawing.Image sGenericShowSelected24;
        private static System.Drawing.Image sGenericShowChildren24;
        private static System.Drawing.Bitmap sPublishToSharePoint;
        private static System.Drawing.Bitmap sUnchecked;
        private static System.Drawing.Bitmap sChecked;
        private static System.Drawing.Bitmap sStatusBehind;
        private static System.Drawing.Bitmap sStatusBlocked;
        private static System.Drawing.Bitmap sStatusCompleted;
        private static System.Drawing.Bitmap sStatusOnTrack;
        private static System.Drawing.Bitmap sStatusUnknown;
        private static System.Drawing.Bitmap sAssociation;
        private static System.Drawing.Bitmap sSpaceMember;
        private static System.Drawing.Bitmap sSpaceMemberOverbooked;

        /// <summary>
        /// Runs exactly once, on the first use of any member, and loads every icon in sequence. If
        /// any resource name is not found or its data cannot be decoded, the exception escapes. The
        /// CLR then wraps it in a TypeInitializationException, and every later access to the class
        /// in that application domain fails the same way, so one bad resource disables all icons.
        /// </summary>
        static CommonImages()
        {
            // Get the current assembly we are actually in the UserInterface assembly
			// and not in the entry assembly (the integrated application for example)
			Assembly currentAssembly = Assembly.GetExecutingAssembly();

			// Loading general purpose images
			// Loading site image
			Stream shareStream = null;
			// Resource names follow the embedded-resource pattern of default namespace, folder and
			// file name, such as "BelteVel.Resources.Site.bmp". If a file is renamed or moved, or
			// its build action is not Embedded Resource, GetManifestResourceStream returns null
			// and the next line fails.
			shareStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.Site.bmp");
			// The Bitmap(Stream) constructor reads from the resource stream. GDI+ expects a stream
			// used this way to stay open for as long as the bitmap exists, so these streams are
			// held here without being closed.
			sShare = new System.Drawing.Bitmap(shareStream);
			// MakeTransparent turns every pure magenta pixel (255, 0, 255) into a fully
			// transparent one. The .bmp icons must therefore use exactly that colour for their
			// background. Any other shade stays visible.
			sShare.MakeTransparent(Color.Magenta);

			// Loading update image
			Stream updateStream = null;
			updateStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.Update.bmp");
			sUpdate = new System.Drawing.Bitmap(updateStream);
			sUpdate.MakeTransparent(Color.Magenta);

			// Loading unshare image
			Stream unshareStream = null;
			unshareStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.Unshare.bmp");
			sUnshare = new System.Drawing.Bitmap(unshareStream);
			sUnshare.MakeTransparent(Color.Magenta);

			// Loading settings image
			Stream settingsStream = null;
			// The settings field is filled from the MarkRead resource, so CommandSettings shows
			// that picture and not a file named after settings.
			settingsStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.MarkRead.bmp");
			sSettings = new System.Drawing.Bitmap(settingsStream);
			sSettings.MakeTransparent(Color.Magenta);

			// Loading configure image
			Stream configureStream = null;
			// The configure bitmap comes from the ShowHideSharedWorkspace resource. It is a
			// different object from the GenericConfigure24 PNG loaded further down.
			configureStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.ShowHideSharedWorkspace.bmp");
			sConfigure = new System.Drawing.Bitmap(configureStream);
			sConfigure.MakeTransparent(Color.Magenta);

			// Loading print image
			Stream printStream = null;
			printStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.Print.bmp");
			sPrint = new System.Drawing.Bitmap(printStream);
			sPrint.MakeTransparent(Color.Magenta);

			// Loading report image
			Stream reportStream = null;
			reportStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.Report.bmp");
			sReport = new System.Drawing.Bitmap(reportStream);
			sReport.MakeTransparent(Color.Magenta);

			// Loading import image
			Stream importStream = null;
			importStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.Import.bmp");
			sImport = new System.Drawing.Bitmap(importStream);
			sImport.MakeTransparent(Color.Magenta);

			// Loading export image
			Stream exportStream = null;
			exportStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.Export.bmp");
			sExport = new System.Drawing.Bitmap(exportStream);
			sExport.MakeTransparent(Color.Magenta);

			// Loading undo image
			Stream undoStream = null;
			undoStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.Undo.bmp");
			sUndo = new System.Drawing.Bitmap(undoStream);
			sUndo.MakeTransparent(Color.Magenta);

			// Loading cut image
			Stream cutStream = null;
			// The cut, copy and paste steps read the resources whose names end in New, not plain
			// Cut, Copy or Paste.
			cutStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.CutNew.bmp");
			sCut = new System.Drawing.Bitmap(cutStream);
			sCut.MakeTransparent(Color.Magenta);

			// Loading copy image
			Stream copyStream = null;
			copyStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.CopyNew.bmp");
			sCopy = new System.Drawing.Bitmap(copyStream);
			sCopy.MakeTransparent(Color.Magenta);

			// Loading paste image
			Stream pasteStream = null;
			pasteStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.PasteNew.bmp");
			sPaste = new System.Drawing.Bitmap(pasteStream);
			sPaste.MakeTransparent(Color.Magenta);

			// Loading delete image
			Stream deleteStream = null;
			deleteStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.Delete.bmp");
			sDelete = new System.Drawing.Bitmap(deleteStream);
			sDelete.MakeTransparent(Color.Magenta);

			// Loading unread image
			Stream unreadStream = null;
			unreadStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.Unread.bmp");
			sUnread = new System.Drawing.Bitmap(unreadStream);
			sUnread.MakeTransparent(Color.Magenta);

			// Loading save image
			Stream saveStream = null;
			saveStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.Save.bmp");
			sFileSave = new System.Drawing.Bitmap(saveStream);
			sFileSave.MakeTransparent(Color.Magenta);

			// Loading save all image
			Stream saveAllStream = null;
			saveAllStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.SaveAll.bmp");
			sFileSaveAll = new System.Drawing.Bitmap(saveAllStream);
			sFileSaveAll.MakeTransparent(Color.Magenta);

			// Loading workspace image
			Stream workspaceNewStream = null;
			// The new-workspace and unread-workspace icons come from the LaunchBarProj resources.
			// Both are exposed as Bitmaps.
			workspaceNewStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.LaunchBarProjNew.bmp");
			sWorkspaceNew = new System.Drawing.Bitmap(workspaceNewStream);
			sWorkspaceNew.MakeTransparent(Color.Magenta);

			// Loading unread workspace image
			Stream workspaceUnreadStream = null;
			workspaceUnreadStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.LaunchBarProjUnread.bmp");
			sWorkspaceUnread = new System.Drawing.Bitmap(workspaceUnreadStream);
			sWorkspaceUnread.MakeTransparent(Color.Magenta);



			// Loading insert task above image
			Stream taskAboveStream = null;
			// Ten bitmaps in a row cover inserting a task or milestone above, above linked, below,
			// below linked and as a subitem. Each pair of task and milestone resources differs
			// only in its prefix.
			taskAboveStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.TaskAbove.bmp");
			sTaskAbove = new System.Drawing.Bitmap(taskAboveStream);
			sTaskAbove.MakeTransparent(Color.Magenta);

			// Loading insert task above linked image
			Stream taskAboveLinkedStream = null;
			taskAboveLinkedStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.TaskAboveLinked.bmp");
			sTaskAboveLinked = new System.Drawing.Bitmap(taskAboveLinkedStream);
			sTaskAboveLinked.MakeTransparent(Color.Magenta);

			// Loading insert task below image
			Stream taskBelowStream = null;
			taskBelowStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.TaskBelow.bmp");
			sTaskBelow = new System.Drawing.Bitmap(taskBelowStream);
			sTaskBelow.MakeTransparent(Color.Magenta);

			// Loading insert task below linked image
			Stream taskBelowLinkedStream = null;
			taskBelowLinkedStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.TaskBelowLinked.bmp");
			sTaskBelowLinked = new System.Drawing.Bitmap(taskBelowLinkedStream);
			sTaskBelowLinked.MakeTransparent(Color.Magenta);

			// Loading insert task sub image
			Stream taskSubStream = null;
			taskSubStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.TaskSub.bmp");
			sTaskSub = new System.Drawing.Bitmap(taskSubStream);
			sTaskSub.MakeTransparent(Color.Magenta);

			// Loading insert milestone above image
			Stream milestoneAboveStream = null;
			milestoneAboveStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.MilestoneAbove.bmp");
			sMilestoneAbove = new System.Drawing.Bitmap(milestoneAboveStream);
			sMilestoneAbove.MakeTransparent(Color.Magenta);

			// Loading insert milestone above linked image
			Stream milestoneAboveLinkedStream = null;
			milestoneAboveLinkedStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.MilestoneAboveLinked.bmp");
			sMilestoneAboveLinked = new System.Drawing.Bitmap(milestoneAboveLinkedStream);
			sMilestoneAboveLinked.MakeTransparent(Color.Magenta);

			// Loading insert milestone below image
			Stream milestoneBelowStream = null;
			milestoneBelowStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.MilestoneBelow.bmp");
			sMilestoneBelow = new System.Drawing.Bitmap(milestoneBelowStream);
			sMilestoneBelow.MakeTransparent(Color.Magenta);

			// Loading insert milestone below linked image
			Stream milestoneBelowLinkedStream = null;
			milestoneBelowLinkedStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.MilestoneBelowLinked.bmp");
			sMilestoneBelowLinked = new System.Drawing.Bitmap(milestoneBelowLinkedStream);
			sMilestoneBelowLinked.MakeTransparent(Color.Magenta);

			// Loading insert milestone sub image
			Stream milestoneSubStream = null;
			milestoneSubStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.MilestoneSub.bmp");
			sMilestoneSub = new System.Drawing.Bitmap(milestoneSubStream);
			sMilestoneSub.MakeTransparent(Color.Magenta);

			// Loading collapse all image
			Stream collapseAllStream = null;
			// Collapse-all and expand-all read the Collapse and Expand resources. The names in the
			// resource folder drop the word All.
			collapseAllStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.Collapse.bmp");
			sCollapseAll = new System.Drawing.Bitmap(collapseAllStream);
			sCollapseAll.MakeTransparent(Color.Magenta);

			// Loading expand all image
			Stream expandAllStream = null;
			expandAllStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.Expand.bmp");
			sExpandAll = new System.Drawing.Bitmap(expandAllStream);
			sExpandAll.MakeTransparent(Color.Magenta);

			// Loading outdent all image
			Stream outdentAllStream = null;
			// The outdent stream variable carries All in its name, but it reads the single Outdent
			// resource.
			outdentAllStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.Outdent.bmp");
			sOutdent = new System.Drawing.Bitmap(outdentAllStream);
			sOutdent.MakeTransparent(Color.Magenta);

			// Loading indent image
			Stream indentStream = null;
			indentStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.Indent.bmp");
			sIndent = new System.Drawing.Bitmap(indentStream);
			sIndent.MakeTransparent(Color.Magenta);

			// Loading prev unread image
			Stream prevUnreadStream = null;
			prevUnreadStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.PrevUnread.bmp");
			sPrevUnread = new System.Drawing.Bitmap(prevUnreadStream);
			sPrevUnread.MakeTransparent(Color.Magenta);

			// Loading next unread image
			Stream nextUnreadStream = null;
			nextUnreadStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.NextUnread.bmp");
			sNextUnread = new System.Drawing.Bitmap(nextUnreadStream);
			sNextUnread.MakeTransparent(Color.Magenta);

			// Loading folder image
			Stream folderStream = null;
			folderStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.Folder.bmp");
			sFolder = new System.Drawing.Bitmap(folderStream);
			sFolder.MakeTransparent(Color.Magenta);
	
			// Loading add image
			Stream genericAdd24 = null;
			genericAdd24 = currentAssembly.GetManifestResourceStream("BelteVel.Resources.GenericAdd24.png");
			// PNG icons go through Image.FromStream without MakeTransparent. They keep whatever
			// transparency the PNG data holds, and magenta in them stays visible. Image.FromStream
			// also expects its stream to stay open for the life of the image.
			sGenericAdd24 = System.Drawing.Image.FromStream(genericAdd24);

			// Loading add left image
			Stream genericAddLeft24 = null;
			genericAddLeft24 = currentAssembly.GetManifestResourceStream("BelteVel.Resources.GenericAddLeft24.png");
			sGenericAddLeft24 = System.Drawing.Image.FromStream(genericAddLeft24);

			// Loading add right image
			Stream genericAddRight24 = null;
			genericAddRight24 = currentAssembly.GetManifestResourceStream("BelteVel.Resources.GenericAddRight24.png");
			sGenericAddRight24 = System.Drawing.Image.FromStream(genericAddRight24);

			// Loading edit image
			Stream genericEdit24 = null;
			genericEdit24 = currentAssembly.GetManifestResourceStream("BelteVel.Resources.GenericEdit24.png");
			sGenericEdit24 = System.Drawing.Image.FromStream(genericEdit24);

			// Loading print image
			Stream genericPrint24 = null;
			genericPrint24 = currentAssembly.GetManifestResourceStream("BelteVel.Resources.GenericPrint24.png");
			sGenericPrint24 = System.Drawing.Image.FromStream(genericPrint24);

			// Loading overbooked image
			Stream genericOverbooked24 = null;
			genericOverbooked24 = currentAssembly.GetManifestResourceStream("BelteVel.Resources.GenericOverbooked24.png");
			sGenericOverbooked24 = System.Drawing.Image.FromStream(genericOverbooked24);

			// Loading sub image
			Stream genericSub24 = null;
			genericSub24 = currentAssembly.GetManifestResourceStream("BelteVel.Resources.GenericSub24.png");
			sGenericSub24 = System.Drawing.Image.FromStream(genericSub24);

			// Loading send image
			Stream genericSend24 = null;
			genericSend24 = currentAssembly.GetManifestResourceStream("BelteVel.Resources.GenericSend24.png");
			sGenericSend24 = System.Drawing.Image.FromStream(genericSend24);

			// Loading large add image
			Stream genericAdd48 = null;
			// The 48 variants of add and sub are loaded as separate resources rather than scaled
			// from the 24 images, so each size must exist in the resource folder.
			genericAdd48 = currentAssembly.GetManifestResourceStream("BelteVel.Resources.GenericAdd48.png");
			sGenericAdd48 = System.Drawing.Image.FromStream(genericAdd48);

			// Loading large sub image
			Stream genericSub48 = null;
			genericSub48 = currentAssembly.GetManifestResourceStream("BelteVel.Resources.GenericSub48.png");
			sGenericSub48 = System.Drawing.Image.FromStream(genericSub48);

			// Loading show selected image
			Stream genericShowSelected24 = null;
			genericShowSelected24 = currentAssembly.GetManifestResourceStream("BelteVel.Resources.GenericShowSelected24.png");
			sGenericShowSelected24 = System.Drawing.Image.FromStream(genericShowSelected24);

			// Loading show children image
			Stream genericShowChildren24 = null;
			genericShowChildren24 = currentAssembly.GetManifestResourceStream("BelteVel.Resources.GenericShowChildren24.png");
			sGenericShowChildren24 = System.Drawing.Image.FromStream(genericShowChildren24);

			// Loading reassign image
			Stream reassign = null;
			// The Reassign PNG has no size suffix in its resource name or its property name,
			// unlike the other generic images.
			reassign = currentAssembly.GetManifestResourceStream("BelteVel.Resources.Reassign.png");
			sReassign = System.Drawing.Image.FromStream(reassign);

			// Loading configure image
			Stream genericConfigure24 = null;
			genericConfigure24 = currentAssembly.GetManifestResourceStream("BelteVel.Resources.GenericConfigure24.png");
			sGenericConfigure24 = System.Drawing.Image.FromStream(genericConfigure24);

			// Builds the publish bitmap from the Sharepoint2007Workspace resource with the same
			// magenta key as the other .bmp icons.
			Stream publishToSharePointStream = null;
			publishToSharePointStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.Sharepoint2007Workspace.bmp");
			sPublishToSharePoint = new System.Drawing.Bitmap(publishToSharePointStream);
			sPublishToSharePoint.MakeTransparent(Color.Magenta);

			// Loading unchecked image for transactions
			Stream uncheckedStream = null;
			// The unchecked and checked images come from CheckBox resources and are exposed as
			// UnChecked and Checked for drawing check marks as pictures.
			uncheckedStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.CheckBoxUnchecked.bmp");
			sUnchecked = new System.Drawing.Bitmap(uncheckedStream);
			sUnchecked.MakeTransparent(Color.Magenta);

			// Loading checked image for transactions
			Stream checkedStream = null;
			checkedStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.CheckBoxChecked.bmp");
			sChecked = new System.Drawing.Bitmap(checkedStream);
			sChecked.MakeTransparent(Color.Magenta);

			// Loading status image for workspaces
			Stream statusBehindStream = null;
			// Five status bitmaps for workspaces are loaded here: behind, blocked, complete, on
			// track and unknown. The StatusComplete resource is stored in the field for
			// StatusCompleted.
			statusBehindStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.StatusBehind.bmp");
			sStatusBehind = new System.Drawing.Bitmap(statusBehindStream);
			sStatusBehind.MakeTransparent(Color.Magenta);
			Stream statusBlockedStream = null;
			statusBlockedStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.StatusBlocked.bmp");
			sStatusBlocked = new System.Drawing.Bitmap(statusBlockedStream);
			sStatusBlocked.MakeTransparent(Color.Magenta);
			Stream statusCompleteStream = null;
			statusCompleteStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.StatusComplete.bmp");
			sStatusCompleted = new System.Drawing.Bitmap(statusCompleteStream);
			sStatusCompleted.MakeTransparent(Color.Magenta);
			Stream statusOnTrackStream = null;
			statusOnTrackStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.StatusOnTrack.bmp");
			sStatusOnTrack = new System.Drawing.Bitmap(statusOnTrackStream);
			sStatusOnTrack.MakeTransparent(Color.Magenta);
			Stream statusUnknownStream = null;
			statusUnknownStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.StatusUnknown.bmp");
			sStatusUnknown = new System.Drawing.Bitmap(statusUnknownStream);
			sStatusUnknown.MakeTransparent(Color.Magenta);

			// Loading people image for member lists
			Stream memberStream = null;
			// Member and overbooked-member bitmaps use the SpaceMember resources. A separate PNG,
			// GenericOverbooked24, serves the 24-pixel overbooked icon.
			memberStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.SpaceMember.bmp");
			sSpaceMember = new System.Drawing.Bitmap(memberStream);
			sSpaceMember.MakeTransparent(Color.Magenta);

			Stream memberOverbookedStream = null;
			memberOverbookedStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.SpaceMemberOverbooked.bmp");
			sSpaceMemberOverbooked = new System.Drawing.Bitmap(memberOverbookedStream);
			sSpaceMemberOverbooked.MakeTransparent(Color.Magenta);

			// Loading Association image
			Stream associationListStream = null;
			// The association icon is read from the PaperClip resource and is the last step of the
			// constructor.
			associationListStream = currentAssembly.GetManifestResourceStream("BelteVel.Resources.PaperClip.bmp");
			sAssociation = new System.Drawing.Bitmap(associationListStream);
			sAssociation.MakeTransparent(Color.Magenta);
    }

        /// <summary>
        /// Returns the shared instance itself and not a copy. If a caller disposes it or draws onto
        /// it, every other control that uses this icon is affected.
        /// </summary>
        public static System.Drawing.Bitmap Unread
        {
            get
            {
                return sUnread;
            }
        }
        
        /// <summary>
        /// CommandSave and CommandFileSave both return the same object, the image loaded from
        /// Save.bmp.
        /// </summary>
        public static System.Drawing.Bitmap CommandSave
        {
            get
            {
                return sFileSave;
            }
        }

        public static System.Drawing.Bitmap CommandFileSave
        {
            get
            {
                return sFileSave;
            }
        }

        public static System.Drawing.Bitmap CommandFileSaveAll
        {
            get
            {
                return sFileSaveAll;
            }
        }

        /// <summary>
        /// CommandShare returns the bitmap built from the Site resource.
        /// </summary>
        public static System.Drawing.Bitmap CommandShare
        {
            get
            {
                return sShare;
            }
        }

        public static System.Drawing.Bitmap CommandUpdate
        {
            get
            {
                return sUpdate;
            }
        }

        public static System.Drawing.Bitmap CommandUnshare
        {
            get
            {
                return sUnshare;
            }
        }

        /// <summary>
        /// Returns the image loaded from MarkRead, as set in the static constructor.
        /// </summary>
        public static System.Drawing.Bitmap CommandSettings
        {
            get
            {
                return sSettings;
            }
        }

        public static System.Drawing.Bitmap CommandPrint
        {
            get
            {
                return sPrint;
            }
        }

        public static System.Drawing.Bitmap CommandImport
        {
            get
            {
                return sImport;
            }
        }

        public static System.Drawing.Bitmap CommandReport
        {
            get
            {
                return sReport;
            }
        }

        public static System.Drawing.Bitmap CommandExport
        {
            get
            {
                return sExport;
            }
        }

        public static System.Drawing.Bitmap CommandUndo
        {
            get
            {
                return sUndo;
            }
        }

        public static System.Drawing.Bitmap CommandCut
        {
            get
            {
                return sCut;
            }
        }

        public static System.Drawing.Bitmap CommandCopy
        {
            get
            {
                return sCopy;
            }
        }

        public static System.Drawing.Bitmap CommandPaste
        {
            get
            {
                return sPaste;
            }
        }

        /// <summary>
        /// Returns the bitmap loaded from Delete.bmp.
        /// </summary>
        public static System.Drawing.Bitmap CommandDelete {
            get
            {
                return sDelete;
            }
            
        }

        public static System.Drawing.Bitmap CommandWorkspaceNew
        {
            get
            {
                return sWorkspaceNew;
            }
        }

        /// <summary>
        /// The insert getters for tasks and milestones each return their own bitmap. Their names
        /// add Command and Insert to the field names.
        /// </summary>
        public static System.Drawing.Bitmap CommandInsertTaskAbove
        {
            get
            {
                return sTaskAbove;
            }
        }

        public static System.Drawing.Bitmap CommandInsertTaskAboveLinked
        {
            get
            {
                return sTaskAboveLinked;
            }
        }

        public static System.Drawing.Bitmap CommandInsertTaskBelow
        {
            get
            {

                return sTaskBelow;
            }
        }

        public static System.Drawing.Bitmap CommandInsertTaskBelowLinked
        {
            get
            {
                return sTaskBelowLinked;
            }
        }

        public static System.Drawing.Bitmap CommandInsertTaskSub
        {
            get
            {
                return sTaskSub;
            }
        }

        public static System.Drawing.Bitmap CommandInsertMilestoneAbove
        {
            get
            {
                return sMilestoneAbove;
            }
        }

        public static System.Drawing.Bitmap CommandInsertMilestoneAboveLinked
        {
            get
            {
                return sMilestoneAboveLinked;
            }
        }

        public static System.Drawing.Bitmap CommandInsertMilestoneBelow
        {
            get
            {
                return sMilestoneBelow;
            }
        }

        public static System.Drawing.Bitmap CommandInsertMilestoneBelowLinked
        {
            get
            {
                return sMilestoneBelowLinked;
            }
        }

        public static System.Drawing.Bitmap CommandInsertMilestoneSub
        {
            get
            {
                return sMilestoneSub;
            }
        }

        public static System.Drawing.Bitmap CommandOutdent
        {
            get
            {
                return sOutdent;
            }
        }

        public static System.Drawing.Bitmap CommandIndent
        {
            get
            {
                return sIndent;
            }
        }

        public static System.Drawing.Bitmap CommandCollapseAll
        {
            get
            {
                return sCollapseAll;
            }
        }

        public static System.Drawing.Bitmap CommandExpandAll
        {
            get
            {
                return sExpandAll;
            }
        }

        public static System.Drawing.Bitmap CommandPrevUnread
        {
            get
            {
                return sPrevUnread;
            }
        }

        public static System.Drawing.Bitmap CommandNextUnread
        {
            get
            {
                return sNextUnread;
            }
        }


        /// <summary>
        /// Returns the ShowHideSharedWorkspace bitmap typed as Bitmap. GenericConfigure24 below is
        /// the PNG configure icon, typed Image.
        /// </summary>
        public static System.Drawing.Bitmap CommandConfigure
        {
            get
            {
                return sConfigure;
            }
        }


        /// <summary>
        /// Returns the folder bitmap with its magenta background made transparent.
        /// </summary>
        public static System.Drawing.Bitmap Folder
        {
            get
            {
                return sFolder;
            }
        }

        
        /// <summary>
        /// Getters from here through GenericShowChildren24 return Image, not Bitmap, because these
        /// icons came through Image.FromStream.
        /// </summary>
        public static System.Drawing.Image GenericAdd24
        {
            get
            {
                return sGenericAdd24;
            }
        }

        public static System.Drawing.Image GenericAddLeft24
        {
            get
            {
                return sGenericAddLeft24;
            }
        }

        public static System.Drawing.Image GenericAddRight24
        {
            get
            {
                return sGenericAddRight24;
            }
        }

        public static System.Drawing.Image GenericEdit24
        {
            get
            {
                return sGenericEdit24;
            }
        }

        public static System.Drawing.Image GenericPrint24
        {
            get
            {
                return sGenericPrint24;
            }
        }


        public static System.Drawing.Image GenericOverbooked24
        {
            get
            {
                return sGenericOverbooked24;
            }
        }

        public static System.Drawing.Image GenericSend24
        {
            get
            {
                return sGenericSend24;
            }
        }


        public static System.Drawing.Image GenericSub24
        {
            get
            {
                return sGenericSub24;
            }
        }

        public static System.Drawing.Image GenericAdd48
        {
            get
            {
                return sGenericAdd48;
            }
        }

        public static System.Drawing.Image GenericSub48
        {
            get
            {
                return sGenericSub48;
            }
        }

        /// <summary>
        /// Returns the Image built from the Reassign PNG.
        /// </summary>
        public static System.Drawing.Image Reassign
        {
            get
            {
                return sReassign;
            }
        }

        public static System.Drawing.Image GenericConfigure24
        {
            get
            {
                return sGenericConfigure24;
            }
        }

        public static System.Drawing.Image GenericShowSelected24
        {
            get
            {
                return sGenericShowSelected24;
            }
        }

        public static System.Drawing.Image GenericShowChildren24
        {
            get
            {
                return sGenericShowChildren24;
            }
        }
        
        /// <summary>
        /// Returns the bitmap loaded from the Sharepoint2007Workspace resource.
        /// </summary>
        public static System.Drawing.Bitmap PublishToSharePoint
        {
            get
            {
                return sPublishToSharePoint;
            }
        }
        
        /// <summary>
        /// The property is spelled UnChecked with a capital C, while its field is sUnchecked.
        /// Callers must use that exact casing.
        /// </summary>
        public static System.Drawing.Bitmap UnChecked
        {
            get
            {
                return sUnchecked;
            }
        }
        
        public static System.Drawing.Bitmap Checked
        {
            get
            {
                return sChecked;
            }
        }
        
        /// <summary>
        /// The five Status getters return the status bitmaps in the order the constructor loaded
        /// them. StatusCompleted maps to the StatusComplete resource.
        /// </summary>
        public static System.Drawing.Bitmap StatusBehind
        {
            get
            {
                return sStatusBehind;
            }
        }
        
        public static System.Drawing.Bitmap StatusBlocked
        {
            get
            {
                return sStatusBlocked;
            }
        }

        public static System.Drawing.Bitmap StatusCompleted
        {
            get
            {
                return sStatusCompleted;
            }
        }

        public static System.Drawing.Bitmap StatusOnTrack
        {
            get
            {
                return sStatusOnTrack;
            }
        }

        public static System.Drawing.Bitmap StatusUnknown
        {
            get
            {
                return sStatusUnknown;
            }
        }


        /// <summary>
        /// Returns the member bitmap. SpaceMemberOverbooked below returns the overbooked variant
        /// loaded right after it.
        /// </summary>
        public static System.Drawing.Bitmap SpaceMember
        {
            get
            {
                return sSpaceMember;
            }
        }

        public static System.Drawing.Bitmap SpaceMemberOverbooked
        {
            get
            {
                return sSpaceMemberOverbooked;
            }
        }

        /// <summary>
        /// Returns the bitmap loaded from the PaperClip resource.
        /// </summary>
        public static System.Drawing.Bitmap Association
        {
            get
            {
                return sAssociation;
            }
        }

        /// <summary>
        /// Returns the bitmap from LaunchBarProjUnread. Its getter appears last even though the
        /// image is loaded early in the constructor.
        /// </summary>
        public static System.Drawing.Bitmap WorkspaceUnread
        {
            get
            {
                return sWorkspaceUnread;
            }
        }
    }
}

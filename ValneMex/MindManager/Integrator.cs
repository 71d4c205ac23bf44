/*
 * Moves project data in both directions between a MindManager map, reached through its COM
 * interop, and the workspace's task project. Import and UpdateIntelliGantt read topics into tasks,
 * resources and assignments. For that, buildScope first fills shared tables with the in-scope
 * topics, in the order reached, and their resource names. Resources, tasks and assignments are
 * then updated in that order, each inside its own project transaction, and releaseScope empties
 * the tables. Export, UpdateDesktop and Synchronize write tasks back to topics through
 * pvtUpdateTopic, pairing a task with its topic by the topic Guid stored as the task's DesktopID.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections;

using MelmeVex;
using MeldaNo;
using GaldaBex;
using IxlaRen;
using SymeRix;
using TDINETMemberModel;
using ValtaTix;
using DorveNex;
using Mm = Mindjet.MindManager.Interop;
using ValsaFen;
using ValsaFen.Information;

namespace ValneMex.MindManager
{
	/// <summary>
	/// Holds one workspace and, while an operation runs, the MindManager application and document
	/// it works on; the scope tables are filled and emptied within a single UpdateIntelliGantt
	/// call.
	/// </summary>
	public class Integrator : ValneMex.IIntegrator
	{
        /// <summary>
        /// Set once in the constructor to the ID of the project's task root.
        /// </summary>
        private string m_rootParentID = "";
        /// <summary>
        /// The application and document shared by the open, import and update paths; Import()
        /// releases and clears them again when it created them itself.
        /// </summary>
        private Mm.Application mApplication = null;
        private Mm.Document mActiveDocument = null;
		private DorveNex.IWorkspace mWorkspace = null;
        /// <summary>
        /// Guid of the map last read; buildScope compares the project's scope ID against it to
        /// decide whether the whole map is in scope.
        /// </summary>
        private string mMindManagerGuid = "";
		private string mFilename = "";
		/// <summary>
		/// Start dates on or before this one, 1 Jan 1990, count as no start date; see
		/// pvtIsValidStartDate.
		/// </summary>
		private DateTime m_MinDate;
		/// <summary>
		/// In-scope topics keyed by topic Guid, used for membership tests when deciding which tasks
		/// and assignments to remove.
		/// </summary>
		private Hashtable m_mmTopicsInScope = new Hashtable();
		/// <summary>
		/// Resource names found on in-scope topics; key and value are the same name, and lookups
		/// are exact and case-sensitive.
		/// </summary>
		private Hashtable m_mmResourcesInScope = new Hashtable();
		/// <summary>
		/// The same in-scope topics as a list, in the order they were reached, each topic added
		/// before its subtopics are visited; updateIGTasks walks it in this order and ordinals are
		/// counted from positions in it.
		/// </summary>
		private System.Collections.Generic.List<Mm.Topic> m_mmTopics = new System.Collections.Generic.List<Mm.Topic>();
		private System.Windows.Forms.Form mCallingForm;
		private ValsaFen.Information.IActivityReporter mActivityReporter = null;

		public string MindManagerGuid
		{
			get 
			{
				return mMindManagerGuid; 
			}
			set
			{
				mMindManagerGuid = value;
			}
		}

		public string Filename 
		{
			get 
			{
				return mFilename; 
			}
			set
			{
				mFilename = value;
			}
		}
		/// <summary>
		/// Owner window for the message box Synchronize shows when the trial has expired.
		/// </summary>
		public System.Windows.Forms.Form CallingForm 
		{
			get 
			{
				return mCallingForm; 
			}
			set
			{
				mCallingForm = value;
			}
		}
		
		/// <summary>
		/// Must be set before UpdateIntelliGantt, which reports each step and item through it.
		/// </summary>
		public IActivityReporter ActivityReporter 
		{
			get 
			{
				return mActivityReporter; 
			}
			set
			{
				mActivityReporter = value;
			}
		}

		public DorveNex.IWorkspace ActiveWorkspace 
		{
			get 
			{
				return mWorkspace; 
			}
			set
			{
				mWorkspace = value;
			}
		}

		/// <summary>
		/// Always reports false and ignores any value set.
		/// </summary>
		public bool UpdateDesktopStartAndFinish 
		{
			get 
			{
				return false; 
			}
			set
			{
			}
		}
		
		/// <summary>
		/// Always reports false and ignores any value set.
		/// </summary>
		public bool UpdateUnreadOnly 
		{
			get 
			{
				return false; 
			}
			set
			{
			}
		}

		/// <summary>
		/// Priority bands of the task project; pvtMMtoTDPriority maps map priorities onto these
		/// values, and pvtTDtoMMPriority maps back using them as lower thresholds.
		/// </summary>
		public enum TDEPriorityValue 
		{ 
			Low					= 0,
			Normal				= 400,
			Important			= 600,
			Critical			= 800
		};

		/// <summary>
		/// The workspace must already have a project with a task root, since its ID is read here.
		/// </summary>
		public Integrator(DorveNex.IWorkspace iw)
		{
			mWorkspace = iw;
			m_rootParentID = mWorkspace.Project.TaskRoot.ID;
			m_MinDate = new System.DateTime(1990,1,1);
		}

		public bool UpdateIntelliGantt()
		{
			// Uses the workspace's DesktopURL as the map file to read.
			return UpdateIntelliGantt(mWorkspace.DesktopURL);
		}
		
		public bool UpdateIntelliGantt(string filename)
		{
			// The && stops before the update when the trial has expired or the map could not be
			// opened; the update then works on the mActiveDocument that openFilename set.
			return openLinkedMap(filename) && UpdateIntelliGantt(mActiveDocument);
		}

		/// <summary>
		/// Opens the linked map, as Import and Export do, when the host's trial has not run out.
		/// </summary>
		private bool openLinkedMap(string filename)
		{
			// A fresh application object is created on each call and becomes mApplication, which
			// openFilename then uses.
			Mm.ApplicationClass application = new Mm.ApplicationClass();
			if (application.GetTrialExpired() == true)
			{
				MessageBox.Show("MindManager trial has expired");
				return false;
			}
			mApplication = application;
			return openFilename(filename, true);
		}

        /// <summary>
        /// Reuses an existing mApplication; otherwise tries to create the application twice, 500 ms
        /// apart, logging each failure, and returns false only when both attempts throw.
        /// </summary>
        private bool loadApplication()
        {
            Logger.EnteringMethod();

            if (mApplication != null)
            {
                return Logger.ExitingMethod(true);
            }

            try
            {
                mApplication = new Mm.ApplicationClass();
                return Logger.ExitingMethod(true);
            }
            catch (System.Exception exception)
            {
                Logger.LogException(exception);
            }

            System.Threading.Thread.Sleep(500);

            try
            {
                mApplication = new Mm.ApplicationClass();
                return Logger.ExitingMethod(true);
            }
            catch (System.Exception exception)
            {
                Logger.LogException(exception);
            }

            return Logger.ExitingMethod(false);

        }

		/// <summary>
		/// Compares full paths exactly, case included; with makeActive the matching document
		/// becomes mActiveDocument and is activated, otherwise only the answer is returned.
		/// </summary>
		private bool IsMapAlreadyOpen(string filename, bool makeActive)
		{
			Logger.Log("Checking to see if MindManager File, '" + filename + "' is already open.");
			bool result = false;
	
			string openDocumentFullname = "";
			foreach(Mm.Document l_openDoc in mApplication.AllDocuments)
			{
				openDocumentFullname = l_openDoc.FullName;
				if (openDocumentFullname.Equals(filename))
				{
					result = true;
					if (makeActive == false)
					{
						break;
					}
					mActiveDocument = l_openDoc;
					l_openDoc.Activate();
					break;
				}
            }

            return result;
		}

		/// <summary>
		/// With a file name, a map that is already open is reused rather than opened again, and
		/// only that path records the name in mFilename. With no name, readOnly calls
		/// OpenExternalFromPath on the user's personal folder and takes the application's active
		/// document; otherwise a new empty map is added. Any exception is logged and gives false.
		/// </summary>
		public bool openFilename(string filename, bool readOnly)
		{
		
            try 
            {

                if (filename != null && filename.Length > 0) 
				{
					if (IsMapAlreadyOpen(filename, true))
					{
						mFilename = filename;
						return true;
					}
                    mActiveDocument = mApplication.AllDocuments.Open(filename, "", true);
					
					
                    return (mActiveDocument != null);
                }
                else

                    if (readOnly) 
                    {
                        string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        mApplication.AllDocuments.OpenExternalFromPath(path, true);
                        mActiveDocument = mApplication.ActiveDocument;
                        return (mActiveDocument != null);
                    }
                    else 
                    {
                        mActiveDocument = mApplication.AllDocuments.Add(true);
                        return (mActiveDocument != null);
                    }
            
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
                return false;
            }
		}

		/// <summary>
		/// Lets the user pick a map file, opens it and hands it to Import(Document), which clears
		/// the workspace and reads the whole map. The two flags record what this call itself
		/// created, so the finally block releases and clears only those and leaves an application
		/// created earlier in place.
		/// </summary>
		public bool Import()
		{
            Logger.EnteringMethod();

			bool loadedApplication = false;
            bool loadedActiveDocument = false;

			try 
			{
                if (mApplication == null)
                {
                    if (loadApplication() == false)
                    {
                        return Logger.ExitingMethod(false);
                    }
                    loadedApplication = true;
                }

				// Show the open file dialog.
				OpenFileDialog dlgOpen = new OpenFileDialog();
				dlgOpen.Title = UIConfiguration.ImportDialogTitle;
				dlgOpen.Multiselect = false;
				dlgOpen.CheckFileExists = true;
				dlgOpen.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				dlgOpen.Filter = "Mindjet MindManager Maps(*.mmap; *.xmlmap; *.xml; *.mmp)|*.mmap;*.xmlmap;*.xml;*.mmp|All Files (*.*)|*.*";

				if (dlgOpen.ShowDialog() == DialogResult.OK) 
				{
					if (openFilename(dlgOpen.FileName, true) == false)
					{
                        return Logger.ExitingMethod(false);
                    }

                    mActiveDocument = mApplication.ActiveDocument;
                    loadedActiveDocument = true;

                    return Logger.ExitingMethod(Import(mActiveDocument));
				}
                else
                {
                    return Logger.ExitingMethod(false);
                }
			}
			catch(System.Exception e)
			{
				Logger.LogException(e);
				return Logger.ExitingMethod(false);
			}
            finally
            {
                if (loadedActiveDocument == true)
                {
                    ComObject.Release(mActiveDocument);
                    mActiveDocument = null;
                }
                if (loadedApplication == true)
                {
                    ComObject.Release(mApplication);
                    mApplication = null;
                }
            }
		}

		/// <summary>
		/// Reads a map file into the current project without clearing it. The central topic fills
		/// the task root and each subtopic becomes a task through pvtAddTask, all in one 'mmImport'
		/// transaction. A map already open in MindManager is reused and left open; one opened here
		/// is closed at the end.
		/// </summary>
		public bool Import(string filename)
		{
			bool opened = false;
			Mm.ApplicationClass l_application = null;
			Mm.Documents l_documents = null;
            Mm.Document l_document = null;
			Mm.Topic l_mapTopic = null;
			Mm.Topics l_childTopics = null;
			DateTime cpfmStart;

			try 
			{
				using (TDWaitCursor cursor = new TDWaitCursor())
				{
					l_application = new Mm.ApplicationClass();

					if (l_application.GetTrialExpired() == true)
					{
						MessageBox.Show("MindManager trial has expired");
						return false;                    
					}


					// Must open the document so that we can see the central topic and get the Guid
					// If the document is already open, then use the existing one after releasing the
					// ComObject shell.
					l_documents = l_application.get_Documents(true);
                
					// Case is ignored when looking for the file among the open documents;
					// documents that do not match are released at once.
					if (l_documents.Count > 0)
					{
						string target = filename.ToLower();
						string l_docName;
						foreach(Mm.Document l_doc in l_documents)
						{
							l_docName = l_doc.FullName.ToLower();
							if (l_docName == target)
							{
								l_document = l_doc;
								opened = true;

								break;
							}
                        
							ComObject.Release(l_doc);
						}
					}

					if (opened == false)
					{
						l_document = l_application.AllDocuments.Open(filename, "", false);
					}

					if (l_document == null)
					{
						Logger.LogError(filename + " could not be opened");
						return false;
					}

					// Remembered so buildScope can later tell whether a scope ID names the whole
					// map.
					mMindManagerGuid = l_document.Guid;

					mWorkspace.Project.OpenTransaction("mmImport");
					l_mapTopic = l_document.CentralTopic;
					ProjectController.ChangeDisplayName(mWorkspace.Project, (string)l_mapTopic.Text);
					l_childTopics = l_mapTopic.get_SubTopics(false);

					// Linking the root task to the central topic's Guid lets Synchronize find this
					// topic again.
					mWorkspace.Project.TaskRoot.DesktopID = l_mapTopic.Guid;
					// The central topic's start is used when it is after 1 Jan 1990, otherwise
					// today; this date is also the default start passed to every child task.
					cpfmStart = (pvtIsValidStartDate((DateTime)l_mapTopic.Task.StartDate)) ? (DateTime)l_mapTopic.Task.StartDate : DateTime.Today;
                
					// A map priority value p above zero becomes 1000 - (p-1)*100, so 1 gives 1000
					// and 3 gives 800; zero gives 500.
					int priority;
					if (l_mapTopic.Task.Priority > 0)
					{
						priority = 1000 - ((int)l_mapTopic.Task.Priority-1)*100;
					}
					else
					{
						priority = 500;
					}
					mWorkspace.Project.TaskRoot.Priority = (priority < 0) ? 0 : priority;
					mWorkspace.Project.TaskRoot.Priority = (priority > 1000) ? 1000 : priority;
					mWorkspace.Project.TaskRoot.Notes = l_mapTopic.Notes.TextRTF;

					// Resource names on the central topic are assigned to the root task, creating
					// resources that do not exist yet.
					pvtAssignMMResourcesToTask(mWorkspace.Project.TaskRoot, l_mapTopic.Task.Resources);

					MelmeVex.ISODateTime igStartDateTime = new ISODateTime(cpfmStart);
					ProjectController.ChangeDateStart(mWorkspace.Project, mWorkspace.Project.TaskRoot, igStartDateTime);

					// A child that fails stops the import with false, and no later sibling is
					// added.
					foreach(Mm.Topic l_childTopic in l_childTopics)
					{
						if (pvtAddTask(mWorkspace.Project, l_childTopic, mWorkspace.Project.TaskRoot.ID, cpfmStart) == false)
						{
							return false;
						}
					}
	
					mWorkspace.Project.CommitTransaction();

					if (opened == false)
					{
						l_document.Close();
					}
					return true;			
				}
			}
			catch(System.Exception e)
			{
				// Aborts only when a transaction is open, so a failure before OpenTransaction does
				// not call it.
				if (mWorkspace.Project.HasTransaction == true)
				{
					mWorkspace.Project.AbortTransaction();
				}
				Logger.LogException(e);
				Logger.LogException(e);
				return false;
			}
			finally
			{
                // A transaction still open here, as after the return inside the child loop, is
                // committed, keeping the tasks added so far.
                if (mWorkspace.Project.HasTransaction == true)
                {
                    mWorkspace.Project.CommitTransaction();
                }
				// Every COM object this method took is released, whether it succeeded or not.
				if (l_documents != null)
				{
					ComObject.Release(l_documents);
				}
				if (l_mapTopic != null)
				{
					ComObject.Release(l_mapTopic);
				}
				if (l_childTopics != null)
				{
					ComObject.Release(l_childTopics);
				}
				if (l_document != null)
				{
					ComObject.Release(l_document);
				}
				if (l_application != null)
				{
					ComObject.Release(l_application);
				}
			}
		}

		/// <summary>
		/// Records each name from a topic's resource text; a name already present is overwritten,
		/// so each name is held once.
		/// </summary>
		private void addResourcesToScope(string mmResources)
		{
			string[] resources = pvtGetResourceList(mmResources);
			foreach(string currentResource in resources)
			{
				m_mmResourcesInScope[currentResource] = currentResource;
			}
		}

		/// <summary>
		/// Walks the topic tree recursively. A topic in scope goes into the ordered list and the
		/// Guid table, and its resource names go into the resource table. With passAll every topic
		/// reached is in scope. Otherwise only the topic whose Guid equals the project's
		/// DesktopScopeID is, together with everything below it, passed down through inScope.
		/// Topics outside the scope are released after their subtopics have been visited, since
		/// neither table keeps them.
		/// </summary>
		private void conditionalBuildScope(Mm.Topic mmTopic, bool passAll, bool inScope)
		{
			if (mmTopic == null)
			{
				return;
			}

			// passAll == true, this is the first scoping call, and the desktop ID indicates the JPN Map
			// Everything in the project is in scope.
			if (passAll == true)
			{
				// Everything is in scope
				m_mmTopics.Add(mmTopic);
				m_mmTopicsInScope[mmTopic.Guid] = mmTopic;

				if (mmTopic.Task != null)
				{
					addResourcesToScope(mmTopic.Task.Resources);
				}

				foreach(Mm.Topic subtopic in mmTopic.AllSubTopics)
				{
					conditionalBuildScope(subtopic, passAll, false);
				}
			}
			else
			{
				//	passAll == false
				//		case 1:	we are looking at the root topic, and its guid matches the scope id
				//			root topic is in scope
				//			evaluate rest of topics by calling with inScope = true
				//		case 2:	we are looking at non-root topic
				//			inScope == false
				//				this topic's guid != the scope id
				//				this topic is not in scope.  Reclaim it's memory.
				//				Evalauate rest of topics by calling with inScope = false
				//			inScope == true
				//				this topics is in scope and needs to be evaluated by its guid and the guids of its sub-topics
				//				rest of topics are in scope and need to be evaluated by calling with inScope = true

				if (mmTopic.Guid == mWorkspace.Project.DesktopScopeID)
				{
					m_mmTopics.Add(mmTopic);
					m_mmTopicsInScope[mmTopic.Guid] = mmTopic;

					if (mmTopic.Task != null)
					{
						addResourcesToScope(mmTopic.Task.Resources);
					}
                    
					foreach(Mm.Topic subtopic in mmTopic.AllSubTopics)
					{
						conditionalBuildScope(subtopic, passAll, true);
					}
				}
				else 
				{
					if (inScope == true)
					{
						m_mmTopics.Add(mmTopic);
						m_mmTopicsInScope[mmTopic.Guid] = mmTopic;

						if (mmTopic.Task != null)
						{
							addResourcesToScope(mmTopic.Task.Resources);
						}
                    
						foreach(Mm.Topic subtopic in mmTopic.AllSubTopics)
						{
							conditionalBuildScope(subtopic, passAll, true );
						}
					}
					else 
					{
						// An out-of-scope topic is still searched, because the scope topic may lie
						// beneath it.
						foreach(Mm.Topic subtopic in mmTopic.AllSubTopics)
						{
							conditionalBuildScope(subtopic, passAll, false);
						}
						ComObject.Release(mmTopic);
					}
				}
			}
		}

		/// <summary>
		/// The whole map is in scope when the project has no scope ID or its scope ID is the map's
		/// own Guid; any other scope ID limits the scope to that topic's subtree. mMindManagerGuid
		/// must be set first; UpdateIntelliGantt does this before calling here.
		/// </summary>
		private void buildScope()
		{
            Logger.EnteringMethod();

			bool passAll = true;

			// If the project desktop ID is not null and the project desktop guid is not the JPN map, 
            // then determine the Scope based on its ID
            if (( mWorkspace.Project.DesktopScopeID != null &&
                  mWorkspace.Project.DesktopScopeID.Length > 0 &&
                  mWorkspace.Project.DesktopScopeID != mMindManagerGuid
                )                
                )
			{
				passAll = false;
			}

			conditionalBuildScope(mActiveDocument.CentralTopic, passAll, false);

			Logger.ExitingMethod();
		}

		/// <summary>
		/// Releases each topic held in the Guid table and empties all three collections; the list
		/// holds the same topics, so it is only cleared. UpdateIntelliGantt calls this both as its
		/// last step and in finally, and on success the second call finds everything empty.
		/// </summary>
		private void releaseScope()
		{
            Logger.EnteringMethod();
			m_mmTopics.Clear();
			foreach(Mm.Topic topic in m_mmTopicsInScope.Values)
			{
				ComObject.Release(topic);
			}

			m_mmTopicsInScope.Clear();
			m_mmResourcesInScope.Clear();

			Logger.ExitingMethod();
		}
		
		/// <summary>
		/// Membership is tested by Guid, so any COM wrapper for the same topic matches.
		/// </summary>
		private bool isWithinScope(Mm.Topic mmTopic)
		{
            return m_mmTopicsInScope.ContainsKey(mmTopic.Guid);
		}

		private bool isWithinScope(string currentResource)
		{
			return m_mmResourcesInScope.ContainsKey(currentResource);
		}

		/// <summary>
		/// Brings the project in line with the map. It builds the scope, then updates resources,
		/// tasks, dependencies and assignments in that order, stopping at the first step that
		/// returns false. Resources come first so tasks find them already created, and assignments
		/// last because they look up tasks by the topic Guids set in updateIGTasks.
		/// mActivityReporter must be set before the call.
		/// </summary>
		public bool UpdateIntelliGantt(Mm.Document activeDocument)
		{
            Logger.EnteringMethod();
			if (activeDocument == null)
			{
				return Logger.ExitingMethod(false);
			}

			mActiveDocument = activeDocument;

			// A failure to read the Guid or path is only logged, and the update goes on with the
			// earlier values.
			try
			{
				mMindManagerGuid = mActiveDocument.Guid;
				mFilename = mActiveDocument.FullName;
			}
			catch (System.Exception e)
			{
				Logger.LogException(e);
			}

			mActivityReporter.Steps = 8;

			try
			{
				mActivityReporter.AddStep("Building Scope rules");
				buildScope();

				mActivityReporter.AddStep("Updating IntelliGantt Resources");
				if (updateIGResources() == false)
				{
					return Logger.ExitingMethod(false);
				}
			
				mActivityReporter.AddStep("Updating IntelliGantt Tasks");
				if (updateIGTasks() == false)
				{
					return Logger.ExitingMethod(false);
				}
            
				mActivityReporter.AddStep("Updating IntelliGantt Dependencies");
				if (updateIGDependencies() == false)
				{
					return Logger.ExitingMethod(false);
				}
            
				mActivityReporter.AddStep("Updating IntelliGantt Assignments");
				if (updateIGAssignments() == false)
				{
					return Logger.ExitingMethod(false);
				}

				mActivityReporter.AddStep("Releasing Scope");
				releaseScope();
	
				mActivityReporter.AddStep("Completed");

				return Logger.ExitingMethod(true);
			}
			catch (System.Exception e)
			{	
				Logger.LogException(e);
                return Logger.ExitingMethod(false);
			}
            finally
            {
                // Runs on every exit, including early false returns and exceptions, so no scope
                // topic stays held.
                releaseScope();
            }

		}

		/// <summary>
		/// Clears the workspace and names it after the document before reading the map, so the
		/// project is rebuilt from the map alone.
		/// </summary>
		public bool Import(Mm.Document activeDocument)
		{
            Logger.EnteringMethod();
			if (activeDocument == null)
			{
				return Logger.ExitingMethod(false);
			}

			mWorkspace.Clear();
            mWorkspace.DisplayName = activeDocument.Name;
            return Logger.ExitingMethod(UpdateIntelliGantt(activeDocument));
		}

		/// <summary>
		/// Writes the project's tasks into the map named by the workspace's DesktopID and adds
		/// tasks for topics that have none. The search starts at the topic whose Guid is the task
		/// root's DesktopID. pvtBuildGuidTable pairs topics with tasks, pvtSyncMap overwrites those
		/// topics from their tasks, and topics without a task become new tasks in an 'mmSync'
		/// transaction. The map is then saved and closed. An empty DesktopID does nothing and
		/// returns false.
		/// </summary>
		public bool Synchronize()
		{
            bool result = false;

			Hashtable desktopHash = new Hashtable();
            string filename;
			
			Mm.ApplicationClass application = null;
			Mm.Document document = null;
			Mm.Topic theTopic = null;
			Mm.Documents documents = null;
			System.Collections.ArrayList missingTopics = new System.Collections.ArrayList();
			
			try 
			{
				using (TDWaitCursor cursor = new TDWaitCursor())
				{
					filename = mWorkspace.DesktopID;
					if (filename != "")
					{
						application = new Mm.ApplicationClass();
						if (application.GetTrialExpired() == true)
						{
							MessageBox.Show(mCallingForm, "Your MindManager trial has expired");
							return false;
						}

						// if the mmd file is currently open, and has been found through the allDocuments list
						// be sure to close it before opening the physical file.
						documents = application.get_Documents(true);
						if (documents.Count > 0)
						{
							string target = filename.ToLower();
							string currentName;
							foreach(Mm.Document doc in documents)
							{
								currentName = doc.FullName.ToLower();
								// Names are compared without regard to case.
								if (currentName == target)
								{
									// An open copy of the map is saved and closed before it is
									// opened from disk, so this method works on the saved file with
									// the user's edits, and its changes reach disk.
									doc.Save();
									doc.Close();
									ComObject.Release(doc);                                
									break;
								}
								ComObject.Release(doc);                                
							}
						}

						// Opened from disk, so the copy written here is the one saved afterwards.
						document = application.AllDocuments.Open(filename, "", false);
						// A read-only map cannot take the changes, so the method stops before
						// touching it.
						if (document.IsReadOnly == true)
						{
							Logger.Log("IntelliGantt can not write to MindManager. If the map " + filename + " is currently open, please close the map and try again");
							return false;
						}

						if (document == null)
						{
							Logger.Log("File not opened");
							return false;
						}

						theTopic = pvtGetRootTopic(document.CentralTopic, mWorkspace.Project.TaskRoot.DesktopID);
						if (theTopic != null)
						{
							pvtBuildGuidTable(theTopic, desktopHash, missingTopics);		
							pvtSyncMap(desktopHash);
							if (missingTopics.Count > 0)
							{
								mWorkspace.Project.OpenTransaction("mmSync");
								pvtAddMissingTopics(missingTopics);
								mWorkspace.Project.CommitTransaction();
							}
							result = true;
						}
						else
						{
							Logger.Log("cannot find topic");
							result = false;
						}

					}
				}

				// Reached on success and on the 'cannot find topic' path alike, so the map is
				// saved and closed in both cases.
				if (document != null)
				{
					document.Save();
					document.Close();
				}

				return result;
            }

            catch (System.Exception e)
            {	
                if (mWorkspace.Project.HasTransaction == true)
                {
                    mWorkspace.Project.AbortTransaction();
                }
                Logger.LogException(e);
                return false;
            }

            finally
            {
                // Each COM object this method took is released, whether it succeeded or not.
                if (theTopic != null)
                {
                    ComObject.Release(theTopic);
                }
                if (document != null)
                {
                    ComObject.Release(document);
                }
                if (application != null)
                {
                    ComObject.Release(application);
                }
            }
		}


		public bool UpdateDesktop()
		{
			// Uses the workspace's DesktopURL as the map to write.
			return UpdateDesktop(mWorkspace.DesktopURL);
		}
		
		/// <summary>
		/// Writes the project to the topics of the map its tasks are linked to, and saves the map.
		/// </summary>
		public bool UpdateDesktop(string filename)
		{
			if (! openLinkedMap(filename))
			{
				return false;
			}
			Hashtable desktopHash = new Hashtable();
			// Topics without a task go into a throwaway list and are left as they are; only linked
			// topics are overwritten.
			pvtBuildGuidTable(mActiveDocument.CentralTopic, desktopHash, new System.Collections.ArrayList());
			pvtSyncMap(desktopHash);
			// The map is saved but left open.
			mActiveDocument.Save();
			return true;
		}

		/// <summary>
		/// Builds a new map in MindManager from the project: the task root fills the central topic
		/// and each subtask becomes a subtopic tree through pvtAddTopic. No save is made here. The
		/// result is that of the last pvtAddTopic call, so a root with no subtasks gives false even
		/// though the central topic was written.
		/// </summary>
		public bool Export()
		{
			bool result = false;
			Mm.ApplicationClass application = null;
			Mm.Document newDocument = null;

			try 
			{
				using (TDWaitCursor cursor = new TDWaitCursor())
				{
					application = new Mm.ApplicationClass();
                    
					if (application.GetTrialExpired() == true)
					{
						MessageBox.Show("Trial Expired");
						return false;
					}

					newDocument = application.AllDocuments.Add(true);
					if (newDocument == null)
					{
						Logger.Log("Map not created");
						return false;
					}

					pvtUpdateTopic(mWorkspace.Project.TaskRoot, newDocument.CentralTopic);
					if (mWorkspace.Project.TaskRoot.SubTasks.Count > 0)
					{
						foreach(SymeRix.Task theTask in mWorkspace.Project.TaskRoot.SubTasks)
						{
							result = pvtAddTopic(theTask, newDocument.CentralTopic);
							if (result == false)
							{
								break;
							}
						}
					}
 			                    
					return result;
				}
			}

			catch (System.Exception e)
			{	
				Logger.LogException(e);
				return false;
			}

			finally
			{
				if (newDocument != null)
				{
					ComObject.Release(newDocument);
				}
				if (application != null)
				{
					ComObject.Release(application);
				}
			}

		}
		
		/// <summary>
		/// Works as Export() does, then saves the new map under filename; the save happens even
		/// when a subtopic failed and the loop stopped early.
		/// </summary>
		public bool Export(string filename)
		{
			bool result = false;
			Mm.ApplicationClass application = null;
			Mm.Document newDocument = null;

			try 
			{
				using (TDWaitCursor cursor = new TDWaitCursor())
				{
					application = new Mm.ApplicationClass();
                    
					if (application.GetTrialExpired() == true)
					{
						MessageBox.Show("Trial Expired");
						return false;
					}

					newDocument = application.AllDocuments.Add(true);
					if (newDocument == null)
					{
						Logger.Log("Map not created");
						return false;
					}

					pvtUpdateTopic(mWorkspace.Project.TaskRoot, newDocument.CentralTopic);
					if (mWorkspace.Project.TaskRoot.SubTasks.Count > 0)
					{
						foreach(SymeRix.Task theTask in mWorkspace.Project.TaskRoot.SubTasks)
						{
							result = pvtAddTopic(theTask, newDocument.CentralTopic);
							if (result == false)
							{
								break;
							}
						}
					}

					newDocument.SaveAs(filename, false);
					return result;
				}
			}

			catch (System.Exception e)
			{	
				Logger.LogException(e);
				return false;
			}

			finally
			{
				if (newDocument != null)
				{
					ComObject.Release(newDocument);
				}
				if (application != null)
				{
					ComObject.Release(application);
				}
			}
		}

		#region private methods

		/// <summary>
		/// Adds a task under theParentID for the topic, storing the topic Guid as DesktopID, then
		/// adds one for each subtopic recursively. A topic start date after 1990 is used, else
		/// defaultStartDate, and each child's default is its parent's start. A zero duration
		/// becomes 16 hours, multiplied by 3600 for Duration, so 16 hours gives 57600. Completion
		/// is copied only to tasks without subtopics; Complete 50 gives 0.5.
		/// </summary>
		private bool pvtAddTask(SymeRix.Project theProject, Mm.Topic theTopic, string theParentID, DateTime defaultStartDate)
		{
            Mm.Topics topics = null;
            SymeRix.Task theTask = ProjectController.AddTask(theProject, theParentID, -1);

			theTask.DisplayName = theTopic.Title.Text;
			double percentComplete = 0;
            theTask.DesktopID = theTopic.Guid;
			DateTime startDate = (pvtIsValidStartDate((DateTime)theTopic.Task.StartDate)) ? (DateTime)theTopic.Task.StartDate : defaultStartDate;
			ISODateTime igStartDateTime = new ISODateTime(startDate);
            // ClearUTC is called before SetToShift1Start adjusts the start on the project's time
            // table.
            igStartDateTime.ClearUTC();
            int mgDuration = theTopic.Task.GetDuration(Mm.MmDurationUnit.mmDurationHours);
			if (mgDuration == 0)
			{
				mgDuration = 16;
			}
			Duration igDuration = new Duration(mgDuration*3600);

			if (mgDuration == 0)
			{
                mWorkspace.Project.TimeTable.SetToShift1Finish(igStartDateTime);
                ProjectController.ChangeDateStart(theProject, theTask, igStartDateTime);
                ProjectController.ChangeDuration(theProject, theTask, igDuration);
				percentComplete = (theTopic.Task.Complete < 100) ? 0 : 100;
			}
			else
			{
                mWorkspace.Project.TimeTable.SetToShift1Start(igStartDateTime);
                ProjectController.ChangeDateStart(theProject, theTask, igStartDateTime);
                ProjectController.ChangeDuration(theProject, theTask, igDuration);
				percentComplete = (theTopic.Task.Complete > 0) ? theTopic.Task.Complete/100.0 : 0;
				percentComplete = (percentComplete > 100) ? 100 : percentComplete;
			}

			theTask.Notes = theTopic.Notes.TextRTF;
			theTask.Priority = pvtMMtoTDPriority(theTopic.Task.Priority);
			
			pvtAssignMMResourcesToTask(theTask, theTopic.Task.Resources);

			topics = theTopic.get_SubTopics(false);
			foreach(Mm.Topic subtopic in topics)
			{
                // Each subtopic wrapper is released after use, also when its subtree fails and
                // false is returned.
                if(pvtAddTask(mWorkspace.Project, subtopic, theTask.ID, startDate) == false)
                {
                    ComObject.Release(subtopic);
                    return false;
                }

				ComObject.Release(subtopic);
            }

            if (topics.Count == 0)
			{
				theTask.DurationPercentComplete = percentComplete;
			}
			ComObject.Release(topics);
			return true;
		}

		/// <summary>
		/// Creates a subtopic named after the task, fills it through pvtUpdateTopic, then adds the
		/// task's subtasks beneath it depth first; the first failure returns false. The new topic
		/// is released once its subtree is written.
		/// </summary>
		private bool pvtAddTopic(SymeRix.Task theTask, Mm.Topic ParentTopic)
		{
			bool result = false;
			Mm.Topic theTopic = null;
			
			theTopic = ParentTopic.AddSubTopic(theTask.DisplayName);
			pvtUpdateTopic(theTask, theTopic);

			if (theTask.SubTasks.Count > 0)
			{
				foreach(SymeRix.Task subTask in theTask.SubTasks)
				{
					result = pvtAddTopic(subTask, theTopic);
					if (result == false)
					{
						return false;
					}
				}
			}

			ComObject.Release(theTopic);

			return true;
		}


		/// <summary>
		/// Searches depth first for the topic with rootGuid, starting with theTopic itself, and
		/// returns null when no topic matches. Subtrees without a match are released as the search
		/// leaves them. When the match is a deeper topic, the child leading to it is released too,
		/// but a match that is the child itself is returned unreleased.
		/// </summary>
		private Mm.Topic pvtGetRootTopic(Mm.Topic theTopic, string rootGuid)
		{
			Mm.Topic resultTopic = null;
			Mm.Topics topics = null;

			if (theTopic.Guid == rootGuid)
			{
				resultTopic = theTopic;
			}
			else
			{
				topics = theTopic.get_SubTopics(false);
				foreach(Mm.Topic tempTopic in topics)
				{
					resultTopic = pvtGetRootTopic(tempTopic, rootGuid);
					if (resultTopic == null)
					{
						ComObject.Release(tempTopic);
						continue;
					}
					
					if (tempTopic.Guid != resultTopic.Guid)
					{ // resultTopic is a child, 
						ComObject.Release(tempTopic);
					}
					break;
				}
			}

			if (topics != null)
			{
				ComObject.Release(topics);
			}

			return resultTopic;
			
		}

		/// <summary>
		/// Maps the Guid of each topic linked to a task to that topic, descending only through
		/// linked topics. A topic with no task goes into missingTopics and its subtopics are not
		/// visited here; pvtAddTask adds them later along with it. Hashtable.Add throws if the same
		/// Guid is met twice.
		/// </summary>
		private void pvtBuildGuidTable(Mm.Topic theTopic, Hashtable theTable, System.Collections.ArrayList missingTopics)
		{
			Mm.Topics topics = null;

			string theGuid = theTopic.Guid;
			SymeRix.Task theTask = mWorkspace.Project.FindTaskByDesktopID(theGuid);

			if (theTask != null)
			{
				theTable.Add(theGuid, theTopic);			
				topics = theTopic.get_SubTopics(false);

				foreach(Mm.Topic childTopic in topics)
				{
					pvtBuildGuidTable(childTopic, theTable, missingTopics);
				}
			}
			else
			{
				missingTopics.Add(theTopic);
			}

			if (topics != null)
			{
				ComObject.Release(topics);
			}

		}

		/// <summary>
		/// Each missing topic becomes a task under the task of its parent topic, starting from that
		/// parent's start date; a topic whose parent has no task is skipped.
		/// </summary>
		private void pvtAddMissingTopics(System.Collections.ArrayList missingTopics)
		{
			SymeRix.Task theTask;
			foreach(Mm.Topic theTopic in missingTopics)
			{
				theTask = mWorkspace.Project.FindTaskByDesktopID(theTopic.ParentTopic.Guid);
				if (theTask != null)
				{
					pvtAddTask(mWorkspace.Project, theTopic, theTask.ID, theTask.DateStart.ToDateTime());
				}
			}
		}

		/// <summary>
		/// Overwrites every topic in the table from its task; tasks with an empty DesktopID, or
		/// whose topic is not in the table, are skipped.
		/// </summary>
		private void pvtSyncMap(Hashtable theTable)
		{
			Mm.Topic mmTopic;
			string key;
			foreach(SymeRix.Task theTask in mWorkspace.Project.Tasks)
			{
				key = theTask.DesktopID;
				if (key != "")
				{
					mmTopic = (Mm.Topic)theTable[key];
					if (mmTopic != null)
					{
						pvtUpdateTopic(theTask, mmTopic);
					}
				}
			}
		}

		/// <summary>
		/// Writes title, completion, notes, start and due dates, duration, priority and resources
		/// from the task onto the topic. Completion is a fraction on the task and a whole percent
		/// on the topic: 0.456 gives 46.
		/// </summary>
		private void pvtUpdateTopic(SymeRix.Task theTask, Mm.Topic theTopic)
		{
			// We are simply overwriting with the data in Gantt
			theTopic.Title.Text = theTask.DisplayName;
			theTopic.Task.Complete = System.Convert.ToInt32(theTask.DurationPercentComplete*100);

			theTopic.Notes.TextRTF = theTask.Notes;
			theTopic.Notes.Commit();

			theTopic.Task.StartDate = theTask.DateStart.ToDateTime();
            theTopic.Task.DueDate = theTask.DateFinish.ToDateTime();
			
			Mindjet.MindManager.Interop.MmDurationUnit durationUnit;
			int durationValue = 0;
			// The map keeps the unit the task displays in. Hours are taken directly; days, weeks
			// and months are first converted with the task's time table through WorkingToRelative.
			// Every value is truncated, so 2.7 days becomes 2.
			switch(theTask.Duration.DisplayFormat)
			{
				case MelmeVex.Duration.DISPLAYFORMAT.Hours:
				{
					durationUnit = Mindjet.MindManager.Interop.MmDurationUnit.mmDurationHours;
					durationValue = (int)(theTask.Duration.InHours);
					break;
				}
				case MelmeVex.Duration.DISPLAYFORMAT.Days:
				{
					durationUnit = Mindjet.MindManager.Interop.MmDurationUnit.mmDurationDays;
					durationValue = (int)(theTask.TimeTable.WorkingToRelative(theTask.Duration).InDays);
					break;
				}
				case MelmeVex.Duration.DISPLAYFORMAT.Weeks:
				{
					durationUnit = Mindjet.MindManager.Interop.MmDurationUnit.mmDurationWeeks;
					durationValue = (int)(theTask.TimeTable.WorkingToRelative(theTask.Duration).InWeeks);
					break;
				}
				case MelmeVex.Duration.DISPLAYFORMAT.Months:
				{
					durationUnit = Mindjet.MindManager.Interop.MmDurationUnit.mmDurationMonths;
					durationValue = (int)(theTask.TimeTable.WorkingToRelative(theTask.Duration).InMonths);
					break;
				}
				default:
				{
					durationUnit = Mindjet.MindManager.Interop.MmDurationUnit.mmDurationDays;
					durationValue = (int)(theTask.TimeTable.WorkingToRelative(theTask.Duration).InDays);
					break;
				}
			}

			theTopic.Task.SetDuration(durationUnit, durationValue);

			theTopic.Task.DurationUnit = durationUnit;
			
			theTopic.Task.Priority = pvtTDtoMMPriority(theTask.Priority);
			pvtAssignTaskResourcesToMM(theTopic, theTask);
		}

		/// <summary>
		/// Splits the topic's resource text, finds or creates a resource for each name and assigns
		/// it to the task at that resource's own hourly rate and level of effort; text of spaces
		/// only does nothing.
		/// </summary>
		private void pvtAssignMMResourcesToTask(SymeRix.Task theTask, string mmResources)
		{
			string fixedResources = mmResources.Trim();
			if (fixedResources.Length > 0)
			{
				string[] resources = pvtGetResourceList(mmResources);

				string currentResource;
				SymeRix.Resource theResource;
				foreach(string resource in resources)
				{
					currentResource = resource.Trim();
					if (currentResource.Length > 0)
					{
						theResource = pvtGetResource(currentResource);
						if (theResource != null)
						{
							ProjectController.AssignResource(mWorkspace.Project, theTask, theResource, theResource.HourlyRate, theResource.LevelOfEffort);
						}
					}
				}
			}
		}

		/// <summary>
		/// Joins the task's resource names with commas, as 'X,Y'; a task with no resources leaves
		/// the topic's resource text as it was.
		/// </summary>
		private void pvtAssignTaskResourcesToMM(Mm.Topic theTopic, SymeRix.Task theTask)
		{
			string buildResources = "";
			foreach(SymeRix.Resource resource in theTask.AssignedResources)
			{
				if (buildResources.Length > 0)
				{
					buildResources += ",";
				}
				buildResources += resource.DisplayName;
			}

			if (buildResources.Length > 0)
			{
				theTopic.Task.Resources = buildResources;
			}
		}

		/// <summary>
		/// Finds a resource by exact display name, or creates a Member resource on the project's
		/// time table when none exists.
		/// </summary>
		private SymeRix.Resource pvtGetResource(string resourceName)
		{
			SymeRix.Resource result = null;

			result = mWorkspace.Project.FindResourceByDisplayName(resourceName);
			if (result == null)
			{
				result = ProjectController.AddResource(mWorkspace.Project, mWorkspace.Project.TimeTable.ID, "","", resourceName, "", SymeRix.Resource.ROLES.Member);
			}

			return result;
		}
		
		private string[] pvtGetResourceList(string mmResourceString)
		{
			string[] result;
            // Example: " a; b,,c " yields a, b and c, since the empty piece between the commas is
            // dropped.
            char[] delimiters = new char[]{';',','};
			
			// Resources are split on both ';' and ','; each name is taken without its surrounding
			// spaces, and an entry of spaces only is no resource.
			result = Array.FindAll(Array.ConvertAll(mmResourceString.Split(delimiters), r => r.Trim()), r => r.Length > 0);

			return result;
		}

		/// <summary>
		/// Only dates strictly after midnight on 1 Jan 1990 count; that exact moment, or
		/// DateTime.MinValue, is rejected.
		/// </summary>
		private bool pvtIsValidStartDate(DateTime theStartDate)
		{
			bool result = DateTime.Compare(theStartDate, m_MinDate) > 0;
			return result;
		}

		/// <summary>
		/// Priorities 1 to 9 fall into four bands: 1 gives Critical (800), 2 and 3 give Important
		/// (600), 4 to 6 give Normal (400), and 7 to 9 give Low (0); any other value counts as
		/// Normal.
		/// </summary>
		private int pvtMMtoTDPriority(Mm.MmTaskPriority mmPriority)
		{
			switch(mmPriority)
			{
				case Mm.MmTaskPriority.mmPriority1:
				{
					return (int)TDEPriorityValue.Critical;
				}
				case Mm.MmTaskPriority.mmPriority2:
				case Mm.MmTaskPriority.mmPriority3:
				{
					return (int)TDEPriorityValue.Important;
				}
				case Mm.MmTaskPriority.mmPriority4:
				case Mm.MmTaskPriority.mmPriority5:
				case Mm.MmTaskPriority.mmPriority6:
				{
					return (int)TDEPriorityValue.Normal;
				}
				case Mm.MmTaskPriority.mmPriority7:
				case Mm.MmTaskPriority.mmPriority8:
				case Mm.MmTaskPriority.mmPriority9:
				{
					return (int)TDEPriorityValue.Low;
				}
				default:
				{
					return (int)TDEPriorityValue.Normal;
				}
			}
		}

		/// <summary>
		/// Maps back by threshold: 800 and up gives priority 1, 600 to 799 gives 2, 400 to 599
		/// gives 5, and anything lower gives 8. A map priority of 3 thus returns as 2 after a round
		/// trip through 600.
		/// </summary>
		private Mindjet.MindManager.Interop.MmTaskPriority pvtTDtoMMPriority(int tdPriority)
		{
			if (tdPriority >= (int)TDEPriorityValue.Critical)
			{
				return Mindjet.MindManager.Interop.MmTaskPriority.mmPriority1;
			}
			if (tdPriority >= (int)TDEPriorityValue.Important)
			{
				return Mindjet.MindManager.Interop.MmTaskPriority.mmPriority2;
			}
			if (tdPriority >= (int)TDEPriorityValue.Normal)
			{
				return Mindjet.MindManager.Interop.MmTaskPriority.mmPriority5;
			}
			
			return Mindjet.MindManager.Interop.MmTaskPriority.mmPriority8;
		}
	
		#endregion

		#region evaluation methods

		/// <summary>
		/// In one transaction, creates a project resource on the five-day time table for each
		/// in-scope name not yet found by display name. It then removes every project resource
		/// whose display name is not among those names. Removals are collected first because the
		/// project's resource collection is being enumerated.
		/// </summary>
		private bool updateIGResources()
		{
            Logger.EnteringMethod();

			mWorkspace.Project.OpenTransaction("updateIGResources");
			SymeRix.Resource resource;

			foreach(string currentResource in m_mmResourcesInScope.Values)
			{
				if (isWithinScope(currentResource) == false)
				{
					ComObject.Release(currentResource);
					continue;
				}

				mActivityReporter.Message = "    " + currentResource;

				resource = mWorkspace.Project.FindResourceByDisplayName(currentResource);
				
				if (resource == null)
				{
					resource = ProjectController.AddResource(mWorkspace.Project, mWorkspace.Project.FiveDayTimeTable.ID, currentResource, "", currentResource, IxlaRen.Utilities.ComputeDisplayInitials(currentResource), "", "", SymeRix.Resource.ROLES.Member);
				}
            }

			System.Collections.Generic.List<SymeRix.Resource> resourcesToRemove = new System.Collections.Generic.List<SymeRix.Resource>();
			foreach(SymeRix.Resource devResource in mWorkspace.Project.Resources)
			{
				if (m_mmResourcesInScope.ContainsKey(devResource.DisplayName) == false)
				{
					resourcesToRemove.Add(devResource);
				}
			}
			
			foreach(SymeRix.Resource theResource in resourcesToRemove)
			{
				ProjectController.Remove(mWorkspace.Project, theResource.ID);
			}

			mWorkspace.Project.CommitTransaction();

			return Logger.ExitingMethod(true);
		}

		/// <summary>
		/// Linear search of the ordered scope list by Guid; -1 when the topic is not in it.
		/// </summary>
		private int mmTopicIndexOf(Mm.Topic mmTopic)
		{
			for(int i=0; i<m_mmTopics.Count; i++)
			{
				if (m_mmTopics[i].Guid == mmTopic.Guid)
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// The topic's place among its parent's subtopics in scope, from 0: the topics between the
		/// parent and it in the depth-first list whose parent is the same.
		/// </summary>
		private int mmTopicOrdinal(Mm.Topic mmTopic, Mm.Topic mmParent)
		{
			int ordinal = 0;
			// Example: with the list P, A, A1, B, C and A, B and C under P, the loop for C looks
			// at A, A1 and B and counts A and B, giving 2. If the parent is not listed, counting
			// starts at the front of the list.
			for(int i=mmTopicIndexOf(mmParent)+1, end=mmTopicIndexOf(mmTopic); i<end; i++)
			{
				ordinal += (m_mmTopics[i].ParentTopic.Guid == mmParent.Guid) ? 1 : 0;
			}
			return ordinal;
		}

		/// <summary>
		/// Places a topic in the ordered list after its parent, plus ordinal positions, or at the
		/// end when that point lies past it; a parent at 2 and ordinal 1 give position 4.
		/// </summary>
		private void mmTopicInsert(Mm.Topic mmTopic, int ordinal)
		{
			int parentIndex = this.mmTopicIndexOf(mmTopic.ParentTopic);

			int insertPoint = parentIndex + ordinal + 1;
			if (insertPoint >= m_mmTopics.Count)
			{
				m_mmTopics.Add(mmTopic);
				return;
			}
			m_mmTopics.Insert(insertPoint, mmTopic);
		}

		/// <summary>
		/// For a topic that has no task yet. A topic with no parent, or whose parent topic has no
		/// task, goes under the task root with ordinal -1. Otherwise it goes under the parent's
		/// task at its ordinal among in-scope siblings.
		/// </summary>
		private void computeParentIDAndOrdinal(Mm.Topic mmTopic, ref string parentID, ref int ordinal)
		{
			Mm.Topic mmParent = mmTopic.ParentTopic;
			if (mmParent == null)
			{	
				parentID = mWorkspace.Project.TaskRoot.ID;
				ordinal = -1;
				return;
			}

			SymeRix.Task parentTask = mWorkspace.Project.FindTaskByDesktopID(mmParent.Guid);
			if (parentTask != null)
			{
			
				parentID = parentTask.ID;
				ordinal = mmTopicOrdinal(mmTopic, mmParent);
				return;
			}
			
			parentID = mWorkspace.Project.TaskRoot.ID;
			ordinal = -1;
		}

		/// <summary>
		/// For a topic that already has a task, works out where that task should sit. The scope
		/// topic goes under the task root at ordinal 0. When the topic's parent is still the task's
		/// parent, the parent stays and the ordinal follows the map. When the topic has moved, the
		/// parent topic's task is used; if it has none, the task goes under the root at the topic's
		/// list position less one.
		/// </summary>
		private void computeParentIDAndOrdinal(Mm.Topic mmTopic, SymeRix.Task tdTask, ref string parentID, ref int ordinal)
		{
            Logger.EnteringMethod();

			if (mmTopic.Guid == mWorkspace.Project.DesktopScopeID)
			{
                parentID = mWorkspace.Project.TaskRoot.ID;
				ordinal = 0;
				return;
			}

			Mm.Topic mmParent = mmTopic.ParentTopic;
			SymeRix.Task parentTask = mWorkspace.Project.FindTask(tdTask.ParentID);

			// Covers a topic with no parent whose current parent task is at indent level 0; an
			// ordinal of -1 is kept as it is.
			if (mmParent == null && parentTask.IndentLevel == 0)
			{
				if (tdTask.Ordinal == -1)
				{
					parentID = parentTask.ID;
					ordinal = tdTask.Ordinal;
					return;
				}

				parentID = parentTask.ID;
				ordinal = mmTopicOrdinal(mmTopic, mmParent);
				return;
			}

			// Same parent in map and project: the stored ordinal is kept when it already matches
			// the map's order; otherwise the map's order is taken.
			if (mmParent.Guid == parentTask.DesktopID)
			{
				if (tdTask.Ordinal == mmTopicOrdinal(mmTopic, mmParent))
				{
					parentID = parentTask.ID;
					ordinal = tdTask.Ordinal;
					return;
				}
				parentID = parentTask.ID;
				ordinal = mmTopicOrdinal(mmTopic, mmParent);
				return;
			}

			parentTask = mWorkspace.Project.FindTaskByDesktopID(mmParent.Guid);

			if (parentTask != null)
			{
				parentID = parentTask.ID;
				ordinal = mmTopicOrdinal(mmTopic, mmParent);				
			}
			else
			{
				parentID = mWorkspace.Project.TaskRoot.ID;
				ordinal = mmTopicIndexOf(mmTopic) - 1;
			}
            
			Logger.ExitingMethod();
			return;
		}

		/// <summary>
		/// Copies title, Guid, start, duration, completion, notes, priority and resources from the
		/// topic onto an existing task. It works as pvtAddTask does, but for one task only and with
		/// completion set on every task. A start date before 1990 falls back to the current time
		/// rather than to a parent's start.
		/// </summary>
		private void MMTopicToTDTask(Mm.Topic mmTopic, SymeRix.Task tdTask)
		{
			DateTime defaultStartDate, startDate;
			defaultStartDate = ((DateTime)mmTopic.Task.StartDate < m_MinDate) ? DateTime.Now : (DateTime)mmTopic.Task.StartDate;

			tdTask.DisplayName = mmTopic.Title.Text;
			double percentComplete = 0;
            tdTask.DesktopID = mmTopic.Guid;
			startDate = (pvtIsValidStartDate((DateTime)mmTopic.Task.StartDate)) ? (DateTime)mmTopic.Task.StartDate : defaultStartDate;
			ISODateTime igStartDateTime = new ISODateTime(startDate);
            igStartDateTime.ClearUTC();
            int mgDuration = mmTopic.Task.GetDuration(Mm.MmDurationUnit.mmDurationHours);
			if (mgDuration == 0)
			{
				mgDuration = 16;
			}
			Duration igDuration = new Duration(mgDuration*3600);

			if (mgDuration == 0)
			{
                mWorkspace.Project.TimeTable.SetToShift1Finish(igStartDateTime);
                ProjectController.ChangeDateStart(mWorkspace.Project, tdTask, igStartDateTime);
                ProjectController.ChangeDuration(mWorkspace.Project, tdTask, igDuration);
				percentComplete = (mmTopic.Task.Complete < 100) ? 0 : 100;
			}
			else
			{
                mWorkspace.Project.TimeTable.SetToShift1Start(igStartDateTime);
                ProjectController.ChangeDateStart(mWorkspace.Project, tdTask, igStartDateTime);
                ProjectController.ChangeDuration(mWorkspace.Project, tdTask, igDuration);
				percentComplete = (mmTopic.Task.Complete > 0) ? mmTopic.Task.Complete/100.0 : 0;
				percentComplete = (percentComplete > 100) ? 100 : percentComplete;
			}
			tdTask.DurationPercentComplete = percentComplete;

			tdTask.Notes = mmTopic.Notes.TextRTF;
			tdTask.Priority = pvtMMtoTDPriority(mmTopic.Task.Priority);
			
			pvtAssignMMResourcesToTask(tdTask, mmTopic.Task.Resources);
		}

		/// <summary>
		/// Walks the scope list in order, so a parent topic's task exists before its children are
		/// placed. The central topic updates the task root. Any other topic either gets a new task
		/// placed by computeParentIDAndOrdinal, or has its existing task moved when parent or
		/// ordinal differ. Afterwards every task whose DesktopID is not an in-scope topic is
		/// removed, all in one transaction.
		/// </summary>
		private bool updateIGTasks()
		{
            Logger.EnteringMethod();

			mWorkspace.Project.OpenTransaction("updateIGTasks");

			string parentID;
			int ordinal;

			SymeRix.Task tdTask;
			foreach(Mm.Topic mmTopic in m_mmTopics)
			{
                mActivityReporter.Message = "    " + mmTopic.Title.Text;

				tdTask = null;
				if(mmTopic.Guid == mActiveDocument.CentralTopic.Guid)
				{
					tdTask = mWorkspace.Project.TaskRoot;
				}
				else
				{
					tdTask = mWorkspace.Project.FindTaskByDesktopID(mmTopic.Guid);
					
					parentID = mWorkspace.Project.TaskRoot.ID;
					ordinal = -1;				
					if (tdTask == null)
					{
						this.computeParentIDAndOrdinal(mmTopic, ref parentID, ref ordinal);
						tdTask = ProjectController.AddTask(mWorkspace.Project, parentID, ordinal);
					}
					else
					{
						this.computeParentIDAndOrdinal(mmTopic, tdTask, ref parentID, ref ordinal);
						if (tdTask.ParentID != parentID || tdTask.Ordinal != ordinal)
						{
							ProjectController.ChangeParentAndOrdinal(mWorkspace.Project, tdTask, parentID, ordinal);
						}
					}
				}

				this.MMTopicToTDTask(mmTopic, tdTask);

				// When the map's modification time is valid and the task has none, or the map's is
				// newer, the task is stamped with the map's time.
				if (tdTask.DesktopModifiedOn != null)
				{
					if (tdTask.DesktopModifiedOn.IsValid == true)
					{
						if (tdTask.ModifiedOn == null || tdTask.ModifiedOn.IsValid == false)
						{
							tdTask.TimeStamp(tdTask.DesktopModifiedOn);
						}
						else 
						{
							if (tdTask.DesktopModifiedOn > tdTask.ModifiedOn)
							{
								tdTask.TimeStamp(tdTask.DesktopModifiedOn);
							}
						}
					}
				}
				else
				{
					Logger.Log("tdTask.DesktopModifiedOn == null");
				}
			}

			// Removals are collected first, so the task collection is not changed while it is
			// enumerated.
			System.Collections.Generic.List<SymeRix.Task> tasksToRemove = new System.Collections.Generic.List<SymeRix.Task>();
            foreach (SymeRix.Task theTask in mWorkspace.Project.Tasks)
            {
                if (theTask.HasDesktopID == true)
                {
                    if (m_mmTopicsInScope.ContainsKey(theTask.DesktopID) == false)
                    {
                        mActivityReporter.Message = "        " + theTask.DisplayName + " removed";
                        tasksToRemove.Add(theTask);
                    }
                }
            }

            foreach (SymeRix.Task theTask in tasksToRemove)
            {
                ProjectController.Remove(mWorkspace.Project, theTask.ID);
            }

            mWorkspace.Project.CommitTransaction();
			
			return Logger.ExitingMethod(true);
		}

		// cannot create dependencies in mindmanager
		private bool updateIGDependencies()
		{
            // Always succeeds without changing anything, keeping its place in the update sequence.
            Logger.EnteringMethod();
			return Logger.ExitingMethod(true);
		}

		/// <summary>
		/// Adds an assignment for each resource named on an in-scope topic whose task lacks one. It
		/// then removes assignments that carry a DesktopID but whose resource the topic no longer
		/// names. New assignments use level of effort 1, the resource's hourly rate, and the task's
		/// duration as work.
		/// </summary>
		private bool updateIGAssignments()
		{
            Logger.EnteringMethod();
			
			mWorkspace.Project.OpenTransaction("updateIGAssignments");

			SymeRix.Task igTask;
			
			string[] resources;
			SymeRix.Resource igResource;
			string desktopID;
			SymeRix.Link igAssignment;
			foreach(Mm.Topic mmTopic in m_mmTopics)
			{
				if (mmTopic.Task != null)
				{
					igTask = mWorkspace.Project.FindTaskByDesktopID(mmTopic.Guid);
				
					if (igTask != null)
					{
						resources = pvtGetResourceList(mmTopic.Task.Resources);
						foreach (string resource in resources)
						{
							igResource = mWorkspace.Project.FindResourceByDisplayName(resource);
							if (igResource != null)
							{
								// The assignment key is the resource ID followed directly by the
								// task ID; for IDs a and b it is ab.
								desktopID = igResource.ID + igTask.ID;
								igAssignment = mWorkspace.Project.FindLinkByDesktopID(desktopID);
								if (igAssignment == null)
								{
									mActivityReporter.Message = "    Adding " + ((SymeRix.Task)igTask).DisplayName + " <-- " + ((SymeRix.Resource)igResource).DisplayName;
									double levelOfEffort = 1;
									igAssignment = ProjectController.AssignResource(mWorkspace.Project, igTask.ID, igResource.ID, igResource.HourlyRate, levelOfEffort);
									igAssignment.DesktopID = desktopID;
									igAssignment.Work = igTask.Duration;
								}
							}
						}
					}
				}
			}


			System.Collections.Generic.List<SymeRix.Link> assignmentsToRemove = new System.Collections.Generic.List<SymeRix.Link>();

			foreach (SymeRix.Task owner in mWorkspace.Project.Tasks)
			{
				if (owner.HasDesktopID == true)
				{
					if (m_mmTopicsInScope.ContainsKey(owner.DesktopID) == true)
					{
						Mm.Topic mmTask = (Mm.Topic)m_mmTopicsInScope[owner.DesktopID];
						
						if (mmTask != null)
						{
							if (mmTask.Task != null)
							{
								foreach(SymeRix.Link ta in owner.Assignments)
								{
									// Only assignments with a DesktopID are checked, so ones made
									// inside the project without one are kept.
									if (ta.HasDesktopID == true)
									{
										// look in the MM file to see if it has it as well...
										bool found = false;

										resources = pvtGetResourceList(mmTask.Task.Resources);
										foreach (string resource in resources)
										{
											// Resource names are compared exactly as split from
											// the map text.
											if (ta.SourceDisplayName == resource)
											{
												found = true;
											}
										}
										
										if (found == false)
										{
											assignmentsToRemove.Add(ta);
										}
									}
								}
							}
						}
					}
				}
			}

			// Removed after the scan, once no collection is being enumerated.
			foreach (SymeRix.Link ta in assignmentsToRemove)
			{
				mActivityReporter.Message = "    Removing Assignment: " + ((SymeRix.Link)ta).SinkDisplayName + " <-- " + ((SymeRix.Link)ta).SourceDisplayName;
				ProjectController.Remove(mWorkspace.Project, ta.ID);
			}
		

			mWorkspace.Project.CommitTransaction();
			return Logger.ExitingMethod(true);
		}

		#endregion

	}
}

using System;
using System.Windows.Forms;
using System.Collections;
using System.Runtime.InteropServices;
using MelmeVex;
using GaldaBex;
using CymeRo;
using MeldaNo;
using IxlaRen;

namespace SymeRix
{
	#region ProjectItem class

	/// <summary>
	/// Root of all project classes managed by the BELROLIO project, except XML.
	/// This class manages access to the Delphi class TDProjectItem.
	/// </summary>
	public partial class ProjectItem : IDisposable, IBase
	{
		#region Public Fields

		/// <summary>
		/// The name of the DisplayName column.
		/// </summary>
		public static string 	s_DisplayName = "DisplayName";

		/// <summary>
		/// The name of the Description column.
		/// </summary>
		public static string 	s_Description = "Notes";

		#endregion Public Fields

		#region Protected Fields

		/// <summary>
		/// <c>true</c> to manage the raw pointer passed into the constructor.
		/// <c>false</c> to allow another object to manage the raw pointer.
		/// </summary>
		protected bool 			m_iManage 	= false;

		/// <summary>
		/// Raw pointer to the Delphi ProjectItem.
		/// </summary>
		unsafe protected tdiproject.Base*		m_pBase 	= null;

		#endregion

		#region Public Properties

		/// <summary>
		/// Item-id (or simply id) property.
		/// The globally unique identifier for this item.
		/// This property is marshalled to the Delphi object property <b>ID</b>.
		/// </summary>
		virtual unsafe public string 	ID
		{
			// Each read calls into the native item and copies its text into a new managed string,
			// so the result does not follow later native changes.
			get { return new string(Module1.asw(Module1.abi(m_pBase))); }
			set {}
		}

		/// <summary>
		/// Indicate whether the current object has server-id, or not.
		/// A server-id resides on the server permanently once this item is uploaded,
		/// and identifies this item on the server.
		/// </summary>
		virtual unsafe public bool 		HasServerID
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return Module1.aby(m_pBase); }
		}

		/// <summary>
		/// ServerID property.
		/// Server-id is a unique id for this item on the server.
		/// This property is marshalled to the Delphi object property <b>ServerId</b>.
		/// </summary>
		virtual unsafe public string	ServerID
		{
			get { return new string(Module1.asw(Module1.aca(m_pBase))); }
			set { Module1.tdiproject_Base_SetServerID(m_pBase, value); }
		}

		/// <summary>
		/// ServerURL property.
		/// This value is a string that contains the URL (http path)
		/// to this item on the selected Project-Management Server.
		/// This property is marshalled to the Delphi object property <b>ServerURL</b>.
		/// </summary>
		virtual unsafe public string ServerURL
		{
			get { return new string(Module1.asw(Module1.acc(m_pBase))); }
			set { Module1.tdiproject_Base_SetServerURL(m_pBase, value); }
		}

		/// <summary>
		/// Indicate whether the current object has a desktop-id, or not.
		/// </summary>
		virtual unsafe public bool 		HasDesktopID
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return Module1.abt(m_pBase); }
		}

		/// <summary>
		/// DesktopID property.
		/// This property is marshalled to the Delphi object property <b>DesktopId</b>.
		/// </summary>
		virtual unsafe public string	DesktopID
		{
			get { return new string(Module1.asw(Module1.abv(m_pBase))); }
			set { Module1.tdiproject_Base_SetDesktopID(m_pBase, value); }
		}

		/// <summary>
		/// DesktopURL property.
		/// This value is a string that contains the URL (http path)
		/// to this item on the Desktop Knowledge-Management Server.
		/// This property is marshalled to the Delphi object property <b>WebDesktopURL</b>.
		/// </summary>
		virtual unsafe public string DesktopURL
		{
			get { return new string(Module1.asw(Module1.abx(m_pBase))); }
			set { Module1.tdiproject_Base_SetDesktopURL(m_pBase, value); }
		}

		/// <summary>
		/// CreatedBy property.
		/// The name of the person who created this item.
		/// This property is marshalled to the Delphi object property <b>CreatedBy</b>.
		/// </summary>
		virtual unsafe public string	CreatedBy
		{
			get { return new string(Module1.asw(Module1.abj(m_pBase)));  }
			set {}
		}

		/// <summary>
		/// LastModifiedBy property.
		/// The name of the person who last directly modified this item.
		/// This property is marshalled to the Delphi object property <b>LastModifiedBy</b>.
		/// </summary>
		virtual unsafe public string	ModifiedBy
		{
			get { return new string(Module1.asw(Module1.abm(m_pBase))); }
			set {}
		}

		/// <summary>
		/// LastRemovedBy property.
		/// The name of the person who removed this item.
		/// This property is marshalled to the Delphi object property <b>LastRemovedBy</b>.
		/// </summary>
		virtual unsafe public string 	RemovedBy
		{
			get { return new string(Module1.asw(Module1.abp(m_pBase))); }
			set {}
		}

		/// <summary>
		/// RemovedOn
		/// </summary>
		virtual unsafe public ISODateTime 	RemovedOn
		{
			// Write-only. The value must not be null, because its raw pointer is passed straight
			// to the native item.
			set { Module1.abq(m_pBase, (tdicore.ISODateTime*)value.GetRawPointer()); }
		}

		/// <summary>
		/// URI property (not used yet).
		/// Retrieve the HTTP URI for this object.
		/// </summary>
		virtual public Uri URI
		{
			// Always null in this class.
			get { return null; }
			set {}
		}

		/// <summary>
		/// Indicate whether this object is dirty.
		/// Always <b>false</b> for this class.
		/// </summary>
		virtual public bool  IsDirty
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return false; }
		}

		/// <summary>
		/// Indicate whether there are any associations with the current item.
		/// </summary>
		unsafe public bool 	HasAssociations
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return Module1.acj(m_pBase); }
		}

		/// <summary>
		/// Returns true if there are link associations
		/// for this item, otherwise false.
		/// </summary>
		unsafe public bool  HasLinkAssociations
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return Module1.acj(m_pBase); }
		}

		/// <summary>
		/// Get the discussion association ids.
		/// </summary>
		/// <returns>An empty list.</returns>
		public ArrayList DiscussionAssociationIDs
		{
			get
			{
				// A new empty list is built on every read, so changes a caller makes to it never
				// reach the item.
				ArrayList			list 		= null;
				list = new ArrayList();
				return list;
			}
		}

		/// <summary>
		/// Get the content association ids.
		/// </summary>
		/// <returns>An empty list.</returns>
		public ArrayList ContentAssociationIDs
		{
			get
			{
				// A new empty list is built on every read, so changes a caller makes to it never
				// reach the item.
				ArrayList			list 		= null;
				list = new ArrayList();
				return list;
			}
		}

		/// <summary>
		/// The primary name of the item to be displayed to the end-user.
		/// </summary>
		virtual unsafe public string DisplayName
		{
			get { return new string(Module1.asw(Module1.acd(m_pBase))); }
			set { Module1.tdiproject_Base_SetDisplayName(m_pBase, value); }
		}

		/// <summary>
		/// Various notes related to this item, including description,
		/// purpose, and other.
		/// </summary>
		virtual unsafe public string Notes
		{
			get { return new string(Module1.asw(Module1.acf(m_pBase))); }
			set { Module1.tdiproject_Base_SetNotes(m_pBase, value); }
		}

		#endregion Public Properties

		#region Public Constructors

		/// <summary>
		/// Wrap the given raw pointer without managing it.
		/// </summary>
		unsafe public ProjectItem(tdiproject.Base* pBase)
		{
			// The wrapper does not own the native item (m_iManage is false). The pointer is not
			// checked for null, and every property reads through it, so it must stay valid for as
			// long as this wrapper is used.
			m_pBase = pBase;
			m_iManage = false;
		}

		#endregion Public Constructors

		#region Private Methods

		private void ReleaseObject()
		{
			MyDispose(false);
		}

		#endregion Private Methods
		#region Protected Methods

		/// <summary>
		/// Release the object when <b>disposing</b> is <b>true</b>.
		/// </summary>
		/// <param name="disposing"><b>true</b> when called from the Dispose method.</param>
		/// <see cref="Dispose"/>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Nothing is released when disposing is false. Overrides should call this base method
			// so the release step still runs on Dispose().
			if (disposing) 	ReleaseObject();		// release object
		}

		#endregion Protected Methods

		#region Public Methods

		/// <summary>
		/// Set the modified-on time of this item when the given time is valid.
		/// </summary>
		virtual unsafe public void TimeStamp(ISODateTime pModifiedOn)
		{	Logger.EnteringMethod();
            // An invalid time leaves the native modified-on stamp unchanged and raises no error,
            // so callers cannot tell from this call whether a stamp was applied.
            if (pModifiedOn.IsValid) {
                Module1.aze(m_pBase, (tdicore.ISODateTime*)pModifiedOn.GetRawPointer());
            }
			Logger.ExitingMethod();
		}

		/// <summary>
		/// Merge the given object with this object.
		/// </summary>
		/// <param name="pIBase">Component to merge with this object</param>
		/// <returns>Always <b>false</b> for this class.</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		virtual public bool Merge(IBase pIBase)
		{	Logger.EnteringMethod();
			// The base class merges nothing and always reports false.
			bool bResult = false;
			return bResult;
		}

		/// <summary>
		/// Change the current itemid to the given parm.
		/// </summary>
		/// <param name="pFromID">The old item-id to change.</param>
		/// <param name="pToID">The new item-id to use.</param>
		virtual public void ChangeID(string pFromID, string pToID)
		{
			Logger.EnteringMethod();
			Logger.ExitingMethod();
		}

		/// <summary>
		/// Check this object and any child object to determine
		/// whether this object is dirty.
		/// </summary>
		virtual public void ComputeIsDirty()
		{
			Logger.EnteringMethod();
			Logger.ExitingMethod();
		}

		/// <summary>
		/// Called when the user double-clicks the label in the project-explorer.
		/// </summary>
		virtual public void Open()
		{
			Logger.EnteringMethod();
			Logger.ExitingMethod();
		}

		/// <summary>
		/// Abort the current operation on this item.
		/// </summary>
		virtual public void Abort()
		{
			Logger.EnteringMethod();
			Logger.ExitingMethod();
		}

		/// <summary>
		/// Returns DisplayName property or if the DisplayName property is null or empty
		/// then return the item id of this object.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			string	sResult		= null;
			sResult = DisplayName;
			// An empty DisplayName counts as missing, so an item with DisplayName "" and ID "X1"
			// prints as "X1". The ID is read only when it is needed.
			if (sResult == null || sResult.Length == 0) {
				sResult = ID;
			}
			return sResult;
		}

		/// <summary>
		/// This method gets the raw pointer to the unmanaged code instance of this class.
		/// </summary>
		/// <returns>Returns the raw pointer to the unmanaged code class instance.</returns>
		unsafe public tdiproject.Base* GetRawPointer()
		{
			// This is the same pointer the wrapper reads through. Handing it out does not pass
			// ownership.
			tdiproject.Base* 		pResult 	= m_pBase;
			return pResult;
		}

		/// <summary>
		/// Override this method to return a derived object as a record if needed.
		/// </summary>
		/// <returns>A derived Record</returns>
		virtual public Record ToRecord()
		{
			// The base class always returns null, so callers must handle a missing record.
			Record rec = null;
			return rec;
		}

		/// <summary>
		/// Dispose a derived class's objects.
		/// </summary>
		public void Dispose()
		{
			// Run the release first, then tell the GC not to finalize this instance, since cleanup
			// has already been requested.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion
	}

	#endregion ProjectItem class
}

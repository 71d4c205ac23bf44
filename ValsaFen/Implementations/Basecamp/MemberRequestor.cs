/*
 * Basecamp member requestor that reads a project's people through a BasecampManager into a sorted
 * table of PartialMemberData keyed by member ID. Get is the only call that reaches the server;
 * Post and Synchronize succeed without doing anything, while the add, remove and lookup methods
 * fail. The role methods translate between Member.ROLES and the first three entries of
 * Member.RoleNames; one constructor builds its own manager for a URI, the other shares an existing
 * manager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using ValsaFen.Common;
using ValsaFen.Interfaces;

using IxlaRen;
using DorveNex;
using TDINETMemberModel;
using ValtaTix;

using ValsaFen.Implementations.Common;


namespace ValsaFen.Implementations.Basecamp
{
    public class MemberRequestor : Requestor, IMemberRequestor
	{
		#region Private Data elements
		private bool m_resolveRolesOnGet = false;
        /// <summary>
        /// The constructor taking a BasecampManager shares it; the (ServerID, uri) constructor
        /// makes one for uri, with no login set.
        /// </summary>
        private BasecampAPI.BasecampManager mBasecampManager;

		#endregion

		#region Public Properties

        public BasecampAPI.BasecampManager BasecampManager
		{
			get { return mBasecampManager; }
		}

        /// <summary>
        /// Builds a fresh ArrayList copy of Member.RoleNames on every read, so callers can change
        /// it without touching the shared names.
        /// </summary>
        public ArrayList NativeRoleNames
        {
            get
            {
                ArrayList roleNames = new ArrayList();
                foreach (string roleName in TDINETMemberModel.Member.RoleNames)
                {
                    roleNames.Add(roleName);
                }
                return roleNames;
            }
        }

        public string CurrentUserServerID
        {
            get
            {
                return "";
            }
        }

		public bool ResolveRolesOnGet
		{
			get { return m_resolveRolesOnGet; }
			set { m_resolveRolesOnGet = value; }
		}

        private SortedList<string, PartialMemberData> mNativeMembers = new SortedList<string, PartialMemberData>();
        public SortedList<string, PartialMemberData> NativeMembers
        {
            get { return mNativeMembers; }
        }
		#endregion

		/// <summary>
		/// Points the new manager at the same address as the requestor by copying uri.ToString()
		/// into its Url.
		/// </summary>
		public MemberRequestor( string ServerID, Uri uri) : base(ServerID, uri)
		{
            mBasecampManager = new BasecampAPI.BasecampManager();
            mBasecampManager.Url = uri.ToString();
        }

        #region Constructor
        /// <summary>
        /// The base URI comes from the shared manager's URI, so requestor and manager aim at the
        /// same server; a null manager throws before the body runs.
        /// </summary>
        public MemberRequestor(BasecampAPI.BasecampManager basecampManager, string serverID)
            : base(serverID, basecampManager.URI)
        {
            mBasecampManager = basecampManager;
        }
		#endregion

        public bool AddMember(IWorkspace iw, Member member)
        {
            return false;
        }

        public bool RemoveMember(IWorkspace iw, Member member)
        {
            return false;
        }

        public override bool Get()
        {            
            // Clearing first means a failed fetch leaves the table empty rather than holding the
            // previous project's members.
            mNativeMembers.Clear();

            // This requestor's ServerID is passed as the project whose people are fetched.
            List<BasecampAPI.Person> people = mBasecampManager.GetPeopleInProject(this.ServerID);
            if (people == null)
            {
                return false;
            }
            foreach (BasecampAPI.Person person in people)
            {
                PartialMemberData d = new PartialMemberData(person.ID);
                d.ServerID = person.ID;
                d.DisplayName = person.DisplayName;
                // Initials are derived from the display name just set, so that assignment must
                // come first.
                d.DisplayInitials = IxlaRen.Utilities.ComputeDisplayInitials(d.DisplayName);
                d.Email = person.Email;
                d.Login = person.UserName;
                // SortedList.Add throws ArgumentException on a duplicate key, ending the loop with
                // the earlier people already in the table.
                mNativeMembers.Add(d.ID, d);
            }

            return true;
        }


        public override bool Post(IWorkspace iw)
        {
            return true;
        }

        public override bool Synchronize( IWorkspace iw )
        {
            return true;
        }
        #region Member operations
        public Member GetUserByEmail(string email)
		{
            mActivityReporter.ReportError(ErrorCodes.NotImplemented, null);
            return null;
		}

        public Channel GetAllUsers()
		{

            mActivityReporter.ReportError(ErrorCodes.NotImplemented, null);
            return null;
		}
        #endregion

        #region Member Role Translation
        /// <summary>
        /// Administrator, Member and Manager map to RoleNames indexes 0, 1 and 2; any other role,
        /// such as Unknown, gives the empty string.
        /// </summary>
        public string GetNativeRoleForMemberRole(Member.ROLES role)
        {
            if (role == Member.ROLES.Administrator)
            {
                return Member.RoleNames[0];
            }
            else if (role == Member.ROLES.Member)
            {
                return Member.RoleNames[1];
            }
            else if (role == Member.ROLES.Manager)
            {
                return Member.RoleNames[2];
            }
            return "";
        }

        /// <summary>
        /// Inverse of GetNativeRoleForMemberRole using case-sensitive string equality: RoleNames[1]
        /// gives Member, while an unmatched or differently cased name gives Unknown.
        /// </summary>
        public Member.ROLES GetMemberRoleForNativeRole(string roleName)
        {
            if (roleName == Member.RoleNames[0])
            {
                return Member.ROLES.Administrator;
            }
            else if (roleName == Member.RoleNames[1])
            {
                return Member.ROLES.Member;
            }
            else if (roleName == Member.RoleNames[2])
            {
                return Member.ROLES.Manager;
            }
            return Member.ROLES.Unknown;
        }
        #endregion

        /// <summary>
        /// Unlike the overloads taking a workspace, which just return false, this and RemoveMember
        /// also report NotImplemented.
        /// </summary>
        public bool AddMember(Member member)
        {
            mActivityReporter.ReportError(ErrorCodes.NotImplemented, null);
            return false;
        }

        public bool RemoveMember(Member member)
        {
            mActivityReporter.ReportError(ErrorCodes.NotImplemented, null);
            return false;
        }
    }
}

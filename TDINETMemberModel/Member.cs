/*
 * Member holds one participant's profile: names, email, group list, role, permission flags, effort
 * and rate figures, three timestamps and a presence status. FromRecord first lets the base class
 * load the record, then takes each known key out of mAttributes and turns it into a typed field,
 * removing it so that only unclaimed keys are left. Commit writes those fields back through
 * mRecord and then calls base.Commit. Merge copies the incoming status when the incoming item is
 * as new or newer, then defers to the base merge. Group membership is kept as one string of
 * ";"-terminated IDs that AddGroupID and InGroup search.
 */
using System;
using System.Collections.Generic;
using IxlaRen;
using CymeRo;
using MeldaNo;
using MelmeVex;
using GaldaBex;
using ValtaTix;

namespace TDINETMemberModel
{
    //--------------------------------------------------------------------------------------
    public class Member : ItemBase
    {
    #region SchemaAttributes

        private const int maxRoles = 32;
        
        /// <summary>
        /// Attribute keys shared by FromRecord and Commit; changing one changes which record entry
        /// is both read and written. s_memberElement doubles as a role name in RoleNames and as the
        /// ID suffix that IsIDAnEmail rejects.
        /// </summary>
        private const string s_memberElement = "Member";
        private const string s_group = "Group";
        private const string s_displayInitials = "DisplayInitials";
        private const string s_loginName = "LoginName";
        private const string cEmail = "Email";
        private const string cAutoNotify = "AutoNotify";
        private const string cLevelOfEffort = "LevelOfEffort";
        private const string cHourlyRate = "HourlyRate";
        private const string s_role = "Role";
        
        private const string s_isCurrentUser = "CurrentUser";
        private const string s_canCreateWorkspace = "CanCreateWorkspace";
        private const string s_canCreateChannel = "CanCreateChannel";
        private const string s_canCreateProject = "CanCreateProject";
        private const string s_canCreateLibrary = "CanCreateLibrary";
        private const string s_canCreateForum = "CanCreateForum";
        private const string s_canCreateLinks = "CanCreateLinks";
        private const string s_canManageUsers = "CanManageUsers";
                
        private const string s_publishedOn = "PublishedOn";
        private const string s_subscribedOn = "SubscribedOn";
        private const string s_synchronizedOn = "SynchronizedOn";
        
        private const string s_status = "Status";
        /// <summary>
        /// Filled in by the RoleNames getter on its first read; until then it is null.
        /// </summary>
        public static string[] sRoleNames;

    #endregion SchemaAttributes       

    #region MembersConstructors

        static Member()
        {
        }

        public Member(string id)
            : base(id)
        {
        }

        public Member(Record record)
            : base(record)
        {
        }

        /// <summary>
        /// Disposes each timestamp that is set and nulls the field, so InvitationStatus reports
        /// NoResponseToInvitation afterwards; base.MyDispose runs last.
        /// </summary>
        protected override void MyDispose()
        {
            if (m_publishedOn != null)
            {
                m_publishedOn.Dispose();
                m_publishedOn = null;
            }
            
            if (m_subscribedOn != null)
            {
                m_subscribedOn.Dispose();
                m_subscribedOn = null;
            }
            
            if (m_synchronizedOn != null)
            {
                m_synchronizedOn.Dispose();
                m_synchronizedOn = null;
            }

            base.MyDispose();
        }

    #endregion MembersConstructors

    #region Properties
        /// <summary>
        /// Builds the array once and then returns that same array on later reads. Its order matches
        /// ROLES, so a role's integer value indexes its name, for example (int)ROLES.Member is 6
        /// and RoleNames[6] is "Member".
        /// </summary>
        public static string[] RoleNames
        {
            get
            {
                if (sRoleNames == null)
                {
                    String[] names = { "Unknown",
                                 "Manager",
                                 "Administrator",
                                 "Executive",
                                 "Accountant",
                                 "Lead",
                                 s_memberElement,
                                 "Customer",
                                 "Guest" };
                    sRoleNames = names;
                }
                return sRoleNames;
            }
        }

        /// <summary>
        /// True when the ID itself passes IsIDAnEmail, or when Email holds at least one character.
        /// </summary>
        public bool HasEmail
        {
            get
            {
                if (IsIDAnEmail) return true;
                if (mEmail != null && mEmail.Length > 0) return true;
                return false;
            }
        }

        public bool IsIDAnEmail
        {
            get
            {
                if (ID.StartsWith("grooveIdentity")) return false;
                if (ID.IndexOf("@") == -1) return false;
                if (ID.EndsWith(s_memberElement)) return false;
                return true;
            }
        }

        public string LoginName
        {
            get { return m_loginName; }
            set { m_loginName = value; }
        }

        /// <summary>
        /// The group list must stay empty or end in ";" for AddGroupID and InGroup to match
        /// correctly; this setter stores any value as given.
        /// </summary>
        public string Group
        {
            get { return m_group; }
            set { m_group = value; }
        }

        public string DisplayInitials
        {
            get { return m_displayInitials; }
            set { m_displayInitials = value; }
        }
        
        public string Email
        {
            get { return mEmail;}
            set {mEmail = value;}
        }
        
        public bool AutoNotify
        {
            get { return mAutoNotify; }
            set { mAutoNotify = value; }
        }
    #region CanPermissions
        
        public bool CanCreateWorkspace
        {
            get { return m_canCreateWorkspace; }
            set { m_canCreateWorkspace = value;}
        }
        
        public bool CanCreateChannel
        {
            get { return m_canCreateChannel; }
            set { m_canCreateChannel = value; }
        }
        
        public bool CanCreateProject
        {
            get { return m_canCreateProject; }
            set { m_canCreateProject = value; }
        }
        
        public bool CanCreateLibrary
        {
            get { return m_canCreateLibrary;}
            set { m_canCreateLibrary = value;}
        }
        
        public bool CanCreateForum
        {
            get { return m_canCreateForum; }
            set { m_canCreateForum = value; }
        }
        
        public bool CanCreateLinks
        {
            get { return m_canCreateLinks;   }
            set { m_canCreateLinks = value;  }
        }
        
        public bool CanManageUsers
        {
            get { return m_canManageUsers; }
            set { m_canManageUsers = value; }
        }

        /// <summary>
        /// CanAddMember, CanEditMembers and CanRemoveMember all return the CanManageUsers flag and
        /// have no setter of their own.
        /// </summary>
        public bool CanAddMember
        {
            get { return m_canManageUsers; }
        }

        /// <summary>
        /// Depends only on the role: true for Manager or Member, false for every other role,
        /// including Unknown.
        /// </summary>
        public bool CanEdit
        {
            get
            {
                return (this.mRole == ROLES.Manager || this.mRole == ROLES.Member);
            }
        }

        public bool CanEditMembers
        {
            get { return m_canManageUsers; }
        }

        public bool CanRemoveMember
        {
            get { return m_canManageUsers; }
        }

        public bool CanSynchronize
        {
            get
            {
                return (this.mRole == ROLES.Manager || this.mRole == ROLES.Member);
            }
        }

    #endregion CanPermissions
        public ROLES Role
        {
            get { return mRole; }
            set { mRole = value; }
        }

        //--------------------------------------------------------------------------------------
        public InvitationStatus InvitationStatus
        {
            get
            {
                if (m_publishedOn != null || m_subscribedOn != null)
                {
                    return InvitationStatus.InProject;
                }
                return InvitationStatus.NoResponseToInvitation;
            }
        }

        public double LevelOfEffort
        {
            get { return mLevelOfEffort; }
            set { mLevelOfEffort = value; }
        }

        public double HourlyRate
        {
            get { return mHourlyRate; }
            set { mHourlyRate = value; }
        }

        public ISODateTime PublishedOn
        {
            get { return m_publishedOn; }
            set { m_publishedOn = value; }
        }

        public ISODateTime SubscribedOn
        {
            get { return m_subscribedOn; }
            set { m_subscribedOn = value; }
        }

        public ISODateTime SynchronizedOn
        {
            get { return m_synchronizedOn; }
            set { m_synchronizedOn = value; }
        }

        /// <summary>
        /// Reads and writes the same field as SynchronizedOn, so setting either one changes both.
        /// </summary>
        public ISODateTime LastUpdateOn
        {
            get { return m_synchronizedOn; }
            set { m_synchronizedOn = value; }
        }

        public Presence Status
        {
            get { return mStatus; }
            set { mStatus = value; }
        }
    #endregion Properties

    #region Methods

        //--------------------------------------------------------------------------------------
        public void SetStatus(Presence statusValue)
        {
            mStatus = statusValue;
        }

        //--------------------------------------------------------------------------------------
        public override void FromRecord(Record record)
        {
            Logger.EnteringMethod();
            base.FromRecord(record);

            if (mAttributes.ContainsKey(s_displayInitials))
            {
                m_displayInitials = (string)mAttributes[s_displayInitials];
                mAttributes.Remove(s_displayInitials);
            }
            if (mAttributes.ContainsKey(s_group))
            {
                m_group = (string)mAttributes[s_group];
                mAttributes.Remove(s_group);
            }
            if (mAttributes.ContainsKey(s_loginName))
            {
                m_loginName = (string)mAttributes[s_loginName];
                mAttributes.Remove(s_loginName);
            }
            if (mAttributes.ContainsKey(cEmail))
            {
                mEmail = (string)mAttributes[cEmail];
                mAttributes.Remove(cEmail);
            }
            if (mAttributes.ContainsKey(cLevelOfEffort))
            {
                // A value that Double.Parse rejects is logged and then skipped, so LevelOfEffort
                // keeps its previous value, which starts at 1.0. The key is removed either way.
                // Parsing follows the current culture's number format.
                try
                {
                    string s = (string)mAttributes[cLevelOfEffort];
                    if (s.Length > 0)
                    {
                        mLevelOfEffort = Double.Parse(s);
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
                mAttributes.Remove(cLevelOfEffort);
            }
            if (mAttributes.ContainsKey(cHourlyRate))
            {
                try
                {
                    string s = (string)mAttributes[cHourlyRate];
                    if (s.Length > 0)
                    {
                        mHourlyRate = Double.Parse(s);
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
                mAttributes.Remove(cHourlyRate);
            }
            // Only the exact text "1" gives true; "true", "0" or any other text gives false.
            if (mAttributes.ContainsKey(cAutoNotify))
            {
                mAutoNotify = "1" == (string)mAttributes[cAutoNotify];
                mAttributes.Remove(cAutoNotify);
            }
            
            // physical
            m_publishedOn = null;
            if (mAttributes.ContainsKey(s_publishedOn))
            {
                string stringValue = (string)mAttributes[s_publishedOn];
                if (stringValue != null && stringValue.Length > 0)
                {
                    m_publishedOn = new ISODateTime(stringValue);
                }
                mAttributes.Remove(s_publishedOn);
            }
            
            m_subscribedOn = null;
            if (mAttributes.ContainsKey(s_subscribedOn))
            {
                string stringValue = (string)mAttributes[s_subscribedOn];
                if (stringValue != null && stringValue.Length > 0)
                {
                    m_subscribedOn = new ISODateTime(stringValue);
                }
                mAttributes.Remove(s_subscribedOn);
            }
            
            m_synchronizedOn = null;
            if (mAttributes.ContainsKey(s_synchronizedOn))
            {
                string stringValue = (string)mAttributes[s_synchronizedOn];
                if (stringValue != null && stringValue.Length > 0)
                {
                    m_synchronizedOn = new ISODateTime(stringValue);
                }
                mAttributes.Remove(s_synchronizedOn);
            }

            // Enum.Parse takes either a name or a numeric string, so "Lead" and "5" both give
            // ROLES.Lead. Commit writes the role as an integer, which this parse reads back. Text
            // that matches neither is not caught here and propagates out of FromRecord.
            mRole = ROLES.Unknown;
            if (mAttributes.ContainsKey(s_role))
            {
                string s = (string)mAttributes[s_role];
                if (s.Length > 0)
                {
                    mRole = (ROLES)Enum.Parse(typeof(ROLES), s);
                }
                mAttributes.Remove(s_role);
            }

            Logger.ExitingMethod();
        }

        //--------------------------------------------------------------------------------------
        // Makes every member regarded as dirty
        public override void ComputeIsDirty()
        {
            Logger.EnteringMethod();
            this.mIsDirty = true;
            Logger.ExitingMethod();
        }
        
        //--------------------------------------------------------------------------------------
        public override void Commit(string modifiedBy, ISODateTime modifiedOn)
        {
            // The typed fields are written before base.Commit runs. The permission flags and
            // Status are not written.
            Logger.EnteringMethod();

            mRecord.ModifyData(modifiedBy, modifiedOn, s_displayInitials, m_displayInitials, true);
            mRecord.ModifyData(modifiedBy, modifiedOn, s_group, m_group, true);
            mRecord.ModifyData(modifiedBy, modifiedOn, s_loginName, m_loginName, true);
            mRecord.ModifyData(modifiedBy, modifiedOn, cEmail, mEmail, true);
            mRecord.ModifyData(modifiedBy, modifiedOn, cLevelOfEffort, mLevelOfEffort);
            mRecord.ModifyData(modifiedBy, modifiedOn, cHourlyRate, mHourlyRate);
            mRecord.ModifyData(modifiedBy, modifiedOn, cAutoNotify, mAutoNotify);

            // Null timestamps are skipped, so nothing is written for those keys in this commit.
            if (m_publishedOn != null)
            {
                mRecord.ModifyData(modifiedBy, modifiedOn, s_publishedOn, m_publishedOn);
            }

            if (m_subscribedOn != null)
            {
                mRecord.ModifyData(modifiedBy, modifiedOn, s_subscribedOn, m_subscribedOn);
            }

            if (m_synchronizedOn != null)
            {
                mRecord.ModifyData(modifiedBy, modifiedOn, s_synchronizedOn, m_synchronizedOn);
            }

            // Stored as the integer value of the role, for example ROLES.Customer is written as 7.
            mRecord.ModifyData(modifiedBy, modifiedOn, s_role, (int)mRole);

            base.Commit(modifiedBy, modifiedOn);

            Logger.ExitingMethod();
        }

        //--------------------------------------------------------------------------------------
        override public bool Merge(IBase ib)
        {
            // Incoming model is always a MemberModel, based on the context where this method is called
            if (this.ModifiedOn <= ib.ModifiedOn)
            {
                // The cast throws if ib is not a Member. Timestamps that are equal favour the
                // incoming status, and base.Merge runs whether or not the status was copied.
                Member memberModel = (Member)ib;
                mStatus = memberModel.Status;
            }
            
            return base.Merge(ib);
        }

        //--------------------------------------------------------------------------------------
        public void AddGroupID(string groupID)
        {
            Logger.EnteringMethod();
            if (groupID != null && groupID.Length > 0)
            {
                // Groups are stored as "id;" entries; searching for ";id;" in the list led by ";" avoids
                // a substring hit such as "g1;" inside "xg1;". An empty or null ID is ignored.
                if ((";" + m_group).IndexOf(";" + groupID + ";") == -1)
                {
                    // Appends "id;". Starting from "", adding "g1" and then "g2" gives "g1;g2;".
                    // Adding "g1" again is a no-op, because ";g1;g2;" already contains ";g1;".
                    m_group = m_group + groupID + ";";
                }
            }

            Logger.ExitingMethod();
        }

        //--------------------------------------------------------------------------------------
        public bool InGroup(string groupID)
        {
            // Uses the same ";id;" search as AddGroupID; a null id searches for ";;" alone.
            if ((";" + m_group).IndexOf(";" + groupID + ";") == -1)
            {
                return false;
            }
            return true;
        }

        //--------------------------------------------------------------------------------------
        public override String ToString()
        {
            string ret = base.ToString();
            if (mEmail != null && mEmail.Length > 0)
            {
                ret = ret + " <" + Email + ">";
            }
            else
            {
                ret = ret + " <" + ID + ">";
            }
            return ret;
        }

        //--------------------------------------------------------------------------------------
        private string getElement(string payload, string elementName, bool isCDATA)
        {
            string value = null;

            return value;
        }

    #endregion Methods

        /// <summary>
        /// The order fixes the integer values (Unknown is 0, Guest is 8). Commit stores these
        /// integers and RoleNames indexes by them, so inserting or reordering values changes how
        /// stored roles read back.
        /// </summary>
        public enum ROLES { Unknown, Manager, Administrator, Executive, Accountant, Lead, Member, Customer, Guest};
        #region Internal Variables
        
        private string m_group = "";
        private string m_displayInitials = "";
        private string m_loginName = "";
        private string mEmail = "";
        private bool mAutoNotify;
        /// <summary>
        /// Defaults to 1.0 until a record supplies a parsable, non-empty value.
        /// </summary>
        private double mLevelOfEffort = 1.0;
        private double mHourlyRate;
        /// <summary>
        /// These flags change only through their properties. FromRecord and Commit leave them out,
        /// so they last only as long as this object.
        /// </summary>
        private bool m_canCreateWorkspace;
        private bool m_canCreateChannel;
        private bool m_canCreateProject;
        private bool m_canCreateLibrary;
        private bool m_canCreateForum;
        private bool m_canCreateLinks;
        private bool m_canManageUsers;
          
        /// <summary>
        /// Starts as Unknown, the enum's zero value. FromRecord also resets it to Unknown before
        /// each load.
        /// </summary>
        private ROLES mRole;
        
        private ISODateTime m_publishedOn;
        private ISODateTime m_subscribedOn;
        private ISODateTime m_synchronizedOn;
        
        /// <summary>
        /// Starts as NotManaged. FromRecord never sets it; only Status, SetStatus and Merge change
        /// it.
        /// </summary>
        private Presence mStatus = Presence.NotManaged;
        #endregion Internal Variables

    }

}

/*
 * Keeps a roster of Member items on top of ModelBase and tracks which of them belongs to the
 * running user. Members are loaded from a record set or copied from another model inside a
 * transaction. They are created, added, removed and found through wrappers over the base Add,
 * Remove, Find and Has. Lookups by desktop ID, server ID, email or display name search the loaded
 * items first and then members created in the still-open transaction. Permission checks go through
 * CurrentMember, which matches mUserID against member IDs; members made by CreateMember use their
 * email as that ID.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CymeRo;
using GaldaBex;
using TDINETMemberModel;
using MeldaNo;
using IxlaRen;
using MelmeVex;

namespace TDINETMemberModel
{
    //--------------------------------------------------------------------------------------
    public sealed class Channel : ModelBase
    {
        /// <summary>
        /// Schema identifier returned by SchemaID; one fixed string shared by every roster.
        /// </summary>
        public const string s_schemaID = "http://www.schemas.example/schemas/Member.xsd";
        /// <summary>
        /// Returned by the static Name property.
        /// </summary>
        private const string cName = "Channel";
        
    #region Constructors & Destructors

        //--------------------------------------------------------------------------------------
        public Channel()
            : base(Guid.NewGuid().ToString())
        {
            // The creating user becomes the first member, a Manager, inside its own transaction.
            OpenTransaction("Channel()");
            // CreateMember uses the email as the member ID and stamps the record with this
            // roster's UserID, but it does not fill the Email field, which is why the next line
            // sets it.
            Member m = CreateMember(ApplicationConfiguration.UserEmailValue, ApplicationConfiguration.UserDisplayNameValue);
            m.Email = ApplicationConfiguration.UserEmailValue;
            m.Role = Member.ROLES.Manager;

            CommitTransaction();
        }

        //--------------------------------------------------------------------------------------
        public Channel(RecordSet rs)
            : base (rs)
        {
        }

        //--------------------------------------------------------------------------------------
        protected override void MyDispose()
        {
            base.MyDispose();
        }
    #endregion Constructors & Destructors

    #region Properties

        //--------------------------------------------------------------------------------------
        public override String SchemaID
        {
            get { return s_schemaID; }
        }

        //--------------------------------------------------------------------------------------
        public static string Name
        {
            get { return cName; }
        }

        //--------------------------------------------------------------------------------------
        public override ModelTypes ModelType
        {
            get { return ModelTypes.Channel; }
        }

        //--------------------------------------------------------------------------------------
        public bool CanAddMembers
        {
            // False when the running user is not on the roster; otherwise it follows that member's
            // manage-users flag.
            get { Member cm = this.CurrentMember; return cm != null && cm.CanAddMember; }
        }

        //--------------------------------------------------------------------------------------
        public bool CanEdit
        {
            get
            {
                // Not tied to the current member: every caller gets true, even when CurrentMember
                // is null.
                return true;
            }
        }

        //--------------------------------------------------------------------------------------
        public bool CanRemoveMembers
        {
            get
            {
                Member cm = this.CurrentMember;
                // Same rule as CanAddMembers: a missing current member gives false.
                return cm != null && cm.CanRemoveMember;
            }
        }

        //--------------------------------------------------------------------------------------
        public List<Member> Members
        {
            get
            {
                List<Member> memberList = new List<Member>();
                // Returns a new list each time, so changing it does not change the roster.
                foreach (Member im in Items)
                {
                    memberList.Add(im);
                }

                return memberList;
            }
        }

        //--------------------------------------------------------------------------------------
        public Member CurrentMember
        {
            // Looks in loaded items first, then in members created in the open transaction;
            // returns null when the user is in neither.
            get
            {
                // Matching is on member ID, so the running user is found only when mUserID equals
                // the ID their member was created with, which for CreateMember is the email.
                foreach (Member m in mItems.Values)
                {
                    if (m.ID == this.mUserID)
                        return m;
                }

                foreach(Member m in m_createsInTransaction.Values)
                {
                    if (m.ID == this.mUserID)
                        return m;
                }

                return null;
            }
            set
            {
                // Null resets the user to the configured user's email.
                this.UserID = value == null ? ApplicationConfiguration.UserEmailValue : value.ID;
            }
        }

    #endregion Properties

    #region Methods

        //--------------------------------------------------------------------------------------
        private void loadIDs()
        {
            Logger.EnteringMethod();
            Logger.ExitingMethod();
        }

        //--------------------------------------------------------------------------------------
        public override void FromRecord(Record record)
        {
            base.FromRecord(record);
        }

        //--------------------------------------------------------------------------------------
        public override void FromRecordSet(RecordSet rs)
        {
            base.FromRecordSet(rs);

            // The transaction wraps all the member inserts below and is committed once every
            // record has been processed.
            this.OpenTransaction("TDINETMemberModel.Channel.FromRecordSet");

            // The record whose ID equals the roster's own ID holds roster data; every other record
            // becomes a member.
            foreach (Record r in rs.Records)
            {
                if (r.ID == this.ID)
                {
                    FromRecord(r);
                }
                else
                {
                    Member m = new Member(r);
                    // A duplicate ID replaces the existing entry only for the current user; other
                    // duplicates are logged and the first one kept.
                    if (mItems.ContainsKey(m.ID))
                    {
                        if (m.ID == this.mUserID)
                        {
                            // For example, two records with the running user's ID leave the later
                            // one in place, while two records with another ID leave the first.
                            mItems[m.ID] = m;
                        }
                        else
                        {
                            // The logged name is the roster's display name, not that of the
                            // duplicate member.
                            Logger.LogError("mItems already contains member key: " + m.ID + " with DisplayName: " + this.mDisplayName);
                        }
                    }
                    else
                    {
                        mItems[m.ID] = m;
                    }
                }
            }
            
            loadIDs();
            this.CommitTransaction();
        }

        //--------------------------------------------------------------------------------------
        // Create a new MemberCollection from the IModel passed in.  
        public override void FromModel(IModel im)
        {
            Logger.EnteringMethod();
            base.FromModel(im);

            this.OpenTransaction("TDINETMemberModel.Channel.FromModel");
            // Each source item is cast to Member, so a source holding other item types throws
            // here. Unlike FromRecordSet, the indexer assignment lets a later item with the same
            // ID replace an earlier one, with no log entry.
            foreach (Member mm in im.Items)
            {
                // Each member is rebuilt from its record, so this roster does not share member
                // objects with the source.
                mItems[mm.ID] = new Member(mm.ToRecord());
            }
            loadIDs();
            this.CommitTransaction();
            Logger.ExitingMethod();
        }

        //--------------------------------------------------------------------------------------
        // Make sure that the current member is not cleared.

        public override void Clear()
        {
            Logger.EnteringMethod();
            // The current member is taken out before the base clear and put back after, so it
            // survives clearing.
            Member currentMember = this.CurrentMember;

            if (currentMember != null)
            {
                // A current member found only among pending creations is not in mItems, so nothing
                // is removed here; it is still written into mItems after the base clear.
                if (mItems.ContainsKey(currentMember.ID))
                {
                    mItems.Remove(currentMember.ID);
                }
            }

            base.Clear();

            if (currentMember != null)
            {
                mItems[currentMember.ID] = currentMember;
            }

            Logger.ExitingMethod();
        }

        //--------------------------------------------------------------------------------------
        public void Add(Channel channel)
        {
            // Copies only email, name and server or desktop identity; role, rate and other fields
            // start fresh. The email becomes the new member's ID.
            foreach (Member m in channel.Members)
            {
                // CreateMember also adds the copy to the roster, and its AddMember result is not
                // checked. An email matching an existing ID is handled however the base Add treats
                // duplicates. No transaction is opened here, so a caller who wants one must open
                // it first.
                Member newMember = CreateMember(m.Email, m.DisplayName);
                newMember.Email = m.Email;
                newMember.ServerID = m.ServerID;
                newMember.ServerURL = m.ServerURL;
                newMember.DesktopID = m.DesktopID;
            }
        }

        //--------------------------------------------------------------------------------------
        public bool HasMember(string id)
        {
            // Checks by ID, which for members made by CreateMember is the email.
            return base.Has(id);
        }

        //--------------------------------------------------------------------------------------
        public Member CreateMember(string email, string displayName)
        {
            // The email is used as the member ID; initials are derived from the display name.
            Member member = new Member(email);

            // The new record is stamped with this roster's UserID as its creator.
            member.InitializeRecord(this.UserID, new ISODateTime(true));
            member.DisplayName = displayName;
			// Initials are computed here; MembersController.CreateMember overwrites them with the
			// initials it is given.
			member.DisplayInitials = IxlaRen.Utilities.ComputeDisplayInitials(displayName);
            // The AddMember result is dropped, so the member is returned even when the base Add
            // reports false.
            AddMember(member);

            return member;
        }

        public bool AddMember(Member m)
        {
            return base.Add(m);
        }

        //--------------------------------------------------------------------------------------
        public bool RemoveMember(Member m)
        {
            // The member is removed by its ID; a null member throws before the base is reached.
            return base.Remove(m.ID);
        }

        //--------------------------------------------------------------------------------------
        public Member FindMember(string id)
        {
            // The cast passes null through but throws if the item found under the ID is not a
            // Member.
            return (Member)base.Find(id);
        }

        //--------------------------------------------------------------------------------------
        public Member FindMemberByDesktopID(string desktopID)
        {
            // Searches loaded items then pending creations; a member whose DesktopID is null
            // throws here.
            foreach (Member m in this.Items)
            {
                // Equals is a case-sensitive ordinal comparison, and a loaded member wins over any
                // pending creation with the same desktop ID.
                if (m.DesktopID.Equals(desktopID))
                    return m;
            }
            // The pending creations are enumerated as DictionaryEntry pairs, so each value is cast
            // back to Member.
            foreach (DictionaryEntry item in m_createsInTransaction)
            {
                Member m = (Member)item.Value;
                if (m.DesktopID.Equals(desktopID))
                    return m;
            }
            return null;
        }

        //--------------------------------------------------------------------------------------
        public Member FindMemberByServerID(string serverID)
        {
            foreach (Member m in this.Items)
            {
                // As with the desktop lookup, a member whose ServerID is null throws here, and the
                // comparison is case-sensitive.
                if (m.ServerID.Equals(serverID))
                    return m;
            }
            foreach (DictionaryEntry item in m_createsInTransaction)
            {
                Member m = (Member)item.Value;
                if (m.ServerID.Equals(serverID))
                    return m;
            }
            return null;
        }

        //--------------------------------------------------------------------------------------
        public Member FindMemberByEmail(string email)
        {
            foreach (Member m in this.Items)
            {
                // Emails compare case-sensitively, so "Ann@host" does not find a member stored as
                // "ann@host".
                if (m.Email.Equals(email))
                    return m;
            }
            foreach (DictionaryEntry item in m_createsInTransaction)
            {
                Member m = (Member)item.Value;
                if (m.Email.Equals(email))
                    return m;
            }
            return null;
        }

        public Member FindMemberByDisplayName(string displayName)
        {
            foreach (Member m in this.Items)
            {
                // Nothing here keeps display names unique; the first loaded member with the name
                // is returned, in the order Items yields them.
                if (m.DisplayName.Equals(displayName))
                    return m;
            }
            foreach (DictionaryEntry item in m_createsInTransaction)
            {
                Member m = (Member)item.Value;
                if (m.DisplayName.Equals(displayName))
                    return m;
            }
            return null;
        }
    #endregion Methods
}
}

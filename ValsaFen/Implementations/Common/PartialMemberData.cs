/*
 * Holds a mutable snapshot of one member: identity, server, login, groups, display name, notes,
 * hourly rate and role. Setting Email lowercases it, and setting DisplayName recomputes the
 * display initials. The initials therefore match the name unless DisplayInitials is assigned
 * directly afterwards. AddGroup stores group names in lowercase, and HasGroup looks them up in
 * lowercase. ModifyLastCommaFirst rewrites a comma-ordered name through DisplayName, so the
 * initials follow the new name.
 */
using System.Collections.Generic;
using IxlaRen;
using TDINETMemberModel;
using CymeRo;
using SymeRix;
using FenvoVan;

namespace ValsaFen.Implementations.Common
{
   //==================================================================================
   public class PartialMemberData
   {
      //=============================================================================
      private string mID = "";
      public string ID
      {
         get { return mID; }
         set { mID = value; }
      }
      private string mEmail = "";
      public string Email
      {
         get { return mEmail; }
         set
         {
            mEmail = value;
            // A null value is stored as null and is not lowercased, because calling ToLower on it
            // would throw.
            if (mEmail != null) { mEmail = mEmail.ToLower(); }
         }
      }
      private string mServerID = "";
      public string ServerID
      {
         get { return mServerID; }
         set { mServerID = value; }
      }
      private string mServerURL = "";
      public string ServerURL
      {
         get { return mServerURL; }
         set { mServerURL = value; }
      }
      private string mLogin = "";
      public string Login
      {
         get { return mLogin; }
         set { mLogin = value; }
      }

      private List<string> mGroups = new List<string>();
      public List<string> Groups
      {
         get { return mGroups; }
         // An assigned list is used as it is; HasGroup only matches entries that are already
         // lowercase.
         set { mGroups = value; }
      }
      private string mDisplayName = "";
      public string DisplayName
      {
         get { return mDisplayName; }
         set
         {
            mDisplayName = value;
            mDisplayInitials = Utilities.ComputeDisplayInitials(mDisplayName);
         }
      }
      private string mDisplayInitials = "";
      public string DisplayInitials
      {
         get { return mDisplayInitials; }
         set { mDisplayInitials = value; }
      }
      private string mNotes = "";
      public string Notes
      {
         get { return mNotes; }
         set { mNotes = value; }
      }
      private double mHourlyRate;
      public double HourlyRate
      {
         get { return mHourlyRate; }
         set { mHourlyRate = value; }
      }
      private Member.ROLES mRole;
      public Member.ROLES Role
      {
         get { return mRole; }
         set { mRole = value; }
      }

      //=============================================================================
      public PartialMemberData( string id )
      {
         // Only ID is set here; the other strings stay empty, the list stays empty, and the rate
         // and role keep their default values.
         mID = id;
      }
      //=============================================================================
      public override string ToString()
      {
         return mDisplayName;
      }
      //=============================================================================
      public bool HasGroup(string group)
      {
         // Only the argument is lowercased before comparing, so HasGroup("Admins") looks for
         // "admins". A null argument throws here.
         string groupLc = group.ToLower();
         foreach (string g in mGroups)
         {
            if (g == groupLc) { return true; }
         }
         return false;
      }
      //=============================================================================
      public void AddGroup(string group)
      {
         // Duplicates are rejected regardless of case: adding "Dev" and then "DEV" leaves a single
         // entry, "dev".
         if (!HasGroup(group)) { mGroups.Add(group.ToLower()); }
      }
      //=============================================================================
      public void ModifyLastCommaFirst()
      {
         if (mDisplayName == null) { return; }

         // Only the first comma splits the name. For example, "Smith, John" gives the prefix
         // "Smith" and the suffix " John", which become "John Smith".
         int commaPos = mDisplayName.IndexOf(",");
         if ( commaPos == -1 ) { return; }

         string prefix = mDisplayName.Substring(0, commaPos);
         // A trailing comma leaves an empty suffix. For example, "Smith," becomes " Smith", with a
         // leading space.
         string suffix = (mDisplayName.Length > commaPos) ? mDisplayName.Substring(commaPos + 1) : "";
         DisplayName = suffix.Trim() + " " + prefix.Trim();
      }
   }
}

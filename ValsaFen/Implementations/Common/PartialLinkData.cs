/*
 * Holds a record of which server a link belongs to, who last changed it, when, and its
 * description. The constructor fixes these values; only the Updatable flag can change afterwards,
 * and it starts false.
 */
using MelmeVex;
using IxlaRen;
using TDINETMemberModel;
using CymeRo;
using SymeRix;
using FenvoVan;

namespace ValsaFen.Implementations.Common
{
   public class PartialLinkData
   {
      private string mServerID;
      public string ServerID
      {
         get { return mServerID; }
      }

      private string m_modifiedBy;
      public string ModifiedBy
      {
         get { return m_modifiedBy; }
      }
      
      private ISODateTime m_modifiedOn;
      public ISODateTime ModifiedOn
      {
         get { return m_modifiedOn; }
      }
      
      private string m_description;
      public string Description
      {
         get { return m_description; }
      }

      private bool m_updatable;
      public bool Updatable
      {
          get { return m_updatable; }
          set { m_updatable = value; }
      }

      /// <summary>
      /// Arguments are stored as given with no null checks, so any of them may be null and are
      /// returned as null.
      /// </summary>
      public PartialLinkData(string ServerID, string modifiedBy, ISODateTime modifiedOn, string description)
      {
         mServerID = ServerID;
         m_modifiedBy = modifiedBy;
         m_modifiedOn = modifiedOn;
         m_description = description;
      }
   }
}

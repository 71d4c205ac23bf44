/*
 * Models a discussion forum whose topics are held as Item children. It reports a fixed schema ID
 * and model type, and every permission flag is constantly true. CreateTopic makes an Item with a
 * new ID, notes that ID in m_createdIDs and adds it. FromRecordSet rebuilds the forum from a
 * record set whose schema matches, adding the other records as topics before reading its own.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;

using MelmeVex;
using IxlaRen;
using CymeRo;
using ValtaTix;

namespace SolvoMex
{
    public class Forum : ModelBase
    {
        #region SchemaID
        public const string s_schemaID = "http://www.brinetix.com/schemas/Discussion.xsd";

        public override string SchemaID
        {
            get { return Forum.s_schemaID; }
        }
        #endregion
        #region name
        const string cName = "Forum";

        public static string Name { get { return cName; } }
        #endregion

        public override ModelTypes ModelType
        {
            get
            {
                return ModelTypes.Forum;
            }
        }

        public bool CanAddTopics { get { return true; } }
        public bool CanAddItems { get { return true; } }
        public bool CanEdit { get { return true; } }
        public bool CanRemoveItems { get { return true; } }
        public bool CanRemoveTopics { get { return true; } }

        /// <summary>
        /// The parameterless form gives each new forum a fresh GUID string as its ID.
        /// </summary>
        public Forum() : base(Guid.NewGuid().ToString()) { }

        public Forum(string id)
            : base(id)
        {
        }

        // build the Forum from a RecordSet (deserializing)
        public Forum(RecordSet rs)
            : base(rs)
        {
        }

        public Item CreateTopic()
        {
            Item ni = new Item(CreateID());
            // The indexer assignment overwrites rather than throws if the same ID is stored twice.
            m_createdIDs[ni.ID] = ni.ID;
            Add(ni);
            return ni;
        }

        private void loadIDs()
        {
        }

        public override void FromRecordSet(RecordSet rs)
        {
            base.FromRecordSet(rs);
            if (rs == null) return;
            // Record sets from another schema still pass through the base load above but add no
            // topics.
            if (rs.SchemaID != s_schemaID) return;

            OpenTransaction("SolvoMex.Forum.FromRecordSet");
            foreach (Record record in rs)
            {
                // The forum's own record is no topic; it is read by FromRecord below.
                if (record.ID == ID) continue;
                Add(new Item(record));
            }
            // Topics are added first; the forum's own fields are then read from the record whose
            // ID matches its own.
            FromRecord(rs.GetRecord(ID));
            loadIDs();
            CommitTransaction();
        }
    }
}

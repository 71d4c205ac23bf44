/*
 * Represents one topic or entry of a forum, created either from an ID or from a stored record.
 * FromRecord and Commit simply pass through to the base class. Its add, edit and remove flags are
 * always true. Forum builds these when it creates topics or loads them from records.
 */
using System.Xml.Schema;
using System.Xml.Serialization;

using MelmeVex;
using IxlaRen;
using CymeRo;
using ValtaTix;

namespace SolvoMex
{   
    public class Item : ItemBase
    {
        public bool CanAddItem { get { return true; } }
        public bool CanEdit { get { return true; } }
        public bool CanRemoveItem { get { return true; } }

        public Item(string id)
            : base(id)
        {
        }

        public Item(Record record)
            : base(record)
        {
        }

        public override void FromRecord(Record record)
        {
            base.FromRecord(record);
        }

        public override void Commit(string modifiedBy, ISODateTime modifiedOn)
        {
            base.Commit(modifiedBy, modifiedOn);
        }
    }
}

using System;
using MelmeVex;
using IxlaRen;
using CymeRo;

namespace ElteNo
{
	/// <summary>
	/// Implements the concept of an aggregate of Hyperlinks, this is used for "Favorites".
	/// </summary>
	public class Hyperlinks	: ModelBase
	{
		//
		// Schema and Names
		//
		public const string s_schemaID = "http://www.brinetix.com/schemas/Link.xsd";
		private const string cName = "Hyperlinks";
		public static string Name
		{
			get
			{
				return cName;
			}
		}
		public override string SchemaID
		{
			get
			{
				return s_schemaID;
			}
		}
		public override ModelTypes ModelType
		{
			get
			{
				return ModelTypes.TDLinksModel;
			}
		}

		//
		// Conditionals about what we can do to this model
		//
		public bool CanAddLinks
		{
			get
			{
				return true;
			}
		}
		public bool CanEdit
		{
			get
			{
				return true;
			}
		}
		public bool CanRemoveLinks
		{
			get
			{
				return true;
			}
		}


		//
		// Constructors
		//

		// New Models
		public Hyperlinks() : base(System.Guid.NewGuid().ToString()) {}
		public Hyperlinks(string id) : base(id) {}
		// Existing model
		public Hyperlinks(RecordSet rs) : base(rs) {}


		//
		// Members
		//

		// We can unilaterally create new ids at this point
		public Hyperlink CreateLink()
		{
			// create the in memory version
			Hyperlink child = new Hyperlink(base.CreateID());
			// The record is initialised before the link is added, so the add inside an open
			// transaction sees a complete record.
			child.InitializeRecord(UserID, new ISODateTime(true));

			// Add the new link
			AddLink(child);

			return child;
		}

		// Add a Favorite URL
		public bool AddLink(Hyperlink l)
		{
			return base.Add(l);
		}

		// Remove a Link
		public bool RemoveLink(Hyperlink l)
		{
			return base.Remove(l.ID);
		}

		
		private void loadIDs()
		{
		}

		// Setter from RecordSets, this is known as 'serialization to the format
		public override void FromRecordSet(RecordSet rs)
		{
			if (rs == null)
			{
				return;
			}
			// A null record set or one of another schema leaves the model unchanged and raises no
			// error.
			if (rs.SchemaID != s_schemaID)
			{
				return;
			}

			base.FromRecordSet(rs);

			// Start a Deferral...
			base.OpenTransaction("TDINETLinkModel.Links.FromRecordSet");

			// Create and Add all but self,
			// start with our in memory Hyper Link objects then add the Model info later
			foreach (Record myRec in rs.Records)
			{
				// The set holds the model's own record beside its links, so that record is skipped
				// here and applied through FromRecord below.
				if (myRec.ID != base.ID)
				{
					// Links are written straight into the item table by ID, and a repeated record
					// ID keeps only the last one.
					mItems[myRec.ID] = new Hyperlink(myRec);
				}
			}

			// then add the self info in conclusion
			Record mine = rs.GetRecord(base.ID);
			this.FromRecord(mine);

			this.loadIDs();

			// Process the Deferral....
			this.CommitTransaction();

			return;
		}


		public override void FromRecord(Record record)
		{
			base.FromRecord(record);
		}


		// Setter for Hyperlinks using TDLinksModel objects
		public override void FromModel(IModel im)
		{
			base.FromModel(im);

			// Start a Deferral...
			base.OpenTransaction("TDINETLinkModel.Links.FromModel");

			foreach (Hyperlink child in im.Items)
			{
				// Each link is rebuilt from its record, so this model never shares Hyperlink
				// instances with the source model.
				base.Add(new Hyperlink(child.ToRecord()));
			}

			this.loadIDs();

			// Process the Deferral....
			this.CommitTransaction();

			return;
		}

		// Lookup a Link object
		public Hyperlink FindLink(string id)
		{
			if (base.Has(id))
			{
				return (Hyperlink)base.Find(id);
			}

			return null;
		} 

		// Go from a Server ID to a Link object
		public Hyperlink FindLinkByServerID(string ServerID)
		{
			// Linear scan over all links; the first match wins and a missing server ID gives null.
			foreach (Hyperlink aLink in this.mItems.Values)
			{
				if (aLink.ServerID == ServerID)
				{
					return aLink;
				}
			}

			return null;
		}
	}
}

using MelmeVex;
using IxlaRen;
using ElteNo;

namespace ElteNo
{
	/// <summary>
	/// Implements the controller manipulation for a Hyperlinks object
	/// </summary>
	public class HyperlinksController
	{
		protected HyperlinksController()
		{
		}

		// 
		// Link modifiers, used to change data in this model.
		//
		public static Hyperlink AddLink(Hyperlinks links, string url, string displayName, string comment)
		{
			// Every modifier follows one rule: it opens and closes its own transaction only when
			// none is open, so a caller that groups several changes keeps control of the commit.
			bool lDefer = false;

			if (links.HasTransaction == false)
			{
				links.OpenTransaction("AddLink");
				lDefer = true;
			}

			// create the link
			Hyperlink l= (Hyperlink) links.CreateLink();
			// set the URL 
			l.URL = url;
			// set the displayname 
			l.DisplayName = displayName;
			// set the notes 
			l.Notes = comment;

			// force the save upon the top level
			if (lDefer)
			{
				links.CommitTransaction();
			}

			return l;
		}

		/// <summary>
		/// The URL argument comes last here, unlike in AddLink, so callers must pass arguments in
		/// this order.
		/// </summary>
		public static bool UpdateLink(Hyperlinks links, string id, string displayName, string notes, string url)
		{
			bool lDefer = false;

			if (links.HasTransaction == false)
			{
				links.OpenTransaction("UpdateLink");
				lDefer = true;
			}

			bool changed = false;

			Hyperlink l = links.FindLink(id);
			if (l != null)
			{
				l.DisplayName = displayName;
				l.Notes = notes;
				l.URL = url;

				changed = true;
			}

			if (lDefer)
			{
				if (changed)
				{
					links.CommitTransaction();
				}
				else
				{
					// An unknown ID aborts the self-opened transaction so no empty change set is
					// committed, and false is returned.
					links.AbortTransaction();
				}
			}

			return changed;
		}


		// Remove a link object
		public static bool RemoveLink(Hyperlinks links, string id)
		{
			bool lDefer = false;

			if (links.HasTransaction == false)
			{
				links.OpenTransaction("RemoveLink");
				lDefer = true;
			}

			// the model control structures
			bool changed = false;

			// locate the link
			Hyperlink l = links.FindLink(id);

			if (l != null)
			{
				// The result of the model's removal decides between commit and abort, so a removal
				// that did not happen is never committed.
				changed = links.RemoveLink(l);
			}

			if (lDefer)
			{
				if (changed)
				{
					links.CommitTransaction();
				}
				else
				{
					links.AbortTransaction();
				}
			}

			return changed;
		}


		// Change the URL of a link
		public static bool ChangeLinkURL(Hyperlinks links, string id, string url)
		{
			bool lDefer = false;

			if (links.HasTransaction == false)
			{
				links.OpenTransaction("ChangeLinkURL");
				lDefer = true;
			}

			// the model control structures
			bool changed = false;

			// locate the link
			Hyperlink l = links.FindLink(id);

			if (l != null)
			{
				l.URL = url;
				changed = true;
			}

			if (lDefer)
			{
				// Unlike UpdateLink and RemoveLink, the self-opened transaction is committed even
				// when the ID was not found; the return value alone reports that nothing changed.
				links.CommitTransaction();
			}

			return changed;
		}

		// Change the display name of a link
		public static bool ChangeLinkDisplayName(Hyperlinks links, string id, string displayName)
		{
			bool lDefer = false;

			if (links.HasTransaction == false)
			{
				links.OpenTransaction("ChangeLinkDisplayName");
				lDefer = true;
			}

			// the model control structures
			bool changed = false;

			// locate the link
			Hyperlink l = links.FindLink(id);

			if (l != null)
			{
				l.DisplayName = displayName;
				changed = true;
			}

			if (lDefer)
			{
				// Committed even when no link matched, as in ChangeLinkURL.
				links.CommitTransaction();
			}

			return changed;
		}

		// Change the comment of a link
		public static bool ChangeLinkComment(Hyperlinks links, string id, string comment)
		{
			bool lDefer = false;

			if (links.HasTransaction == false)
			{
				links.OpenTransaction("ChangeLinkComment");
				lDefer = true;
			}

			// the model control structures
			bool changed = false;

			// locate the link
			Hyperlink l = links.FindLink(id);

			if (l != null)
			{
				l.Notes = comment;
				changed = true;
			}

			if (lDefer)
			{
				// Committed even when no link matched, as in ChangeLinkURL.
				links.CommitTransaction();
			}

			return changed;
		}
	}
}

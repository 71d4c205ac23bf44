/*
 * Round-trip test for the Hyperlinks model. Three links are added, one is updated and one removed
 * through HyperlinksController. The model then goes through RecordSet text into a new Hyperlinks,
 * which must lack the removed link and keep the update, the notes with angle brackets, and the
 * IDs.
 */
using CymeRo;
using ElteNo;
using Xunit;

public class ElteNoTests
{
	[Fact]
	public void Hyperlinks_AddedUpdatedRemoved_WrittenToRecordSet_ReadBack()
	{
		Hyperlinks links = new Hyperlinks("links1");
		links.ServerID = "list-7";
		Hyperlink report = HyperlinksController.AddLink(links, "http://example.com/docs/v1.2/report.pdf", "Report", "weekly <figures>");
		Hyperlink home = HyperlinksController.AddLink(links, "http://example.com/home", "Home", "");
		Hyperlink old = HyperlinksController.AddLink(links, "http://example.com/old", "Old", "");
		// UpdateLink takes display name, notes and then URL, unlike AddLink, which takes URL, name
		// and notes.
		Assert.True(HyperlinksController.UpdateLink(links, home.ID, "Start", "front page", "http://example.com/start"));
		Assert.True(HyperlinksController.RemoveLink(links, old.ID));

		Hyperlinks back = new Hyperlinks(new RecordSet(links.ToRecordSet().ToString()));

		Assert.Equal("links1", back.ID);
		Assert.Equal("list-7", back.ServerID);
		Assert.Equal(2, back.Items.Count);
		Assert.Null(back.FindLink(old.ID));
		Hyperlink r = back.FindLink(report.ID);
		Assert.Equal("http://example.com/docs/v1.2/report.pdf", r.URL);
		Assert.Equal("Report", r.DisplayName);
		Assert.Equal("weekly <figures>", r.Notes);
		// FileExtension comes from the end of the URL path, so the dot inside the version folder
		// does not count; a URL with no extension gives "html" without a dot.
		Assert.Equal(".pdf", r.FileExtension);
		Hyperlink h = back.FindLink(home.ID);
		Assert.Equal("http://example.com/start", h.URL);
		Assert.Equal("Start", h.DisplayName);
		Assert.Equal("front page", h.Notes);
		Assert.Equal("html", h.FileExtension);
	}
}

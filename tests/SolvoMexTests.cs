/*
 * Checks that a forum, its server ID and a topic created inside a transaction survive a round trip
 * through the RecordSet text form.
 */
using CymeRo;
using SolvoMex;
using Xunit;

public class SolvoMexTests
{
	[Fact]
	public void Forum_TopicsReadBackFromRecordSet()
	{
		Forum forum = new Forum("forum1");
		forum.ServerID = "board-2";
		forum.OpenTransaction("test");
		Item topic = forum.CreateTopic();
		topic.DisplayName = "Kick-off";
		topic.Notes = "Monday 9:00";
		forum.CommitTransaction();

		// The forum is rebuilt from the text of its record set, so only what that text carries
		// reaches the copy.
		Forum back = new Forum(new RecordSet(forum.ToRecordSet().ToString()));

		Assert.Equal("board-2", back.ServerID);
		Assert.Single(back.Items);
		Item t = (Item)back.Find(topic.ID);
		Assert.Equal("Kick-off", t.DisplayName);
		Assert.Equal("Monday 9:00", t.Notes);
	}
}

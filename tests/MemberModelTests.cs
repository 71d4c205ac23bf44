/*
 * Tests for Channel and its members. Members are added through MembersController, and the current
 * member starts as the local user with the Manager role. Roles decide CanEdit, controller calls
 * join an open transaction, and a channel round-trips through RecordSet text with roles and
 * details intact.
 */
using CymeRo;
using GaldaBex;
using TDINETMemberModel;
using Xunit;

public class MemberModelTests
{
	// A channel made by the user, with a member and a guest added through the controller.
	private static Channel channelWithMembers(out Member bob, out Member gail)
	{
		Channel channel = new Channel();
		// The arguments are email, display name, initials, hourly rate and role; the guest gets
		// its display name where the email goes.
		bob = MembersController.CreateMember(channel, "bob@example.test", "Bob Smith", "BS", 42.5, Member.ROLES.Member);
		gail = MembersController.CreateMember(channel, "Gail Guest", "Gail Guest", "GG", 0.0, Member.ROLES.Guest);
		return channel;
	}

	[Fact]
	public void MembersAddedToChannel_OneMadeCurrent_RolesDecideEditing()
	{
		Member bob, gail;
		Channel channel = channelWithMembers(out bob, out gail);

		Member me = channel.CurrentMember;
		// A new channel already holds the user from ApplicationConfiguration as current member
		// with the Manager role, so two added members make three.
		Assert.Equal(ApplicationConfiguration.UserEmailValue, me.ID);
		Assert.Equal(Member.ROLES.Manager, me.Role);
		Assert.Equal(3, channel.Members.Count);
		Assert.Same(bob, channel.FindMemberByEmail("bob@example.test"));
		Assert.Equal("", gail.Email);

		channel.CurrentMember = gail;
		Assert.Same(gail, channel.CurrentMember);
		// The Guest role cannot edit, while the Member role can both edit and synchronize.
		Assert.False(channel.CurrentMember.CanEdit);
		Assert.True(bob.CanEdit && bob.CanSynchronize);

		MembersController.ChangeRole(channel, gail, Member.ROLES.Manager);
		// A role changed through the controller takes effect on the current member at once.
		Assert.True(channel.CurrentMember.CanEdit);

		// Setting null returns the current member to the channel's own user.
		channel.CurrentMember = null;
		Assert.Same(me, channel.CurrentMember);
	}

	[Fact]
	public void ControllerCallsJoinTheCallersTransaction_AndClampEffort()
	{
		Member bob, gail;
		Channel channel = channelWithMembers(out bob, out gail);

		channel.OpenTransaction("Edit members");
		// 1.5 is above the allowed level and is stored as 1.0.
		MembersController.ChangeLevelOfEffort(channel, bob, 1.5);
		Assert.True(MembersController.RemoveMember(channel, gail.ID));
		// The controller calls used the caller's transaction, so it is still open here.
		Assert.True(channel.HasTransaction);
		channel.CommitTransaction();

		Assert.Equal(1.0, bob.LevelOfEffort);
		Assert.Null(channel.FindMember(gail.ID));
		// Removing an ID that is already gone returns false.
		Assert.False(MembersController.RemoveMember(channel, gail.ID));
	}

	[Fact]
	public void ChannelWrittenToRecordSet_ReadsBackMembersRolesAndCurrentMember()
	{
		Member bob, gail;
		Channel channel = channelWithMembers(out bob, out gail);
		channel.OpenTransaction("Details");
		bob.AddGroupID("g1");
		bob.AutoNotify = true;
		channel.CommitTransaction();

		Channel copy = new Channel(new RecordSet(channel.ToRecordSet().ToString()));

		Assert.Equal(3, copy.Members.Count);
		Assert.Equal(Member.ROLES.Manager, copy.CurrentMember.Role);
		// The member created with an email is found by that email through FindMember.
		Member bobBack = copy.FindMember("bob@example.test");
		Assert.Equal(Member.ROLES.Member, bobBack.Role);
		Assert.Equal("bob@example.test", bobBack.Email);
		Assert.Equal("Bob Smith", bobBack.DisplayName);
		Assert.Equal("BS", bobBack.DisplayInitials);
		Assert.Equal(42.5, bobBack.HourlyRate);
		Assert.True(bobBack.AutoNotify);
		Assert.True(bobBack.InGroup("g1"));
		Assert.Equal(Member.ROLES.Guest, copy.FindMemberByDisplayName("Gail Guest").Role);
	}

	[Fact]
	public void ClearKeepsTheCurrentMemberOnly()
	{
		Member bob, gail;
		Channel channel = channelWithMembers(out bob, out gail);
		Member me = channel.CurrentMember;

		// Clear removes the added members and keeps the same current member object.
		channel.Clear();

		Assert.Single(channel.Members);
		Assert.Same(me, channel.CurrentMember);
	}
}

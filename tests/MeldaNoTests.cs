using System.Collections;
using System.Collections.Generic;
using MeldaNo;
using Xunit;

public class MeldaNoTests
{
	[Fact]
	public void FieldSwitchesSurviveTheirStringForm()
	{
		// As the importers do: parse the member defaults, switch assignments on, write them back.
		List<FieldSwitch> switches = FieldSwitch.ToList(FieldSwitch.MemberFieldSwitches);
		FieldSwitch assigned = switches.Find(delegate (FieldSwitch fs) { return fs.TDName == "AD"; });
		Assert.False(assigned.IsActive);
		assigned.ToService = true;
		assigned.FromService = true;
		assigned.Description = "Who, a; b, 100% done";
		string saved = FieldSwitch.ToString(switches);

		Hashtable byName = FieldSwitch.ToHashtable(saved);
		Assert.Equal(switches.Count, byName.Count);
		FieldSwitch read = (FieldSwitch)byName["AD"];
		Assert.True(read.ToService && read.FromService);
		Assert.Equal("Who, a; b, 100% done", read.Description);
		Assert.Equal(assigned.DisplayName, read.DisplayName);
		Assert.Equal(saved, FieldSwitch.ToString(FieldSwitch.ToList(saved)));
		// The workspace settings join single switches with nothing between them.
		Assert.Equal(saved, string.Concat(switches.ConvertAll(delegate (FieldSwitch fs) { return fs.ToString(); })));
		Assert.Empty(FieldSwitch.ToList(""));
	}
}

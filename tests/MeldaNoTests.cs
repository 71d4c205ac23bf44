using System;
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

	[Fact]
	public void ColumnInfosSurviveTheirStringForm()
	{
		List<ColumnInfo> columns = new List<ColumnInfo>();
		columns.Add(new ColumnInfo("DN", 240, true));
		columns.Add(new ColumnInfo("CV3", 0, false));

		List<ColumnInfo> read = ColumnInfo.ToList(ColumnInfo.ToString(columns));

		Assert.Equal(2, read.Count);
		Assert.Equal("DN", read[0].TDName);
		Assert.Equal(240, read[0].Width);
		Assert.True(read[0].Visible);
		Assert.Equal("CV3", read[1].TDName);
		Assert.False(read[1].Visible);
		Assert.Empty(ColumnInfo.ToList(""));
	}

	[Fact]
	public void FullMessageJoinsInnerMessagesOnceEach()
	{
		TDAppException inner = new TDAppException("ID1", "disk full", new InvalidOperationException("io"));
		TDAppException outer = new TDAppException("ID0", "save failed",
			new TDAppException("ID1", "disk full", inner));

		Assert.Equal("save failed  disk full  io", outer.GetFullMessage(false, -1));
		Assert.Equal("save failed  disk full", outer.GetFullMessage(true));
		Assert.Equal("save failed  disk full", outer.GetFullMessage(false, 1));
	}
}

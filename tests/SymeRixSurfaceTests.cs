using System;
using System.Collections.Generic;
using CymeRo;
using MelmeVex;
using SymeRix;
using Xunit;
using Task = SymeRix.Task;

public class SymeRixSurfaceTests
{
	private const int cDay = 8 * 3600;

	private static Task addTask(Project project, string name, int days)
	{
		return ProjectController.AddTask(project, project.TaskRoot.ID, -1, name, new Duration(days * cDay, Duration.DISPLAYFORMAT.Days), new ISODateTime(new DateTime(2024, 1, 1, 8, 0, 0)));
	}

	[Fact]
	public void CustomTextDateAndWBS_KeptInRecordSet_ReadBackInCopy()
	{
		Project project = new Project();
		Task task = addTask(project, "T", 1);
		task.Text7 = "seven";
		task.Date3 = new ISODateTime(new DateTime(2024, 2, 3, 10, 0, 0));
		task.WBS = "A-1";
		RecordSet copy = task.ToRecordSet(Project.SchemaID, "clipboard");

		ProjectController.AddRecordSet(project, "", -1, copy);

		Task added = project.Tasks[2];
		Assert.Equal("seven", added.Text7);
		Assert.Equal(new DateTime(2024, 2, 3, 10, 0, 0), added.Date3.ToDateTime());
		Assert.Equal("A-1", added.WBS);
		Assert.False(added.HasDate4);
	}

	[Fact]
	public void Outline_GivesWBSSiblingsAndParent()
	{
		Project project = new Project();
		Task parent = addTask(project, "P", 1);
		Task first = addTask(project, "A", 1);
		Task second = addTask(project, "B", 1);
		ProjectController.IndentTask(project, first.ID);
		ProjectController.IndentTask(project, second.ID);

		Assert.Equal("1.2", second.WBSDefault);
		Assert.Equal("001.002", second.WBSSortable);
		Assert.Equal("1", second.ParentWBSDefault);
		Assert.Equal(second.ID, first.NextSiblingID);
		Assert.Equal("", first.PrevSiblingID);
		Assert.Equal(2, parent.SubTasks.Count);
		Assert.Equal(3, parent.GetLineage((int)Project.GraphCopies.WITH_ROOT).Count);
		Assert.Equal(2, parent.GetLineage((int)Project.GraphCopies.WITHOUT_ROOT).Count);
	}

	[Fact]
	public void ChangeAssignment_MovesTasks_DropsOneTheTargetHas()
	{
		Project project = new Project();
		Task a = addTask(project, "A", 1);
		Task b = addTask(project, "B", 1);
		Resource ann = ProjectController.AddResource(project, project.TimeTable.ID, "ann", "ann@example.com", "Ann", "A", Resource.ROLES.Member);
		Resource bob = ProjectController.AddResource(project, project.TimeTable.ID, "bob", "bob@example.com", "Bob", "B", Resource.ROLES.Member);
		ProjectController.AssignResource(project, a, ann, 0.0, 1.0);
		ProjectController.AssignResource(project, b, ann, 0.0, 1.0);
		ProjectController.AssignResource(project, b, bob, 0.0, 1.0);

		Assert.True(project.ChangeAssignment(ann.ID, bob.ID));

		Assert.True(a.HasResourceID(bob.ID));
		Assert.Single(b.AssignedResources);
		Assert.False(b.HasResourceID(ann.ID));
		Assert.False(project.ChangeAssignment("nobody", bob.ID));
	}

	[Fact]
	public void RelativeAndWorkingDurations_ConvertWholeDays()
	{
		Project project = new Project();
		TimeTable table = project.TimeTable;

		Assert.Equal(2 * cDay + 3600, table.RelativeToWorking(new Duration(2 * 86400 + 3600)).InSeconds);
		Assert.Equal(2 * 86400 + 3600, table.WorkingToRelative(new Duration(2 * cDay + 3600)).InSeconds);
	}

	[Fact]
	public void MarkUnread_FieldUnreadUntilItemRead()
	{
		Project project = new Project();
		Task task = addTask(project, "T", 1);

		task.MarkUnread("W");

		Assert.True(task.IsUnreadField("W"));
		Assert.False(task.IsUnreadField("D"));
		task.IsRead = true;
		Assert.False(task.IsUnreadField("W"));
	}
}

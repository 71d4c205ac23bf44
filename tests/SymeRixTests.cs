using System;
using System.Collections.Generic;
using System.Linq;
using CymeRo;
using MelmeVex;
using SymeRix;
using ValtaTix;
using Xunit;
using Task = SymeRix.Task;

public class SymeRixTests
{
	private const int cDay = 8 * 3600;

	// Monday 1 January 2024, 08:00, the start of a working day of the five-day calendar.
	private static ISODateTime monday(int addDays)
	{
		return new ISODateTime(new DateTime(2024, 1, 1, 8, 0, 0).AddDays(addDays));
	}

	private static Task addTask(Project project, string name, int days, int startDay)
	{
		return ProjectController.AddTask(project, project.TaskRoot.ID, -1, name, new Duration(days * cDay, Duration.DISPLAYFORMAT.Days), monday(startDay));
	}

	private static DateTime date(ISODateTime d)
	{
		return d.ToDateTime();
	}

	[Fact]
	public void FinishToStartChain_FirstLengthened_OthersMoveOverWeekend()
	{
		Project project = new Project();
		Task a = addTask(project, "A", 1, 0);
		Task b = addTask(project, "B", 1, 0);
		Task c = addTask(project, "C", 1, 0);
		Assert.NotNull(ProjectController.AssignSuccessor(project, a.ID, b.ID, Link.SubTypes.FinishToStart, new Duration()));
		Assert.NotNull(ProjectController.AssignSuccessor(project, b.ID, c.ID, Link.SubTypes.FinishToStart, new Duration()));
		Assert.Equal(new DateTime(2024, 1, 3, 8, 0, 0), date(c.DateStart));

		ProjectController.ChangeDuration(project, a, new Duration(4 * cDay, Duration.DISPLAYFORMAT.Days));

		Assert.Equal(new DateTime(2024, 1, 4, 17, 0, 0), date(a.DateFinish));
		Assert.Equal(new DateTime(2024, 1, 5, 8, 0, 0), date(b.DateStart));
		Assert.Equal(new DateTime(2024, 1, 5, 17, 0, 0), date(b.DateFinish));
		Assert.Equal(new DateTime(2024, 1, 8, 8, 0, 0), date(c.DateStart));
		Assert.Equal(new DateTime(2024, 1, 8, 17, 0, 0), date(c.DateFinish));
		Assert.Equal(new DateTime(2024, 1, 8, 17, 0, 0), date(project.DateFinish));
	}

	[Fact]
	public void TaskAddedOnTheSevenDayTimeTable_RunsThroughTheWeekend()
	{
		Project project = new Project();
		Task task = ProjectController.AddTask(project, project.SevenDayTimeTable.ID, project.TaskRoot.ID, -1, "A", new Duration(3 * cDay, Duration.DISPLAYFORMAT.Days), monday(4));

		Assert.Equal(project.SevenDayTimeTable.ID, task.TimeTable.ID);
		Assert.Equal(new DateTime(2024, 1, 7, 17, 0, 0), date(task.DateFinish));
	}

	[Fact]
	public void IndentedTasks_MakeParentSummarySpanningChildren()
	{
		Project project = new Project();
		Task parent = addTask(project, "P", 1, 0);
		Task first = addTask(project, "C1", 2, 1);
		Task second = addTask(project, "C2", 3, 3);

		ProjectController.IndentTask(project, first.ID);
		ProjectController.IndentTask(project, second.ID);

		Assert.Equal(Task.Types.Summary, parent.Type);
		Assert.Equal(parent.ID, second.ParentID);
		Assert.Equal(new DateTime(2024, 1, 2, 8, 0, 0), date(parent.DateStart));
		Assert.Equal(new DateTime(2024, 1, 8, 17, 0, 0), date(parent.DateFinish));
		Assert.Equal(5 * cDay, parent.Duration.InSeconds);
		Assert.Equal("1.2", second.WBSDefault);
		Assert.Equal("001.002", second.WBSSortable);
		Assert.Equal("1", second.ParentWBSDefault);
		Assert.Equal(second.ID, first.NextSiblingID);
		Assert.Equal("", first.PrevSiblingID);
		Assert.Equal(3, parent.GetLineage((int)Project.GraphCopies.WITH_ROOT).Count);
		Assert.Equal(2, parent.GetLineage((int)Project.GraphCopies.WITHOUT_ROOT).Count);

		ProjectController.OutdentTask(project, first.ID);

		Assert.Equal(project.TaskRoot.ID, first.ParentID);
		Assert.Equal(new DateTime(2024, 1, 4, 8, 0, 0), date(parent.DateStart));
	}

	[Fact]
	public void ResourceWithHourlyRate_AssignedToTask_GivesItsCost()
	{
		Project project = new Project();
		Task task = addTask(project, "T", 2, 0);
		Resource resource = ProjectController.AddResource(project, project.TimeTable.ID, "ann@example.com", "ann@example.com", "Ann Lee", "AL", Resource.ROLES.Member);

		Link assignment = ProjectController.AssignResource(project, task, resource, 50.0, 0.5);

		Assert.Equal(8 * 3600, assignment.Work.InSeconds);
		Assert.Equal(400.0, task.Cost, 6);
		Assert.Equal(400.0, resource.GetCost(task), 6);
		Assert.Equal("AL", resource.DisplayInitials);
	}

	[Fact]
	public void CommittedChange_Undone_PutsScheduleBack()
	{
		Project project = new Project();
		Task a = addTask(project, "A", 1, 0);
		Task b = addTask(project, "B", 1, 0);
		ProjectController.AssignSuccessor(project, a.ID, b.ID, Link.SubTypes.FinishToStart, new Duration());
		History history = new History();
		project.OpenTransaction("lengthen");
		ProjectController.ChangeDuration(project, a, new Duration(3 * cDay, Duration.DISPLAYFORMAT.Days));
		history.AddTransaction(project.CommitTransaction());
		Assert.Equal(new DateTime(2024, 1, 4, 8, 0, 0), date(b.DateStart));

		ProjectController.Undo(project, history);

		Assert.Equal(cDay, a.Duration.InSeconds);
		Assert.Equal(new DateTime(2024, 1, 2, 8, 0, 0), date(b.DateStart));
		Assert.Equal(0, history.Count);
	}

	[Fact]
	public void Link_ClosingCycle_Refused_AndRemovedLinkFreesSuccessor()
	{
		Project project = new Project();
		Task a = addTask(project, "A", 1, 0);
		Task b = addTask(project, "B", 1, 0);
		Link link = ProjectController.AssignSuccessor(project, a.ID, b.ID, Link.SubTypes.FinishToStart, new Duration());

		Assert.Null(ProjectController.AssignSuccessor(project, b.ID, a.ID, Link.SubTypes.FinishToStart, new Duration()));
		Assert.False(ProjectController.Remove(project, "no such item"));
		Assert.True(ProjectController.Remove(project, link.ID));

		Assert.False(b.HasPredecessors);
		ProjectController.ChangeDateStart(project, b, monday(0));
		Assert.Equal(new DateTime(2024, 1, 1, 8, 0, 0), date(b.DateStart));
	}

	[Fact]
	public void SummaryCopiedToRecordSet_AddedBack_WithNewIDsAndOutline()
	{
		Project project = new Project();
		Task parent = addTask(project, "P", 1, 0);
		Task child = addTask(project, "C", 2, 0);
		Task next = addTask(project, "N", 1, 0);
		ProjectController.IndentTask(project, child.ID);
		ProjectController.IndentTask(project, next.ID);
		ProjectController.AssignSuccessor(project, child.ID, next.ID, Link.SubTypes.FinishToStart, new Duration());
		RecordSet copy = parent.ToRecordSet(Project.SchemaID, "clipboard");

		ProjectController.AddRecordSet(project, "", -1, copy);

		List<Task> tasks = project.Tasks;
		Assert.Equal(7, tasks.Count);
		Task parentCopy = tasks[4];
		Assert.Equal("P", parentCopy.DisplayName);
		Assert.NotEqual(parent.ID, parentCopy.ID);
		Assert.Equal(parentCopy.ID, tasks[6].ParentID);
		Assert.True(tasks[6].HasPredecessors);
		Assert.Equal(date(next.DateFinish), date(parentCopy.DateFinish));
	}

	[Fact]
	public void DurationPercentComplete_OneCompletesTask_SummaryRollsUpTheFractions()
	{
		Project project = new Project();
		Task parent = addTask(project, "P", 1, 0);
		Task first = addTask(project, "C1", 1, 0);
		Task second = addTask(project, "C2", 3, 0);
		ProjectController.IndentTask(project, first.ID);
		ProjectController.IndentTask(project, second.ID);

		ProjectController.ChangeDurationPercentComplete(project, first, 1.0);
		ProjectController.ChangeDurationPercentComplete(project, second, 0.5);

		Assert.True(first.IsCompleted);
		Assert.False(second.IsCompleted);
		Assert.Equal(12 * 3600, second.DurationActual.InSeconds);
		Assert.Equal(0.625, parent.DurationPercentComplete, 6);
		Assert.False(parent.IsCompleted);
	}

	[Fact]
	public void TimesheetHours_ReportedToActuals_GiveActualWork()
	{
		Project project = new Project();
		Task task = addTask(project, "T", 2, 0);
		Resource resource = ProjectController.AddResource(project, project.TimeTable.ID, "bob", "bob@example.com", "Bob", "B", Resource.ROLES.Member);
		ProjectController.AssignResource(project, task, resource, 10.0, 1.0);
		TimeSheet sheet = ProjectController.AddTimeSheet(project, resource, task);

		ProjectController.UpdateTimesheetHours(project, sheet, new Duration(6 * 3600, Duration.DISPLAYFORMAT.Hours));
		ProjectController.ReportedToActuals(project);

		Assert.Equal(6 * 3600, task.WorkActual.InSeconds);
		Assert.Equal(6 * 3600, project.FindTimeSheetsForResource(resource)[0].Hours.InSeconds);
	}

	[Fact]
	public void SameWorkReportedSet_OtherCopysLaterRoleChange_KeptByMerge()
	{
		Project first = new Project();
		Resource resource = ProjectController.AddResource(first, first.TimeTable.ID, "bob", "bob@example.com", "Bob", "B", Resource.ROLES.Guest);
		Project second = new Project();
		second.FromRecordSet(new RecordSet(first.ToRecordSet().ToString()));
		ProjectController.ChangeRole(first, resource, Resource.ROLES.Member);

		second.FindResource(resource.ID).WorkReported = new Duration(0, Duration.DISPLAYFORMAT.Minutes);
		second.Merge(first);

		Assert.Equal(Resource.ROLES.Member, second.FindResource(resource.ID).Role);
	}

	[Fact]
	public void ResourceOnOverlappingTasksInTwoProjects_Overbooked()
	{
		Project one = new Project();
		Project two = new Project();
		Task a = addTask(one, "A", 2, 0);
		Task b = addTask(two, "B", 2, 1);
		Task later = addTask(two, "L", 1, 7);
		Resource r1 = ProjectController.AddResource(one, one.TimeTable.ID, "cy", "cy@example.com", "Cy", "C", Resource.ROLES.Member);
		Resource r2 = ProjectController.AddResource(two, two.TimeTable.ID, "cy", "cy@example.com", "Cy", "C", Resource.ROLES.Member);
		ProjectController.AssignResource(one, a, r1, 0.0, 1.0);
		ProjectController.AssignResource(two, b, r2, 0.0, 1.0);
		ProjectController.AssignResource(two, later, r2, 0.0, 1.0);

		two.ComputeOverbookedTasksAndResources();
		Assert.False(b.IsOverbooked);

		ProjectController.ComputeOverbookedTasksAndResources(new List<Project> { one, two });

		Assert.True(a.IsOverbooked);
		Assert.True(b.IsOverbooked);
		Assert.False(later.IsOverbooked);
		Assert.True(r1.Overbooked);
	}

	[Fact]
	public void SavedProject_ReopenedUnderDecimalComma_KeepsProgressActualsAssignmentLagTimeSheetAndServerFields()
	{
		System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
		System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
		try
		{
			Project project = new Project();
			Task done = addTask(project, "D", 1, 0);
			Task task = addTask(project, "T", 4, 0);
			Resource resource = ProjectController.AddResource(project, project.TimeTable.ID, "ann", "ann@example.com", "Ann", "A", Resource.ROLES.Member);
			Link assignment = ProjectController.AssignResource(project, task, resource, 12.5, 0.75);
			Link link = ProjectController.AssignSuccessor(project, done.ID, task.ID, Link.SubTypes.FinishToStart, new Duration(2 * 3600, Duration.DISPLAYFORMAT.Hours));
			TimeSheet sheet = ProjectController.AddTimeSheet(project, resource, task);
			ProjectController.UpdateTimesheetHours(project, sheet, new Duration(6 * 3600, Duration.DISPLAYFORMAT.Hours));
			done.CompletedOn = monday(0);
			done.CompletedBy = "ann";
			ProjectController.ChangeDurationPercentComplete(project, task, 0.35);
			task.DateStartActual = monday(2);
			task.DurationEstimate = new Duration(5 * cDay, Duration.DISPLAYFORMAT.Days);
			task.WorkActual = new Duration(3 * 3600, Duration.DISPLAYFORMAT.Hours);
			task.CostActual = 12.25;
			task.CostEstimate = 99.5;
			// The project's own fields, kept apart from its root task's.
			project.ServerType = IxlaRen.ServerTypes.Basecamp;
			project.ServerID = "p-42";
			project.ServerScopeID = "scope";
			project.ServerURL = "http://127.0.0.1/p/42";
			project.DesktopType = IxlaRen.DesktopTypes.MindManager2;
			project.DesktopID = "plan.mmap";
			project.ReportType = IxlaRen.ReportTypes.Bamboo;
			project.ReportURL = "http://127.0.0.1/r";
			project.TaskRoot.DesktopID = "topic";

			Project reopened = new Project();
			reopened.FromRecordSet(new RecordSet(project.ToRecordSet().ToString()));

			Task t = reopened.FindTask(task.ID);
			Assert.Equal(0.35, t.DurationPercentComplete, 6);
			Assert.Equal(task.DurationActual.InSeconds, t.DurationActual.InSeconds);
			Assert.Equal(new DateTime(2024, 1, 3, 8, 0, 0), date(t.DateStartActual));
			Assert.Equal(5 * cDay, t.DurationEstimate.InSeconds);
			Assert.Equal(3 * 3600, t.WorkActual.InSeconds);
			Assert.Equal(12.25, t.CostActual, 6);
			Assert.Equal(99.5, t.CostEstimate, 6);
			Task d = reopened.FindTask(done.ID);
			Assert.True(d.IsCompleted);
			Assert.Equal("ann", d.CompletedBy);
			Assert.Equal(new DateTime(2024, 1, 1, 8, 0, 0), date(d.DateFinishActual));
			Assert.Equal(0.75, reopened.FindLink(assignment.ID).Units, 6);
			Assert.Equal(12.5, reopened.FindLink(assignment.ID).HourlyRate, 6);
			Assert.Equal(2 * 3600, reopened.FindLink(link.ID).Lag.InSeconds);
			Assert.Equal(6 * 3600, reopened.FindTimeSheetsForResource(reopened.FindResource(resource.ID))[0].Hours.InSeconds);
			Assert.Equal(project.ID, reopened.ID);
			Assert.Equal(IxlaRen.ServerTypes.Basecamp, reopened.ServerType);
			Assert.Equal("p-42", reopened.ServerID);
			Assert.Equal("scope", reopened.ServerScopeID);
			Assert.Equal("http://127.0.0.1/p/42", reopened.ServerURL);
			Assert.Equal(IxlaRen.DesktopTypes.MindManager2, reopened.DesktopType);
			Assert.Equal("plan.mmap", reopened.DesktopID);
			Assert.Equal(IxlaRen.ReportTypes.Bamboo, reopened.ReportType);
			Assert.Equal("http://127.0.0.1/r", reopened.ReportURL);
			Assert.Equal("topic", reopened.TaskRoot.DesktopID);
		}
		finally
		{
			System.Threading.Thread.CurrentThread.CurrentCulture = culture;
		}
	}

	[Fact]
	public void ChangeAssignment_MovesTasks_DropsOneTheTargetHas()
	{
		Project project = new Project();
		Task a = addTask(project, "A", 1, 0);
		Task b = addTask(project, "B", 1, 0);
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
	public void MarkUnread_FieldUnreadUntilItemRead()
	{
		Project project = new Project();
		Task task = addTask(project, "T", 1, 0);

		task.MarkUnread("W");

		Assert.True(task.IsUnreadField("W"));
		Assert.False(task.IsUnreadField("D"));
		task.IsRead = true;
		Assert.False(task.IsUnreadField("W"));
	}

	[Fact]
	public void AssignedTask_GivenSubtask_ResourceWorkAndCostFollowSummaryDuration_AlsoWhenReadAgain()
	{
		Project project = new Project();
		Resource resource = ProjectController.AddResource(project, project.TimeTable.ID, "ann", "ann@example.com", "Ann", "A", Resource.ROLES.Member);
		Task task = addTask(project, "T", 2, 0);
		ProjectController.AssignResource(project, task, resource, 10.0, 1.0);

		ProjectController.AddTask(project, task.ID, -1, "S", new Duration(3 * cDay, Duration.DISPLAYFORMAT.Days), monday(1));

		Assert.Equal(Task.Types.Summary, task.Type);
		Assert.Equal(3 * cDay, resource.Work.InSeconds);
		Assert.Equal(240.0, resource.Cost, 6);
		Project reopened = new Project();
		reopened.FromRecordSet(new RecordSet(project.ToRecordSet().ToString()));
		Assert.Equal(3 * cDay, reopened.FindResource(resource.ID).Work.InSeconds);
	}
}

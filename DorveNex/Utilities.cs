/*
 * Helpers that move an IModel's text into a zip archive and back out, and that decide whether a
 * project task passes a chosen filter, a set of resources or a date window. ToStream writes a
 * model's record-set text as UTF-16 bytes and FromStream decodes an entry with the same encoding,
 * so the two must stay in step. The two PassFilter overloads and PassTimeBox only inspect the task
 * and project they are given and keep no state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using C1.C1Zip;

using GaldaBex;
using MelmeVex;
using IxlaRen;
using SymeRix;
using MeldaNo;

namespace DorveNex
{
	/// <summary>
	/// Has only static members and holds no state.
	/// </summary>
	public class Utilities
	{
		/// <summary>
		/// Returns the whole text of the entry called name, decoded as UTF-16 little-endian, or
		/// null when the archive has no such entry.
		/// </summary>
		public static string FromStream(C1ZipFile zipFile, string name)
		{
			Logger.EnteringMethod();

			if (zipFile.Entries.Contains(name) == false)
			{
				Logger.ExitingMethod("mZipFile.Entries.Contains(" + name + ") == false >>> Exiting Early");
				return null;
			}

			C1ZipEntry zipEntry = null;

			// Contains only reports that the entry exists; this loop fetches the entry object
			// itself by comparing each FileName with name.
			foreach (C1ZipEntry aZipEntry in zipFile.Entries)
			{
				if (aZipEntry.FileName == name)
				{
					zipEntry = aZipEntry;
					break;
				}
			}

			using (Stream s = zipEntry.OpenReader())
			{
				// Encoding.Unicode is the counterpart of the UnicodeEncoding used by ToStream;
				// reading with any other encoding would garble the text.
				using (StreamReader streamReader = new StreamReader(s, Encoding.Unicode))
				{
					string content = streamReader.ReadToEnd();
					s.Close();

					Logger.ExitingMethod();
					return content;
				}
			}
		}

		//
		// to send an iModel through zip it needs to be a stream
		//
		public static Stream ToStream(IModel iModel)
		{
			// The model is serialized through its record set's ToString, and this text is what
			// FromStream later returns.
			string xml = iModel.ToRecordSet().ToString();

			// The default UnicodeEncoding is UTF-16 little-endian, and GetBytes adds no byte order
			// mark.
			UnicodeEncoding unicodeEncoding = new UnicodeEncoding();
			byte[] bytes = unicodeEncoding.GetBytes(xml);

			// The stream wraps the byte array at position 0, ready to be read from the start, and
			// nothing else here keeps a reference to it.
			MemoryStream memoryStream = new MemoryStream(bytes);
			return memoryStream;
		}

        public static bool PassFilter(ProjectConfiguration.TaskFilters taskFilter, Project project, Task task, ISODateTime thisWeek, ISODateTime nextWeek)
        {
            switch (taskFilter)
            {
                case ProjectConfiguration.TaskFilters.AllTasks:
                    return true;

                case ProjectConfiguration.TaskFilters.Blocked:
                    // Blocked and Late accept only tasks with IndentLevel above 0, so top-level
                    // tasks never pass them.
                    return task.IndentLevel > 0 && task.IsBlocked == true;

                case ProjectConfiguration.TaskFilters.Complete:
                    return task.IsCompleted == true;

                case ProjectConfiguration.TaskFilters.Incomplete:
                    return task.IsCompleted == false;

                case ProjectConfiguration.TaskFilters.Late:
                    return task.IndentLevel > 0 && task.IsBehind == true;

                case ProjectConfiguration.TaskFilters.SummaryOnly:
                    return task.IsSummary == true;

                case ProjectConfiguration.TaskFilters.MilestonesOnly:
                    return task.IsMilestone == true;

                case ProjectConfiguration.TaskFilters.TasksOnly:
                    return task.IsSummary == false && task.IsMilestone == false;

                case ProjectConfiguration.TaskFilters.NextWeeksTasks:
                    // A task passes when it starts in, finishes in, or spans over the target week.
                    // With nextWeek.Week 10, a task from week 8 to week 12 passes through the
                    // third clause, while one from week 8 to week 9 fails; only Week values are
                    // compared.
                    if (task.IndentLevel > 0)
                    {
                        return task.DateStart.Week == nextWeek.Week
                            || task.DateFinish.Week == nextWeek.Week
                            || (task.DateStart.Week < nextWeek.Week && task.DateFinish.Week > nextWeek.Week);
                    }
                    else
                    {
                        return false;
                    }

                case ProjectConfiguration.TaskFilters.OnTrack:
                    return task.IsOnTrack == true;

                case ProjectConfiguration.TaskFilters.OverBooked:
                    return task.IsOverbooked == true;

                case ProjectConfiguration.TaskFilters.OverBudget:
                    return task.CostActual > task.CostEstimate;

                case ProjectConfiguration.TaskFilters.ThisWeeksTasks:
                    if (task.IndentLevel > 0)
                    {
                        return task.DateStart.Week == thisWeek.Week
                            || task.DateFinish.Week == thisWeek.Week
                            || (task.DateStart.Week < thisWeek.Week && task.DateFinish.Week > thisWeek.Week);
                    }
                    else
                    {
                        return false;
                    }

                case ProjectConfiguration.TaskFilters.ToDo:
                    if (project.CurrentResource == null)
                    {
                        return false;
                    }

                    // A task whose DurationPercentComplete equals 1 is left out even when it is
                    // assigned to the current resource.
                    if (task.DurationPercentComplete == 1)
                    {
                        return false;
                    }

                    return project.CurrentResource.HasTask(task);

                case ProjectConfiguration.TaskFilters.Unknown:
                    return false;

                case ProjectConfiguration.TaskFilters.Unread:
                    return task.IsRead == false;

                case ProjectConfiguration.TaskFilters.WithHyperlink:
                    return task.HasAssociations;

                case ProjectConfiguration.TaskFilters.TasksAndMilestones:
                    return task.IsSummary == false;

                default:
                    return false;
            }

        }

        /// <summary>
        /// Returns true when at least one ID in resourceIDs names a resource in project that is
        /// assigned to task. IDs that FindResource cannot resolve are skipped, and an empty list
        /// gives false.
        /// </summary>
        public static bool PassFilter(Project project, Task task, List<string> resourceIDs)
        {
            bool result = false;

            foreach (string s in resourceIDs)
            {
                Resource resource = project.FindResource(s);
                if (resource != null && task.HasResource(resource))
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Passes only tasks lying wholly inside the window, with both ends inclusive. With after
        /// on day 1 and before on day 10, a task from day 1 to day 10 passes, but one from day 0 to
        /// day 5 fails.
        /// </summary>
        public static bool PassTimeBox(Project project, Task task, ISODateTime after, ISODateTime before)
        {
            bool result = task.DateStart >= after && task.DateFinish <= before;
            return result;
        }
	}
}

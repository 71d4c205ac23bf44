namespace tdiproject
{
	/// <summary>
	/// A native time sheet, reached by pointer; its functions are static, taking the pointer. Its
	/// state is a TimeSheetState. Texts come back as std::wstring kept by the time sheet.
	/// </summary>
	public unsafe struct TimeSheet
	{
		public static std.e* getActivityId(TimeSheet* p) { TimeSheetState s = Module1.Of<TimeSheetState>(p); return s.WString("ActivityID", s.ActivityID); }
		public static std.e* getReportedBy(TimeSheet* p) { TimeSheetState s = Module1.Of<TimeSheetState>(p); return s.WString("ReportedBy", s.ReportedBy); }
		public static std.e* getReporterNotes(TimeSheet* p) { TimeSheetState s = Module1.Of<TimeSheetState>(p); return s.WString("ReporterNotes", s.ReporterNotes); }
		public static std.e* getEditedBy(TimeSheet* p) { TimeSheetState s = Module1.Of<TimeSheetState>(p); return s.WString("EditedBy", s.EditedBy); }
		public static std.e* getEditorNotes(TimeSheet* p) { TimeSheetState s = Module1.Of<TimeSheetState>(p); return s.WString("EditorNotes", s.EditorNotes); }
		public static std.e* getApprovedBy(TimeSheet* p) { TimeSheetState s = Module1.Of<TimeSheetState>(p); return s.WString("ApprovedBy", s.ApprovedBy); }
		public static std.e* getApproverNotes(TimeSheet* p) { TimeSheetState s = Module1.Of<TimeSheetState>(p); return s.WString("ApproverNotes", s.ApproverNotes); }
		public static bool isApproved(TimeSheet* p) { return Module1.Of<TimeSheetState>(p).Approved; }

		/// <summary>
		/// The hours worked on the task in the time sheet's period.
		/// </summary>
		public static void setHoursScheduled(TimeSheet* p, tdicore.Duration* pDuration)
		{
			TimeSheetState s = Module1.Of<TimeSheetState>(p);
			s.Hours = Module1.Of<tdicore.DurationState>(pDuration).Seconds;
			s.Touch();
		}

		internal static int getHours(TimeSheet* p) { return Module1.Of<TimeSheetState>(p).Hours; }
		internal static tdicore.ISODateTime* getStart(TimeSheet* p) { TimeSheetState s = Module1.Of<TimeSheetState>(p); return s.DateOut("Start", s.Start); }
		internal static tdicore.ISODateTime* getFinish(TimeSheet* p) { TimeSheetState s = Module1.Of<TimeSheetState>(p); return s.DateOut("Finish", s.Finish); }
		internal static tdicore.ISODateTime* getReportedOn(TimeSheet* p) { TimeSheetState s = Module1.Of<TimeSheetState>(p); return s.DateOut("ReportedOn", s.ReportedOn); }
		internal static tdicore.ISODateTime* getEditedOn(TimeSheet* p) { TimeSheetState s = Module1.Of<TimeSheetState>(p); return s.DateOut("EditedOn", s.EditedOn); }
		internal static void setStart(TimeSheet* p, tdicore.ISODateTime* pDate) { TimeSheetState s = Module1.Of<TimeSheetState>(p); s.Start = date(pDate); s.Touch(); }
		internal static void setFinish(TimeSheet* p, tdicore.ISODateTime* pDate) { TimeSheetState s = Module1.Of<TimeSheetState>(p); s.Finish = date(pDate); s.Touch(); }

		/// <summary>
		/// The notes of the reporter, the editor and the approver; the reporter's and the
		/// editor's are stamped with the project's user and the time.
		/// </summary>
		internal static void setReporterNotes(TimeSheet* p, string notes)
		{
			TimeSheetState s = Module1.Of<TimeSheetState>(p);
			s.ReporterNotes = notes ?? "";
			s.ReportedBy = s.Project.UserID;
			s.ReportedOn = System.DateTime.Now;
			s.Touch();
		}

		internal static void setEditorNotes(TimeSheet* p, string notes)
		{
			TimeSheetState s = Module1.Of<TimeSheetState>(p);
			s.EditorNotes = notes ?? "";
			s.EditedBy = s.Project.UserID;
			s.EditedOn = System.DateTime.Now;
			s.Touch();
		}

		internal static void setApproverNotes(TimeSheet* p, string notes) { TimeSheetState s = Module1.Of<TimeSheetState>(p); s.ApproverNotes = notes ?? ""; s.Touch(); }

		private static System.DateTime date(tdicore.ISODateTime* p)
		{
			tdicore.ISODateTimeState d = Module1.Of<tdicore.ISODateTimeState>(p);
			return d.IsValid ? d.ToDateTime() : System.DateTime.MinValue;
		}

		public static double getCostActual1(TimeSheet* p) { return Module1.Of<TimeSheetState>(p).CostsActual[1]; }
		public static void setCostActual1(TimeSheet* p, double value) { TimeSheetState s = Module1.Of<TimeSheetState>(p); s.CostsActual[1] = value; s.Touch(); }
		public static double getCostActual2(TimeSheet* p) { return Module1.Of<TimeSheetState>(p).CostsActual[2]; }
		public static void setCostActual2(TimeSheet* p, double value) { TimeSheetState s = Module1.Of<TimeSheetState>(p); s.CostsActual[2] = value; s.Touch(); }
		public static double getCostActual3(TimeSheet* p) { return Module1.Of<TimeSheetState>(p).CostsActual[3]; }
		public static void setCostActual3(TimeSheet* p, double value) { TimeSheetState s = Module1.Of<TimeSheetState>(p); s.CostsActual[3] = value; s.Touch(); }
		public static double getCostActual4(TimeSheet* p) { return Module1.Of<TimeSheetState>(p).CostsActual[4]; }
		public static void setCostActual4(TimeSheet* p, double value) { TimeSheetState s = Module1.Of<TimeSheetState>(p); s.CostsActual[4] = value; s.Touch(); }
		public static double getCostActual5(TimeSheet* p) { return Module1.Of<TimeSheetState>(p).CostsActual[5]; }
		public static void setCostActual5(TimeSheet* p, double value) { TimeSheetState s = Module1.Of<TimeSheetState>(p); s.CostsActual[5] = value; s.Touch(); }
		public static double getCostActual6(TimeSheet* p) { return Module1.Of<TimeSheetState>(p).CostsActual[6]; }
		public static void setCostActual6(TimeSheet* p, double value) { TimeSheetState s = Module1.Of<TimeSheetState>(p); s.CostsActual[6] = value; s.Touch(); }
		public static double getCostActual7(TimeSheet* p) { return Module1.Of<TimeSheetState>(p).CostsActual[7]; }
		public static void setCostActual7(TimeSheet* p, double value) { TimeSheetState s = Module1.Of<TimeSheetState>(p); s.CostsActual[7] = value; s.Touch(); }
		public static double getCostActual8(TimeSheet* p) { return Module1.Of<TimeSheetState>(p).CostsActual[8]; }
		public static void setCostActual8(TimeSheet* p, double value) { TimeSheetState s = Module1.Of<TimeSheetState>(p); s.CostsActual[8] = value; s.Touch(); }
		public static double getCostActual9(TimeSheet* p) { return Module1.Of<TimeSheetState>(p).CostsActual[9]; }
		public static void setCostActual9(TimeSheet* p, double value) { TimeSheetState s = Module1.Of<TimeSheetState>(p); s.CostsActual[9] = value; s.Touch(); }
		public static double getCostActual10(TimeSheet* p) { return Module1.Of<TimeSheetState>(p).CostsActual[10]; }
		public static void setCostActual10(TimeSheet* p, double value) { TimeSheetState s = Module1.Of<TimeSheetState>(p); s.CostsActual[10] = value; s.Touch(); }
	}
}

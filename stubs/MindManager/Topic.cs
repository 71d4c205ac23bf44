// Stand-in for the MindManager automation library (namespace Mindjet.MindManager.Interop): topics
// of a map with their title, notes, task information and subtopics; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace Mindjet.MindManager.Interop
{
	public class Topic
	{
		private readonly Topic mParentTopic;
		private readonly string mGuid;
		private readonly Title mTitle = new Title();
		private readonly Notes mNotes = new Notes();
		private readonly Task mTask = new Task();
		private readonly List<Topic> mSubTopics = new List<Topic>();

		internal Topic(Topic parentTopic, string text)
			: this(parentTopic, text, System.Guid.NewGuid().ToString())
		{
		}

		private Topic(Topic parentTopic, string text, string guid)
		{
			mParentTopic = parentTopic;
			mGuid = guid;
			mTitle.Text = text;
		}

		public string Guid
		{
			get { return mGuid; }
		}

		/// <summary>
		/// The parent topic; null for the central topic.
		/// </summary>
		public Topic ParentTopic
		{
			get { return mParentTopic; }
		}

		public Title Title
		{
			get { return mTitle; }
		}

		/// <summary>
		/// The title's text.
		/// </summary>
		public string Text
		{
			get { return mTitle.Text; }
		}

		public Notes Notes
		{
			get { return mNotes; }
		}

		public Task Task
		{
			get { return mTask; }
		}

		public Topics AllSubTopics
		{
			get { return new Topics(mSubTopics); }
		}

		/// <summary>
		/// The subtopics; a map of this host has no floating topics, so both kinds are the same.
		/// </summary>
		public Topics get_SubTopics(bool floating)
		{
			return new Topics(mSubTopics);
		}

		/// <summary>
		/// Adds a subtopic after the others.
		/// </summary>
		public Topic AddSubTopic(string Text)
		{
			Topic topic = new Topic(this, Text);
			mSubTopics.Add(topic);
			return topic;
		}

		internal void Write(XmlWriter w)
		{
			w.WriteStartElement("Topic");
			w.WriteAttributeString("guid", mGuid);
			w.WriteElementString("Title", mTitle.Text ?? "");
			w.WriteElementString("Notes", mNotes.TextRTF ?? "");
			mTask.Write(w);
			foreach (Topic topic in mSubTopics)
			{
				topic.Write(w);
			}
			w.WriteEndElement();
		}

		internal static Topic Read(Topic parentTopic, XmlElement e)
		{
			Topic topic = new Topic(parentTopic, e.SelectSingleNode("Title").InnerText, e.GetAttribute("guid"));
			topic.mNotes.TextRTF = e.SelectSingleNode("Notes").InnerText;
			topic.mTask.Read((XmlElement)e.SelectSingleNode("Task"));
			foreach (XmlNode node in e.SelectNodes("Topic"))
			{
				topic.mSubTopics.Add(Read(topic, (XmlElement)node));
			}
			return topic;
		}
	}

	public class Topics : IEnumerable
	{
		private readonly List<Topic> mTopics;

		internal Topics(List<Topic> topics)
		{
			mTopics = new List<Topic>(topics);
		}

		public int Count
		{
			get { return mTopics.Count; }
		}

		public IEnumerator GetEnumerator()
		{
			return mTopics.GetEnumerator();
		}
	}

	public class Title
	{
		public string Text { get; set; }
	}

	/// <summary>
	/// A topic's notes; they are kept as soon as they are set.
	/// </summary>
	public class Notes
	{
		private string mTextRTF = "";

		public string TextRTF
		{
			get { return mTextRTF; }
			set { mTextRTF = value ?? ""; }
		}

		public void Commit()
		{
		}
	}

	/// <summary>
	/// A topic's task information. The duration is kept in working hours: a day is 8 hours, a
	/// week 5 days, a month 4 weeks.
	/// </summary>
	public class Task
	{
		private DateTime mStartDate;
		private DateTime mDueDate;
		private int mComplete;
		private MmTaskPriority mPriority;
		private string mResources = "";
		private double mDurationHours;
		private MmDurationUnit mDurationUnit = MmDurationUnit.mmDurationDays;

		public DateTime StartDate
		{
			get { return mStartDate; }
			set { mStartDate = value; }
		}

		public DateTime DueDate
		{
			set { mDueDate = value; }
		}

		/// <summary>
		/// Percent complete, 0 to 100.
		/// </summary>
		public int Complete
		{
			get { return mComplete; }
			set { mComplete = value; }
		}

		public MmTaskPriority Priority
		{
			get { return mPriority; }
			set { mPriority = value; }
		}

		/// <summary>
		/// The names of the resources, separated by commas.
		/// </summary>
		public string Resources
		{
			get { return mResources; }
			set { mResources = value ?? ""; }
		}

		/// <summary>
		/// The unit the duration is shown in.
		/// </summary>
		public MmDurationUnit DurationUnit
		{
			set { mDurationUnit = value; }
		}

		public void SetDuration(MmDurationUnit Unit, int Duration)
		{
			mDurationHours = Duration * hours(Unit);
		}

		/// <summary>
		/// The duration in whole units.
		/// </summary>
		public int GetDuration(MmDurationUnit Unit)
		{
			return (int)Math.Round(mDurationHours / hours(Unit), MidpointRounding.AwayFromZero);
		}

		private static double hours(MmDurationUnit unit)
		{
			switch (unit)
			{
				case MmDurationUnit.mmDurationDays:
					return 8;
				case MmDurationUnit.mmDurationWeeks:
					return 40;
				case MmDurationUnit.mmDurationMonths:
					return 160;
				default:
					return 1;
			}
		}

		internal void Write(XmlWriter w)
		{
			w.WriteStartElement("Task");
			w.WriteAttributeString("start", XmlConvert.ToString(mStartDate, XmlDateTimeSerializationMode.RoundtripKind));
			w.WriteAttributeString("due", XmlConvert.ToString(mDueDate, XmlDateTimeSerializationMode.RoundtripKind));
			w.WriteAttributeString("complete", XmlConvert.ToString(mComplete));
			w.WriteAttributeString("priority", XmlConvert.ToString((int)mPriority));
			w.WriteAttributeString("resources", mResources);
			w.WriteAttributeString("durationHours", XmlConvert.ToString(mDurationHours));
			w.WriteAttributeString("durationUnit", mDurationUnit.ToString());
			w.WriteEndElement();
		}

		internal void Read(XmlElement e)
		{
			mStartDate = XmlConvert.ToDateTime(e.GetAttribute("start"), XmlDateTimeSerializationMode.RoundtripKind);
			mDueDate = XmlConvert.ToDateTime(e.GetAttribute("due"), XmlDateTimeSerializationMode.RoundtripKind);
			mComplete = XmlConvert.ToInt32(e.GetAttribute("complete"));
			mPriority = (MmTaskPriority)XmlConvert.ToInt32(e.GetAttribute("priority"));
			mResources = e.GetAttribute("resources");
			mDurationHours = XmlConvert.ToDouble(e.GetAttribute("durationHours"));
			mDurationUnit = (MmDurationUnit)Enum.Parse(typeof(MmDurationUnit), e.GetAttribute("durationUnit"));
		}
	}
}

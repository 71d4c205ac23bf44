using System;
using System.Globalization;

namespace tdicore
{
	/// <summary>
	/// The state of a native SyncData: who changed the value and when, its name, its type
	/// (numbered as MelmeVex.SyncData.DATATYPES) and the value as text. The strings and dates it
	/// hands out are its own and are freed with it.
	/// </summary>
	internal sealed unsafe class SyncDataState : IDisposable
	{
		internal std.e* ModifiedBy;

		internal ISODateTime* ModifiedOn;

		internal std.e* Name;

		internal int DataType;

		internal std.e* Data;

		/// <summary>
		/// Whether the text is written as a CDATA section.
		/// </summary>
		internal bool IsCDATA;

		private ISODateTime* m_dataAsISODateTime;

		private Duration* m_dataAsDuration;

		internal SyncDataState(string modifiedBy, ISODateTimeState modifiedOn, string name, int dataType, string data, bool isCDATA)
		{
			this.ModifiedBy = Module1.New<std.e>(new StringState(modifiedBy));
			this.ModifiedOn = Module1.New<ISODateTime>(modifiedOn.Clone());
			this.Name = Module1.New<std.e>(new StringState(name));
			this.Data = Module1.New<std.e>(new StringState(data));
			this.DataType = dataType;
			this.IsCDATA = isCDATA;
		}

		internal string Text
		{
			get
			{
				return Module1.Of<StringState>(this.Data).Value;
			}
		}

		/// <summary>
		/// Gives the value a new author, time, type and text.
		/// </summary>
		internal void Modify(string modifiedBy, ISODateTimeState modifiedOn, int dataType, string data, bool isCDATA)
		{
			Module1.Of<StringState>(this.ModifiedBy).Value = modifiedBy;
			Module1.Of<ISODateTimeState>(this.ModifiedOn).CopyFrom(modifiedOn);
			Module1.Of<StringState>(this.Data).Value = data;
			this.DataType = dataType;
			this.IsCDATA = isCDATA;
		}

		/// <summary>
		/// The text read as an ISO date-time; text that is none gives an invalid one.
		/// </summary>
		internal ISODateTime* DataAsISODateTime()
		{
			Module1.delete(m_dataAsISODateTime);
			m_dataAsISODateTime = Module1.New<ISODateTime>(ISODateTimeState.Parse(this.Text));
			return m_dataAsISODateTime;
		}

		/// <summary>
		/// The text read as a duration; text that is none gives zero.
		/// </summary>
		internal Duration* DataAsDuration()
		{
			Module1.delete(m_dataAsDuration);
			m_dataAsDuration = Module1.New<Duration>(DurationState.Parse(this.Text) ?? new DurationState(0, Duration.FORMATS.NoFormat));
			return m_dataAsDuration;
		}

		internal int DataAsInt()
		{
			int value;
			return int.TryParse(this.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
		}

		internal double DataAsDouble()
		{
			double value;
			return double.TryParse(this.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0.0;
		}

		/// <summary>
		/// "true" in any case, or a non-zero number, is true.
		/// </summary>
		internal bool DataAsBool()
		{
			string text = this.Text.Trim();
			return string.Equals(text, "true", StringComparison.OrdinalIgnoreCase) || this.DataAsInt() != 0;
		}

		public void Dispose()
		{
			Module1.delete(this.ModifiedBy);
			Module1.delete(this.ModifiedOn);
			Module1.delete(this.Name);
			Module1.delete(this.Data);
			Module1.delete(m_dataAsISODateTime);
			Module1.delete(m_dataAsDuration);
			this.ModifiedBy = null;
			this.ModifiedOn = null;
			this.Name = null;
			this.Data = null;
			m_dataAsISODateTime = null;
			m_dataAsDuration = null;
		}
	}
}

// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// A combo box whose items are ValueListItems. Typing or picking an item changes Text and
	/// raises ValueChanged; picking an item also raises SelectionChanged.
	/// </summary>
	public class UltraComboEditor : ComboBox, ISupportInitialize
	{
		private readonly ValueListItemsCollection mItems;
		private Infragistics.Win.Appearance mAppearance;
		private DropDownStyle mDropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
		private ValueListSortStyle mSortStyle;
		private DefaultableBoolean mUseFlatMode;
		private string mLastText = "";

		public event EventHandler ValueChanged;

		public event EventHandler SelectionChanged;

		public UltraComboEditor()
		{
			mItems = new ValueListItemsCollection(base.Items);
		}

		public new ValueListItemsCollection Items
		{
			get { return mItems; }
		}

		public new ValueListItem SelectedItem
		{
			get { return base.SelectedItem as ValueListItem; }
		}

		/// <summary>
		/// DropDownList allows only the list's items; the other styles let text be typed.
		/// </summary>
		public new DropDownStyle DropDownStyle
		{
			get { return mDropDownStyle; }
			set
			{
				mDropDownStyle = value;
				base.DropDownStyle = value == Infragistics.Win.DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
			}
		}

		public Infragistics.Win.Appearance Appearance
		{
			get { return mAppearance; }
			set
			{
				mAppearance = value;
				if (value != null)
					value.ApplyColors(this);
			}
		}

		/// <summary>
		/// Completes typed text from the list's items.
		/// </summary>
		public bool AutoComplete
		{
			get { return AutoCompleteMode != AutoCompleteMode.None; }
			set
			{
				AutoCompleteSource = AutoCompleteSource.ListItems;
				AutoCompleteMode = value ? AutoCompleteMode.SuggestAppend : AutoCompleteMode.None;
			}
		}

		public UIElementBorderStyle BorderStyle { get; set; }

		public UIElementButtonStyle ButtonStyle { get; set; }

		public EmbeddableElementDisplayStyle DisplayStyle { get; set; }

		public ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }

		public DropDownListAlignment DropDownListAlignment { get; set; }

		public int DropDownListWidth
		{
			get { return DropDownWidth; }
			set { DropDownWidth = value; }
		}

		public bool Nullable { get; set; }

		public string NullText { get; set; }

		public ValueListSortStyle SortStyle
		{
			get { return mSortStyle; }
			set
			{
				mSortStyle = value;
				Sorted = value == ValueListSortStyle.Ascending;
			}
		}

		public DefaultableBoolean UseFlatMode
		{
			get { return mUseFlatMode; }
			set
			{
				mUseFlatMode = value;
				FlatStyle = value == DefaultableBoolean.True ? FlatStyle.Flat : FlatStyle.Standard;
			}
		}

		/// <summary>
		/// Opens the list.
		/// </summary>
		public new void DropDown()
		{
			DroppedDown = true;
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			OnValueChanged();
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (SelectionChanged != null)
				SelectionChanged(this, e);
			// Not every platform raises TextChanged when a pick changes the text.
			OnValueChanged();
		}

		/// <summary>
		/// Raises ValueChanged once for each new text.
		/// </summary>
		private void OnValueChanged()
		{
			if (Text == mLastText)
				return;
			mLastText = Text;
			if (ValueChanged != null)
				ValueChanged(this, EventArgs.Empty);
		}
	}
}

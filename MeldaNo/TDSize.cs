/*
 * Keeps fixed pixel sizes for dialog buttons in static fields behind get-only properties, so every
 * dialog that reads them gets the same button height and the same widths for OK/Cancel and
 * Save/Cancel pairs.
 */
namespace MeldaNo
{
	using System;

	//==========================================================
	/// <summary>
	/// Application-wide dialog button sizes, in pixels.
	/// </summary>
	public sealed class TDSize
	{
		/// <summary>
		/// Nothing in the class writes these fields after they are set here, so buttons are always
		/// 23 high and both pairs are 75 wide.
		/// </summary>
		private static int mDefaultButtonHeight = 23;
		private static int mDefaultOKCancelButtonWidth = 75;
		private static int mDefaultSaveCancelButtonWidth = 75;

		//-------------------------------------------------------
		public static int DefaultButtonHeight
		{
			get
			{
				return mDefaultButtonHeight;
			}
		}

		//-------------------------------------------------------
		public static int DefaultOKCancelButtonWidth
		{
			get
			{
				return mDefaultOKCancelButtonWidth;
			}
		}

		//-------------------------------------------------------
		public static int DefaultSaveCancelButtonWidth
		{
			get
			{
				return mDefaultSaveCancelButtonWidth;
			}
		}
	}
}

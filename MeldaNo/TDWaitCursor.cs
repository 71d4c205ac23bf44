namespace MeldaNo
{
	using System;
	using System.Windows.Forms;

	//==========================================================
	/// <summary>
	/// Shows the wait cursor from construction until Dispose, which puts back the cursor that was
	/// shown before. Meant for a using block.
	/// </summary>
	public sealed class TDWaitCursor : IDisposable
	{
		private Cursor mPreviousCursor;

		//------------------------------------------------------
		public TDWaitCursor()
		{
			mPreviousCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
		}

		//------------------------------------------------------
		public void Dispose()
		{
			Cursor.Current = mPreviousCursor;
		}
	}
}

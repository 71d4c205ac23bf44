// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// A text box.
	/// </summary>
	public class UltraTextEditor : TextBox, ISupportInitialize
	{
		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}

// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

namespace Infragistics.Win
{
	/// <summary>
	/// Drawing style of buttons.
	/// </summary>
	public enum UIElementButtonStyle
	{
		Office2003Toolbox,
		Office2007RibbonButton,
		VisualStudio2005Button,
		WindowsVista
	}
}

/*
 * Loads four status icons from bitmaps embedded in the executing assembly once, in the static
 * constructor, and exposes them through read-only static properties, so every caller shares the
 * same Bitmap instances. Magenta pixels in each image are made transparent so the icon blends with
 * the background it is drawn on.
 */
using System.Drawing;
using System.IO;
using System.Reflection;

namespace WelsaVio.Common.Resources;

public class Factory
{
    static Bitmap	s_statusBehind;
	static Bitmap	s_statusBlocked;
	static Bitmap	s_statusOnTrack;
    static Bitmap   s_statusComplete;

    static Factory()
	{
		Assembly assy = Assembly.GetExecutingAssembly();

		// The one stream variable is reused for each resource; if a resource name is not found,
		// the stream is null, the Bitmap constructor throws, and the type fails to initialize.
		Stream s = null;
		s = assy.GetManifestResourceStream("WelsaVio.Common.Resources.Behind.bmp");
		s_statusBehind = new Bitmap(s);
		s_statusBehind.MakeTransparent(Color.Magenta);

		s = assy.GetManifestResourceStream("WelsaVio.Common.Resources.Blocked.bmp");
		s_statusBlocked = new Bitmap(s);
		s_statusBlocked.MakeTransparent(Color.Magenta);


		s = assy.GetManifestResourceStream("WelsaVio.Common.Resources.OnTrack.bmp");
		s_statusOnTrack = new Bitmap(s);
		s_statusOnTrack.MakeTransparent(Color.Magenta);

		s = assy.GetManifestResourceStream("WelsaVio.Common.Resources.Complete.bmp");
		s_statusComplete = new Bitmap(s);
		s_statusComplete.MakeTransparent(Color.Magenta);
	}


	#region statusIcons
	public static Bitmap Behind
	{
		get => s_statusBehind;
	}
	public static Bitmap Blocked
	{
		get => s_statusBlocked;
	}

	public static Bitmap OnTrack
	{
		get => s_statusOnTrack;
	}

	public static Bitmap Complete
	{
		get => s_statusComplete;
	}
	#endregion

}

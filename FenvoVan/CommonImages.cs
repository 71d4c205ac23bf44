/*
 * Keeps images shared across the whole process in static fields behind plain get/set properties.
 * Only the active icon has a value at start, loaded from an embedded resource. The custom banner,
 * about image and icon stay null until a caller assigns them.
 */
using System.Drawing;

namespace FenvoVan
{
	//=============================================================
	// CommonImages
	//=============================================================
	public class CommonImages
	{
		/// <summary>
		/// Null until assigned, so readers of the custom properties must handle null.
		/// </summary>
		static System.Drawing.Bitmap sCustomBanner = null;
		static System.Drawing.Bitmap sCustomAbout = null;
		static System.Drawing.Icon sCustomIcon = null;
		static System.Drawing.Icon sActiveIcon = null;


		/// <summary>
		/// Runs once, before any member is first used, so ActiveIcon already holds the resource
		/// icon when it is first read.
		/// </summary>
		static CommonImages()
		{
			System.Reflection.Assembly asmbly = System.Reflection.Assembly.GetExecutingAssembly();
			System.IO.Stream strm = null;

			strm = asmbly.GetManifestResourceStream("FenvoVan.Resources.icon_intelligantt.ico");
			sActiveIcon = new System.Drawing.Icon(strm);
		}

		public static System.Drawing.Bitmap CustomBanner
		{
			get
			{
				return(sCustomBanner);
			}
			set
			{
				sCustomBanner = value;
			}
		}
		public static System.Drawing.Bitmap CustomAbout
		{
			get
			{
				return(sCustomAbout);
			}
			set
			{
				sCustomAbout = value;
			}
		}
		public static System.Drawing.Icon CustomIcon
		{
			get
			{
				return(sCustomIcon);
			}
			set
			{
				sCustomIcon = value;
			}
		}
		public static System.Drawing.Icon ActiveIcon
		{
			get
			{
				return(sActiveIcon);
			}

			set
			{
				sActiveIcon = value;
			}
		}
	}
}

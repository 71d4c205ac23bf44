namespace MeldaNo
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Security.Cryptography;
	using System.Text;
	using System.Windows.Forms;

	//==========================================================
	/// <summary>
	/// Helpers shared by the forms and the server connections.
	/// </summary>
	public sealed class Utils
	{
		//------------------------------------------------------
		/// <summary>
		/// A dialog's title: the application name, then the given title if there is one.
		/// </summary>
		public static String GetWindowTitle(String title)
		{
			if (title == null || title.Length == 0)
			{
				return GaldaBex.BaseConfiguration.IntelliGanttDisplayName;
			}
			return GaldaBex.BaseConfiguration.IntelliGanttDisplayName + " - " + title;
		}

		//------------------------------------------------------
		/// <summary>
		/// Shapes the control to its bitmap: pixels of the bitmap's top-left colour are cut away.
		/// </summary>
		public static void CreateBitmapControlRegion(Control control, Bitmap bitmap)
		{
			Color transparent = bitmap.GetPixel(0, 0);
			GraphicsPath path = new GraphicsPath();
			for (int y = 0; y < bitmap.Height; y++)
			{
				int x = 0;
				while (x < bitmap.Width)
				{
					if (bitmap.GetPixel(x, y) == transparent)
					{
						x++;
						continue;
					}
					int start = x;
					while (x < bitmap.Width && bitmap.GetPixel(x, y) != transparent)
					{
						x++;
					}
					path.AddRectangle(new Rectangle(start, y, x - start, 1));
				}
			}
			control.Region = new Region(path);
			path.Dispose();
		}

		//------------------------------------------------------
		/// <summary>
		/// True for a value that holds nothing: null, DBNull or a blank string (as an MS Project
		/// task's Subproject is when it is no inserted project).
		/// </summary>
		public static bool IsBlank(object value)
		{
			if (value == null || value is DBNull)
			{
				return true;
			}
			return value.ToString().Trim().Length == 0;
		}

		//------------------------------------------------------
		/// <summary>
		/// The URI of the site or folder the user typed: http is assumed when no scheme is given,
		/// and a closing slash is added so that service paths can be appended. Null when the text
		/// is no URI.
		/// </summary>
		public static Uri BuildContainerUri(String uriString)
		{
			String text = uriString.Trim();
			if (text.IndexOf("://") < 0)
			{
				text = "http://" + text;
			}
			if (!text.EndsWith("/"))
			{
				text += "/";
			}
			Uri uri;
			if (Uri.TryCreate(text, UriKind.Absolute, out uri))
			{
				return uri;
			}
			return null;
		}

		//------------------------------------------------------
		/// <summary>
		/// AES encryption of a model package. The key and the initialisation vector are taken
		/// from the hashes of the given strings.
		/// </summary>
		public static byte[] Encrypt(byte[] data, String iv, String key)
		{
			using (SymmetricAlgorithm aes = createAlgorithm(iv, key))
			using (ICryptoTransform transform = aes.CreateEncryptor())
			{
				return transform.TransformFinalBlock(data, 0, data.Length);
			}
		}

		//------------------------------------------------------
		public static byte[] Decrypt(byte[] data, String iv, String key)
		{
			using (SymmetricAlgorithm aes = createAlgorithm(iv, key))
			using (ICryptoTransform transform = aes.CreateDecryptor())
			{
				return transform.TransformFinalBlock(data, 0, data.Length);
			}
		}

		//------------------------------------------------------
		private static SymmetricAlgorithm createAlgorithm(String iv, String key)
		{
			SymmetricAlgorithm aes = Aes.Create();
			using (SHA256 sha = SHA256.Create())
			{
				aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
			}
			using (MD5 md5 = MD5.Create())
			{
				aes.IV = md5.ComputeHash(Encoding.UTF8.GetBytes(iv));
			}
			return aes;
		}
	}
}

// Stand-in for ComponentOne C1SuperTooltip's label (namespace C1.Win.C1SuperTooltip); not the
// vendor's code. The label's text is HTML: it is shown as plain text, tags taken out.
using System;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace C1.Win.C1SuperTooltip
{
	/// <summary>
	/// A label given HTML text; line and paragraph tags break lines, other tags are dropped.
	/// </summary>
	public class C1SuperLabel : Label
	{
		public override string Text
		{
			get { return base.Text; }
			set
			{
				string text = Regex.Replace(value ?? "", @"<\s*(br|/p|/h[1-6]|/div|/li)\s*/?\s*>", "\n", RegexOptions.IgnoreCase);
				text = Regex.Replace(text, "<[^>]*>", "");
				base.Text = WebUtility.HtmlDecode(text).Trim();
			}
		}
	}
}

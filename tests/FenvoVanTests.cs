using System;
using System.Windows.Forms;
using Xunit;

public class FenvoVanTests
{
	[Fact]
	public void BannerConfigureButtonRaisesConfigurationClicked()
	{
		using (Form form = new Form())
		{
			FenvoVan.Banner banner = new FenvoVan.Banner();
			banner.Dock = DockStyle.Fill;
			banner.DisplayText = "What is a Share Reporter?";
			int clicks = 0;
			banner.ConfigurationClicked += new EventHandler(delegate (object sender, EventArgs e) { Assert.Same(banner, sender); clicks++; });
			form.Controls.Add(banner);
			form.Show();

			Button configure = null;
			foreach (Control control in banner.Controls)
			{
				if (control is Button)
				{
					configure = (Button)control;
				}
			}
			configure.PerformClick();

			Assert.Equal(1, clicks);
		}
	}
}

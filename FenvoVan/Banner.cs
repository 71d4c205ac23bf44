using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoVan
{
	//=============================================================
	// Banner
	//=============================================================
	/// <summary>
	/// Header strip at the top of a dialog: its caption links to the help page in URI, and a
	/// configure button, shown once a ConfigurationClicked handler is attached, raises that event.
	/// </summary>
	public class Banner : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.LinkLabel linkLabelCaption;
		private System.Windows.Forms.Button buttonConfiguration;
		private Uri mURI = null;
		private EventHandler mConfigurationClicked = null;


		public Banner()
		{
			linkLabelCaption = new System.Windows.Forms.LinkLabel();
			linkLabelCaption.Dock = DockStyle.Fill;
			linkLabelCaption.TextAlign = ContentAlignment.MiddleLeft;
			linkLabelCaption.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabelCaption_LinkClicked);
			linkLabelCaption.Click += new EventHandler(linkLabelCaption_Click);

			buttonConfiguration = new System.Windows.Forms.Button();
			buttonConfiguration.Dock = DockStyle.Right;
			buttonConfiguration.Text = "Configure";
			buttonConfiguration.Visible = false;
			buttonConfiguration.Click += new EventHandler(buttonConfiguration_Click);

			Controls.Add(linkLabelCaption);
			Controls.Add(buttonConfiguration);
			setLinkArea();
		}

		public event EventHandler ConfigurationClicked
		{
			add
			{
				mConfigurationClicked += value;
				buttonConfiguration.Visible = true;
			}
			remove
			{
				mConfigurationClicked -= value;
				buttonConfiguration.Visible = (mConfigurationClicked != null);
			}
		}

		public string DisplayText
		{
			get
			{
				return(linkLabelCaption.Text);
			}
			set
			{
				linkLabelCaption.Text = value;
				setLinkArea();
			}
		}

		/// <summary>
		/// Help page opened by clicking the caption; null leaves the caption as plain text.
		/// </summary>
		public Uri URI
		{
			get
			{
				return(mURI);
			}
			set
			{
				mURI = value;
				setLinkArea();
			}
		}

		private void setLinkArea()
		{
			linkLabelCaption.LinkArea = new LinkArea(0, (mURI == null) ? 0 : linkLabelCaption.Text.Length);
		}

		private void linkLabelCaption_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			System.Diagnostics.Process.Start(mURI.AbsoluteUri);
		}

		/// <summary>
		/// The caption fills the banner, so a click on it is a click on the banner.
		/// </summary>
		private void linkLabelCaption_Click(object sender, EventArgs e)
		{
			OnClick(e);
		}

		private void buttonConfiguration_Click(object sender, EventArgs e)
		{
			if (mConfigurationClicked != null)
			{
				mConfigurationClicked(this, EventArgs.Empty);
			}
		}
	}
}

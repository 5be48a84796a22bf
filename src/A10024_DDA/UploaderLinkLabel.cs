using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace A10024_DDA
{
	/// <summary>
	/// A label whose web addresses are links that open in the default browser.
	/// </summary>
	public class UploaderLinkLabel : LinkLabel
	{
		// An address starts with a scheme or "www." and runs to the next blank; closing
		// punctuation stays outside.
		private static readonly Regex web_address_ = new Regex(@"(?:https?://|www\.)\S+?(?=[.,;:!?)]*(?:\s|$))");

		public UploaderLinkLabel()
		{
			this.LinkClicked += new LinkLabelLinkClickedEventHandler(this.link_clicked);
		}

		/// <summary>
		/// Shows the text with each web address in it as a link.
		/// </summary>
		public void SetLinkText(string text)
		{
			this.Text = text;
			this.Links.Clear();
			foreach (Match match in web_address_.Matches(text))
			{
				this.Links.Add(match.Index, match.Length, match.Value.StartsWith("http") ? match.Value : "https://" + match.Value);
			}
		}

		private void link_clicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start((string)e.Link.LinkData);
			}
			catch (Exception)
			{
				// As AboutForm: no browser, no harm
			}
		}
	}
}

// Stand-in for RichTextBoxLinks.RichTextBoxEx, outside code that is not to be had.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RichTextBoxLinks
{
	/// <summary>
	/// A rich text box whose InsertLink makes a piece of its text a link: a click on it raises
	/// LinkClicked with that text. Setting Rtf forgets the links.
	/// </summary>
	public class RichTextBoxEx : RichTextBox
	{
		private readonly List<KeyValuePair<int, string>> links_ = new List<KeyValuePair<int, string>>(); // start, text
		private int mouse_down_index_ = -1;

		public RichTextBoxEx()
		{
			DetectUrls = false; // only the inserted links raise LinkClicked
		}

		public new string Rtf
		{
			get { return base.Rtf; }
			set { links_.Clear(); base.Rtf = value; }
		}

		/// <summary>
		/// Makes the text that stands at position a link: blue and underlined.
		/// </summary>
		public void InsertLink(string text, int position)
		{
			if (position < 0 || position + text.Length > TextLength) { return; }
			links_.RemoveAll(link => link.Key == position);
			links_.Add(new KeyValuePair<int, string>(position, text));
			show_link(position, text.Length);
		}

		/// <summary>
		/// Creating the window lays the text out anew, so the links get their look again.
		/// </summary>
		protected override void OnHandleCreated(System.EventArgs e)
		{
			base.OnHandleCreated(e);
			foreach (var link in links_) { show_link(link.Key, link.Value.Length); }
		}

		private void show_link(int position, int length)
		{
			int selection_start = SelectionStart;
			int selection_length = SelectionLength;
			Select(position, length);
			SelectionColor = Color.Blue;
			Font font = SelectionFont ?? Font;
			SelectionFont = new Font(font, font.Style | FontStyle.Underline);
			Select(selection_start, selection_length);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			mouse_down_index_ = e.Button == MouseButtons.Left ? GetCharIndexFromPosition(e.Location) : -1;
		}

		/// <summary>
		/// A press and release on the same character of a link is a click on it.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (e.Button != MouseButtons.Left || mouse_down_index_ < 0) { return; }
			int index = GetCharIndexFromPosition(e.Location);
			if (index != mouse_down_index_) { return; }
			mouse_down_index_ = -1;
			foreach (var link in links_)
			{
				if (index >= link.Key && index < link.Key + link.Value.Length)
				{
					OnLinkClicked(new LinkClickedEventArgs(link.Value));
					return;
				}
			}
		}
	}
}

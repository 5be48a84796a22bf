using System;
using System.Drawing;
using System.Windows.Forms;

namespace A10024_DDA
{
	/// <summary>
	/// Base of every window of the uploader. It holds the edition and the flat button styles.
	/// </summary>
	public class UploaderForm : Form
	{
		/// <summary>
		/// The edition, read once from the Variant setting; an unknown name fails the start.
		/// </summary>
		public static Variant variant_ = (Variant)Enum.Parse(typeof(Variant), Properties.Settings.Default.Variant);

		/// <summary>
		/// Gives the button the flat look of its kind, in the colours the designer code uses for it.
		/// </summary>
		public void ConfigureFlatButton(ref Button button, ButtonType button_type)
		{
			button.FlatStyle = FlatStyle.Flat;
			button.FlatAppearance.BorderSize = 1;
			button.UseVisualStyleBackColor = false;
			button.Cursor = Cursors.Hand;
			switch (button_type)
			{
				case ButtonType.BUTTON_BLUE:
					button.BackColor = Color.FromArgb(0, 173, 242);
					button.ForeColor = Color.White;
					button.FlatAppearance.BorderColor = Color.FromArgb(0, 173, 242);
					break;
				case ButtonType.BUTTON_WHITE:
					button.BackColor = Color.White;
					button.ForeColor = Color.FromArgb(149, 149, 149);
					button.FlatAppearance.BorderColor = Color.FromArgb(221, 221, 221);
					break;
				case ButtonType.BUTTON_GRAY:
					// A text button: no border and no fill, the designer's text colour stays.
					button.BackColor = Color.Transparent;
					button.FlatAppearance.BorderSize = 0;
					button.FlatAppearance.MouseOverBackColor = Color.Transparent;
					button.FlatAppearance.MouseDownBackColor = Color.Transparent;
					break;
				case ButtonType.BUTTON_WHITE_DEACTIVATED:
					button.BackColor = Color.FromArgb(247, 247, 247);
					button.ForeColor = Color.FromArgb(221, 221, 221);
					button.FlatAppearance.BorderColor = Color.FromArgb(235, 235, 235);
					button.Cursor = Cursors.Default;
					break;
			}
		}
	}
}

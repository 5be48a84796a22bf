using System;
using System.Drawing;
using System.Windows.Forms;
using A10024_DDA.LanguageSupport;

namespace A10024_DDA
{
	/// <summary>
	/// Progress bar that is shown when instrument data is uploaded to the PC 
	/// </summary>
	public class UploaderProgressBar : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Minimum value of the progress bar
		/// </summary>
		private int min_;
		/// <summary>
		/// Current value of the progress bar
		/// </summary>
		private int val_;
		/// <summary>
		/// Maximum value of the progress bar
		/// </summary>
		private int max_ = 100;
		
		/// <summary>
		/// Indicates the color of the progress bar foreground
		/// </summary>
		private System.Drawing.Color bar_foreground_color_ = System.Drawing.Color.Blue;
		/// <summary>
		/// Indicates the color of the progress bar background
		/// </summary>
		private System.Drawing.Color bar_background_color_ = System.Drawing.Color.Gray;

		/// <summary>
		/// Constructor to create the upload progress bar controller
		/// </summary>
		public UploaderProgressBar()
		{
			// Sets AutoScaleMode to Font; the bar geometry itself is computed from ClientRectangle
			// on every paint.
			InitializeComponent();
		}

		/// <summary>
		/// Invalidates the client rectangle when controller is resized
		/// </summary>
		/// <param name="e">
		/// The EventArgs of the event
		/// </param>
		protected override void OnResize(EventArgs e)
		{
			// The whole bar is laid out from the client size, so any resize has to repaint all of
			// it.
			this.Invalidate();
		}

		/// <summary>
		/// Paints the progress bar on the client rectangle
		/// </summary>
		/// <param name="e">
		/// The PaintEventArgs of the event
		/// </param>
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;

			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			SolidBrush backgroundBrush = new SolidBrush( bar_background_color_ );
			SolidBrush progressFillBrush = new SolidBrush( bar_foreground_color_ );
			
			// Fraction of the range that is filled, from 0 at Minimum to 1 at Maximum. For
			// example, min 0, max 100 and value 25 give 0.25.
			float fill = Convert.ToSingle( val_ - min_ ) / 
				Convert.ToSingle( max_ - min_ );

			// Height of every shape, leaving a 1 pixel margin top and bottom. A 22 pixel high
			// control gives 20.
			int inner_height = ClientRectangle.Height - 2;
			// A 202 pixel wide control gives 200.
			int inner_width = ClientRectangle.Width - 2;

			// Round left cap: a circle whose diameter equals the bar height.
			Rectangle left_circle = new Rectangle( 0, 1, 
				inner_height, inner_height );
			// Straight middle part. It starts at the cap's centre, so with height 20 and width 200
			// it runs from x=10 and is 180 wide.
			Rectangle solid_bar = new Rectangle( (inner_height/2), 1, 
				inner_width - inner_height, 
				inner_height );
			// Filled part of the middle, 2 pixels shorter than the fill point so the leading
			// circle covers its end. With fill 0.5 the width is 90 - 2 = 88.
			Rectangle progress_bar = new Rectangle( (inner_height/2), 1, 
				( (int)(
					( Convert.ToSingle(solid_bar.Width) * fill ) ) ) - 2, 
					inner_height );
			// Round leading edge of the fill, drawn at the fill point. With fill 0.5 it sits at
			// x=90 with diameter 20.
			Rectangle leading_circle = new Rectangle( (int)(
				( Convert.ToSingle(solid_bar.Width) * fill ) ), 1,
				inner_height, inner_height );
			// Round right cap, placed so that its right edge ends inside the inner width.
			Rectangle right_circle = new Rectangle( 
				inner_width - inner_height - 1, 1, 
				inner_height, inner_height );

			// The background goes first so the fill shapes paint over it.
			g.FillRectangle( backgroundBrush, solid_bar );
			// The right cap takes the fill color only at exactly 100 %.
			if ( fill == 1 )
				g.FillEllipse( progressFillBrush, right_circle );
			else
				g.FillEllipse( backgroundBrush, right_circle );
			
			// At 0 % the left cap and the leading circle stay in the background color, so the bar
			// looks empty.
			if (fill == 0)
			{
				g.FillEllipse( backgroundBrush, left_circle );
				g.FillEllipse( backgroundBrush, leading_circle );
			}
			else
			{
				g.FillEllipse( progressFillBrush, left_circle );
				g.FillEllipse( progressFillBrush, leading_circle );
			}

			if (fill > 0)
				g.FillRectangle( progressFillBrush, progress_bar );

			backgroundBrush.Dispose();

			progressFillBrush.Dispose();
		}

		#region Properties

		/// <summary>
		/// Indicates the minimum value of the progress bar
		/// </summary>
		public int Minimum
		{
			get
			{
				return this.min_;
			}
			set
			{
				// Minimum is kept within 0..Maximum.
				if (value < 0)
					value = 0;

				// Make sure that the minimum value is never set higher than the maximum value.
				if (value > this.max_)
					value = this.max_;

				// Raising the minimum can leave the value below it, so the value is pulled up.
				this.min_ = value;

				// Make sure that value still fits in the uploading progress.
				if (this.val_ < this.min_)
					this.val_ = this.min_;
				
				// Invalidate the control to get a repaint.
				this.Invalidate();
			}
		}

		/// <summary>
		/// Indicates the maximum value of the progress bar
		/// </summary>
		public int Maximum
		{
			get
			{
				return this.max_;
			}
			set
			{
				// Make sure that the maximum value is never set lower than the minimum value.
				if (value < this.min_)
					min_ = value;

				// Lowering the maximum can leave the value above it, so the value is pulled down.
				this.max_ = value;
				
				// Make sure that value still fits in the uploading progress.
				if (this.val_ > this.max_)
					this.val_ = this.max_;

				// Invalidate the control to get a repaint.
				this.Invalidate();
			}
		}

		/// <summary>
		/// Indicates the current value of the progress bar
		/// </summary>
		public int Value
		{
			get
			{
				return this.val_;
			}
			set
			{
				// The previous value is kept so that only the strip between the old and new fill
				// edges is repainted.
				int oldValue = this.val_;

				// Make sure that the value does not stray outside the valid range.
				if (value < this.min_)
					this.val_ = this.min_;
				else if (value > this.max_)
					this.val_ = this.max_;
				else
					this.val_ = value;

				float percent;
				Rectangle oldValueRect = this.ClientRectangle;
				Rectangle newValueRect = this.ClientRectangle;

				// Fill point at the clamped value, over the straight part that OnPaint draws
				// (client width less height).
				percent = ((float)(this.val_ - this.min_ )) / ((float)(this.max_ - this.min_));
				newValueRect.Width = (int)((newValueRect.Width - newValueRect.Height) * percent);

				percent = ((float)(oldValue - this.min_)) / ((float)(this.max_ - this.min_));
				oldValueRect.Width = (int)((oldValueRect.Width - oldValueRect.Height) * percent);

				// Strip between the two fill points, widened by the leading circle drawn right of
				// each. With 202x22 and range 0..100, going from 30 to 50 repaints x=54, 58 wide.
				Rectangle updateRect = new Rectangle();
				if (newValueRect.Width > oldValueRect.Width)
				{
					updateRect.X = oldValueRect.Size.Width;
					updateRect.Width = newValueRect.Width - oldValueRect.Width;
				}
				else
				{
					updateRect.X = newValueRect.Size.Width;
					updateRect.Width = oldValueRect.Width - newValueRect.Width;
				}

				updateRect.Width += this.ClientRectangle.Height;
				updateRect.Height = this.Height;

				// Invalidate the changed area only.
				this.Invalidate(updateRect);
			}
		}

		/// <summary>
		/// Color of the progress bar foreground
		/// </summary>
		public Color ProgressBarForegroundColor
		{
			get
			{
				return this.bar_foreground_color_;		
			}
			set
			{
				this.bar_foreground_color_ = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Color of the progress bar background
		/// </summary>
		public Color ProgressBarBackgroundColor
		{
			get
			{
				return this.bar_background_color_;	
			}
			set
			{
				this.bar_background_color_ = value;
				this.Invalidate();
			}
		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
		#endregion

	}
}

/*
 * Panel that shows rich text next to an optional image inside a configurable border. SetLayout
 * places the picture box and a read-only rich text box from the border width and margins; the
 * margin, thickness and image setters call it, and so does every resize. Rtf keeps the raw text
 * and RegenerateText copies it into the inner box, removing bold markers unless AllowBold is set.
 * Clicks on either child or on the panel raise the one Click event. OnPaint draws the FixedSingle
 * border itself, while Fixed3D is handed to the base panel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
namespace NordaRix
{
	[ToolboxBitmap(typeof(RichTextBox))]
	public class InfoBox : Panel
	{
		private string _rtfText = string.Empty;
		private bool _allowBold;
		private Color _borderColor	= Color.Black;
		private int _borderThickness = 1;
		private PictureBox	_pcbIcon;
		private RichTextBoxNotEdit	_rtfControl;
		private int _imageMarginTop = 5;
		private int _imageMarginLeft = 5;
		private int _textMarginTop = 5;
		private int _textMarginLeft = 5;
		private int _textMarginRigth = 5;
		private int _textMarginBottom = 5;
		/// <summary>
		/// Kept apart from base.BorderStyle: the base gets only Fixed3D or None, and FixedSingle is
		/// painted in OnPaint so that thickness and color can vary.
		/// </summary>
		private BorderStyle _borderStyle;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region Event Click
		/// <summary>
		/// Raised for clicks on the image, the text box or the panel itself.
		/// </summary>
		public event EventHandler Click;

		protected virtual void OnClick()
		{
			if(Click != null)
			{
				Click(this, System.EventArgs.Empty);
			}
		}


		#endregion

		#region overriden properties

		/// <summary>
		/// Gets or sets the background color for the control.
		/// </summary>
		public override Color BackColor
		{
			set
			{
				base.BackColor = value;
				// Relies on _rtfControl already existing, which InitializeComponent guarantees
				// before it assigns BackColor.
				this._rtfControl.BackColor = value;
				Invalidate();
			}
			get
			{
				return base.BackColor;
			}
		}

		/// <summary>
		/// Gets or sets the foreground color (text and graphics) of the control.
		/// </summary>
		public override Color ForeColor
		{		
			set
			{
				base.ForeColor = value;
				this._rtfControl.ForeColor = value;
				Invalidate();
			}
			get
			{
				return base.ForeColor;
			}
		}

		#endregion

		#region new properties

		[DefaultValue(1)]
		public int BorderThickness
		{
			set	{_borderThickness = value; SetLayout();}
			get {return _borderThickness; }
		}

		public Color BorderColor
		{
			set
			{
				this._borderColor = value;
				Invalidate();
			}
			get
			{
				return this._borderColor;
			}
		}

		public Image InfoImage
		{
			set
			{
				this._pcbIcon.Image = value;
				if(value != null)
				{
					// The picture box takes the image's size, and SetLayout uses its Right edge to
					// push the text across.
					_pcbIcon.Size = value.Size;
				}
				SetLayout();
			}
			get
			{
				return this._pcbIcon.Image;
			}
		}

		[DefaultValue(5),Category("Margin")]
		public int ImageMarginTop
		{
			set
			{
				_imageMarginTop = value;
				SetLayout();
			}
			get
			{
				return _imageMarginTop;
			}
		}
		[DefaultValue(5),Category("Margin")]		
		public int ImageMarginLeft
		{
			set
			{
				_imageMarginLeft = value;
				SetLayout();
			}
			get
			{
				return _imageMarginLeft;
			}
		}
		[DefaultValue(5),Category("Margin")]		
		public int TextMarginTop
		{
			set
			{
				_textMarginTop = value;
				SetLayout();
			}
			get
			{
				return _textMarginTop;
			}
		}
		[DefaultValue(5),Category("Margin")]		
		public int TextMarginLeft
		{
			set
			{
				_textMarginLeft = value;
				SetLayout();
			}
			get
			{
				return _textMarginLeft;
			}
		}
		[DefaultValue(5),Category("Margin")]		
		public int TextMarginRigth
		{
			set
			{
				_textMarginRigth = value;
				SetLayout();
			}
			get
			{
				return _textMarginRigth;
			}
		}
		[DefaultValue(5),Category("Margin")]		
		public int TextMarginBottom
		{
			set
			{
				_textMarginBottom = value;
				SetLayout();
			}
			get
			{
				return _textMarginBottom;
			}
		}

		public BorderStyle BorderStyle
		{
			set
			{
				_borderStyle = value;
				// Any style other than Fixed3D leaves the base panel borderless, because
				// FixedSingle is drawn in OnPaint.
				if(_borderStyle == BorderStyle.Fixed3D)
				{
					base.BorderStyle = BorderStyle.Fixed3D;
				}
				else
				{
					base.BorderStyle = BorderStyle.None;
				}
				Invalidate();
			}
			get
			{
				return _borderStyle;
			}
		}
		#endregion

		#region overriden construtors

		public InfoBox()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Runs once after InitializeComponent so the children move from their fixed designer
			// points to the margin-based positions.
			SetLayout();
		}

		#endregion

		#region overriden methods
		

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}


		#endregion

		#region initializa control

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._rtfControl = new RichTextBoxNotEdit();
			this._pcbIcon	 = new PictureBox();
			this.SuspendLayout();
			//
			// _rtfControl
			//
			this._rtfControl.Location = new Point(17, 17);
			this._rtfControl.Name = "_rtfControl";
			this._rtfControl.Rtf = @"{\rtf1 }";
			this._rtfControl.TabIndex = 1;
			this._rtfControl.Click += new EventHandler(this._rtfControl_Click);
			//
			// _pcbIcon
			//
			this._pcbIcon.Location = new Point(122, 17);
			this._pcbIcon.Name = "_pcbIcon";
			this._pcbIcon.TabIndex = 0;
			this._pcbIcon.TabStop = false;
			this._pcbIcon.Click += new EventHandler(this._pcbIcon_Click);
			//
			// Control
			//
			this.BackColor = SystemColors.Control;
			this.Controls.Add(this._pcbIcon);
			this.Controls.Add(this._rtfControl);
			this.Size = new Size(376, 136);

			
			this.ResumeLayout(false);

		}

		#endregion

		#region property Rtf
		public string Rtf
		{
			set
			{
				_rtfText = value;
				RegenerateText();
				Invalidate();
			}
			get
			{
				return this._rtfText;
			}
		}

		private void RegenerateText()
		{
			if(_allowBold)
			{
				this._rtfControl.Rtf = this._rtfText;
				return;
			}
			// The longer markers are replaced first so that their trailing space goes with them.
			// For example, "{\rtf1 \b Hi\b0  x}" becomes "{\rtf1 Hi x}".
			string removeBold = _rtfText.Replace("\\b ","").Replace("\\b0 ","").Replace("\\b0","").Replace("\\b","");
			_rtfControl.Rtf = removeBold;
		}
		public bool AllowBold
		{
			set
			{
				_allowBold = value;
				RegenerateText();
			}
			get
			{
				return _allowBold;
			}
		}
		/// <summary>
		/// If you want to set the Rich Text value use Rtf property
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		 Browsable(false)
		]
		public override string Text
		{
			set
			{
				// Writes plain text straight to the inner box without updating _rtfText, so the
				// Rtf getter still returns the older value, and a later AllowBold change brings
				// that older text back.
				_rtfControl.Text = value;						

				Invalidate();
			}
			get
			{
				return this._rtfControl.Text;
			}
		}
		#endregion

		#region misc
		/// <summary>
		/// Example: with FixedSingle at thickness 1, a 16x16 image, all margins 5 and size 376x136,
		/// the picture goes to (6,6) and its Right is 22. leftMargem becomes 23, the text goes to
		/// (28,6), and the text size is 342x124.
		/// </summary>
		private void SetLayout()
		{
			int borderWidth = 0;
			if(this._borderStyle == BorderStyle.FixedSingle)
			{
				borderWidth = this._borderThickness;
			}
			else if(this._borderStyle == BorderStyle.Fixed3D)
			{
				// Fixed3D is counted as a 2-pixel border regardless of BorderThickness.
				borderWidth = 2;
			}

			int leftMargem = borderWidth;

			if(this._pcbIcon.Image != null)
			{
				_pcbIcon.Visible = true;
				_pcbIcon.Location = new Point(borderWidth + _imageMarginLeft, borderWidth + _imageMarginTop);
				
				// Right already includes borderWidth, so the border is counted twice on the text's
				// left edge when an image is shown.
				leftMargem += _pcbIcon.Right;
			}
			else
			{
				_pcbIcon.Visible = false;
			}

			_rtfControl.Location = new Point(leftMargem+ _textMarginLeft,borderWidth + _textMarginTop);
			_rtfControl.Size = new Size((this.Size.Width - _rtfControl.Location.X) - _textMarginRigth - borderWidth,
				(this.Size.Height - _rtfControl.Location.Y) - _textMarginBottom - borderWidth);
			this.Invalidate();

		}
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if(this._borderStyle == BorderStyle.FixedSingle)
			{
				if(this._borderThickness > 0)
				{
					using(Pen pen = new Pen(_borderColor, this._borderThickness))
					{
						// The pen is centred on the outline, so the rectangle is inset by half the
						// thickness. At thickness 4 it starts at (2,2) with size Width-4 by
						// Height-4.
						Rectangle rect = new Rectangle(_borderThickness / 2,_borderThickness / 2, 
							this.Width - _borderThickness, this.Height - _borderThickness);
						e.Graphics.DrawRectangle(pen,rect);
					}
				}
			}

		}

		/// <summary>
		/// Recomputes the child positions so the text box keeps its right and bottom margins as the
		/// panel is resized.
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			SetLayout();
		}

		#endregion

		#region clickevent
		private void _pcbIcon_Click(object sender, EventArgs e)
		{
			OnClick();
		}

		private void _rtfControl_Click(object sender, EventArgs e)
		{
			OnClick();
		}
		#endregion

		/// <summary>
		/// Raises the inherited Click handlers through base, then this class's own Click event.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
			base.OnClick (e);
			OnClick();
		}


	}
}

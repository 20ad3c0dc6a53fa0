using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace NordaRix
{
	/// <summary>
	/// Progress stripe of a wizard: one image per step, added in step order; the image of
	/// CurrentStep fills the control. A CurrentStep outside the added steps (the designer's -1)
	/// shows nothing.
	/// </summary>
	public class IxroTixSteps : System.Windows.Forms.UserControl
	{
		private ArrayList _steps = new ArrayList();
		private int _currentStep = -1;

		public IxroTixSteps()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
				| ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw
				| ControlStyles.SupportsTransparentBackColor, true);
			BackColor = Color.Transparent;
		}

		public int CurrentStep
		{
			get { return _currentStep; }
			set { _currentStep = value; Invalidate(); }
		}

		public void AddStep(Image image)
		{
			_steps.Add(image);
			Invalidate();
		}

		public void ClearSteps()
		{
			_steps.Clear();
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (_currentStep < 0 || _currentStep >= _steps.Count)
			{
				return;
			}
			Image image = (Image)_steps[_currentStep];
			if (image != null)
			{
				e.Graphics.DrawImage(image, ClientRectangle);
			}
		}
	}
}

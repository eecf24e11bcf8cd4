/*
 * Keeps one Border3DStyle per control in a hashtable keyed by the control and draws it over that
 * control's client rectangle from the control's own Paint event. SetBorder3DStyle hooks the event,
 * stores or replaces the style and forces a repaint; PaintBorder looks the style up again by
 * sender.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Visibles
{
	/// <summary>
	/// Gives controls a 3D border style and draws that border around each of them whenever it
	/// paints.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("Visibles.BorderExtender")] public class TBorderExtender
	{
		private System.Collections.Hashtable FStyles;

		public void SetBorder3DStyle(object Control, System.Windows.Forms.Border3DStyle Style)
		{
			// Only a control not yet in the table gets the handler, so setting a new style on the
			// same control replaces the style without drawing a second border.
			if (!this.FStyles.ContainsKey(Control))
			{
				((System.Windows.Forms.Control)(Control)).Paint += new System.Windows.Forms.PaintEventHandler(this.PaintBorder);
			}

			// Invalidate makes the new style show at once instead of on the next unrelated
			// repaint.
			this.FStyles[Control] = Style;
			((System.Windows.Forms.Control)(Control)).Invalidate();
		}

		private void PaintBorder(object Sender, System.Windows.Forms.PaintEventArgs Args)
		{
			System.Windows.Forms.ControlPaint.DrawBorder3D(Args.Graphics, ((System.Windows.Forms.Control)(Sender)).ClientRectangle, (System.Windows.Forms.Border3DStyle)(this.FStyles[Sender]));
		}

		public TBorderExtender() : base()
		{
			this.FStyles = new System.Collections.Hashtable();
		}

		/// <summary>
		/// Runs the unit class's static constructor first, which initializes the System unit before
		/// this class is used.
		/// </summary>
		static TBorderExtender()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Visibles.Units.BorderExtender).TypeHandle);
		}
	}
}

using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Message
{
	[Borland.Delphi.TUnitNameAttribute("Message")] public class TFormMessage : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel Panel;
		private System.Windows.Forms.Label LabelMessage;
		private System.Windows.Forms.Button BtnOK;
		private Visibles.TBorderExtender BorderExtender;
		/// <summary>
		/// Backing field for Message; the label text is kept in step with it by the setter.
		/// </summary>
		private string FMessage;

		private void InitializeComponent()
		{
			this.Panel = new System.Windows.Forms.Panel();
			this.LabelMessage = new System.Windows.Forms.Label();
			this.BtnOK = new System.Windows.Forms.Button();
			this.BorderExtender = new Visibles.TBorderExtender();
			((System.Windows.Forms.Control)(this.Panel)).SuspendLayout();
			base.SuspendLayout();
			((System.Windows.Forms.Control)(this.Panel)).Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.BorderExtender.SetBorder3DStyle((object)this.Panel, System.Windows.Forms.Border3DStyle.SunkenOuter);
			((System.Windows.Forms.Control)(this.Panel)).Controls.Add((System.Windows.Forms.Control)(this.LabelMessage));
			((System.Windows.Forms.Control)(this.Panel)).Location = new System.Drawing.Point(0, 0);
			((System.Windows.Forms.Control)(this.Panel)).Name = "Panel";
			((System.Windows.Forms.Control)(this.Panel)).Size = new System.Drawing.Size(250, 39);
			((System.Windows.Forms.Control)(this.Panel)).TabIndex = 1;
			this.BorderExtender.SetBorder3DStyle((object)this.LabelMessage, System.Windows.Forms.Border3DStyle.Adjust);
			((System.Windows.Forms.Control)(this.LabelMessage)).Dock = System.Windows.Forms.DockStyle.Fill;
			((System.Windows.Forms.Label)(this.LabelMessage)).FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			((System.Windows.Forms.Control)(this.LabelMessage)).Location = new System.Drawing.Point(0, 0);
			((System.Windows.Forms.Control)(this.LabelMessage)).Name = "LabelMessage";
			((System.Windows.Forms.Control)(this.LabelMessage)).Size = new System.Drawing.Size(250, 39);
			((System.Windows.Forms.Control)(this.LabelMessage)).TabIndex = 2;
			((System.Windows.Forms.Label)(this.LabelMessage)).TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			((System.Windows.Forms.Control)(this.BtnOK)).Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			((System.Windows.Forms.Control)(this.BtnOK)).BackColor = System.Drawing.Color.LightSteelBlue;
			this.BorderExtender.SetBorder3DStyle((object)this.BtnOK, System.Windows.Forms.Border3DStyle.Adjust);
			((System.Windows.Forms.Button)(this.BtnOK)).DialogResult = System.Windows.Forms.DialogResult.Cancel;
			((System.Windows.Forms.ButtonBase)(this.BtnOK)).FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			((System.Windows.Forms.Control)(this.BtnOK)).Location = new System.Drawing.Point(170, 46);
			((System.Windows.Forms.Control)(this.BtnOK)).Name = "BtnOK";
			((System.Windows.Forms.Control)(this.BtnOK)).TabIndex = 2;
			((System.Windows.Forms.Control)(this.BtnOK)).Text = "&Ok";
			base.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			base.ClientSize = new System.Drawing.Size(250, 75);
			base.Controls.Add((System.Windows.Forms.Control)(this.BtnOK));
			base.Controls.Add((System.Windows.Forms.Control)(this.Panel));
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "TFormMessage";
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Regionalize";
			((System.Windows.Forms.Control)(this.Panel)).ResumeLayout(false);
			base.ResumeLayout(false);
		}

		protected override void Dispose(bool Disposing)
		{
			// components may stay null because InitializeComponent never assigns it here.
			if (Disposing && (this.components != null))
			{
				this.components.Dispose();
			}

			base.Dispose(Disposing);
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		public string Message
		{
			get
			{
				string TFormMessage_Message_Result = this.FMessage;
				return TFormMessage_Message_Result;
			}

			// Setting the property updates the visible label immediately, so it can be set after
			// construction and before ShowDialog.
			set
			{
				this.FMessage = value;
				((System.Windows.Forms.Control)(this.LabelMessage)).Text = this.FMessage;
			}
		}

		/// <summary>
		/// The panel padding of 4 is applied after InitializeComponent so the docked label fills
		/// the panel with a 4-pixel inset.
		/// </summary>
		public TFormMessage() : base()
		{
			this.InitializeComponent();
			((System.Windows.Forms.ScrollableControl)(this.Panel)).DockPadding.All = 4;
		}

		/// <summary>
		/// Runs the Message unit initializer, which in turn initializes the border extender unit
		/// used by this form.
		/// </summary>
		static TFormMessage()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Message.Units.Message).TypeHandle);
		}
	}
}

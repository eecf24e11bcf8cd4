/*
 * A fixed-size modal dialog that shows one text centered in a sunken panel above an Ok button.
 * Setting Message updates the label at once; callers show the dialog with ShowDialog and then free
 * it.
 */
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
		/// <summary>
		/// DialogResult is Cancel, so a click closes a dialog shown with ShowDialog.
		/// </summary>
		private System.Windows.Forms.Button BtnOK;
		private Visibles.TBorderExtender BorderExtender;
		private string FMessage;

		private void InitializeComponent()
		{
			this.Panel = new System.Windows.Forms.Panel();
			this.LabelMessage = new System.Windows.Forms.Label();
			this.BtnOK = new System.Windows.Forms.Button();
			this.BorderExtender = new Visibles.TBorderExtender();
			this.Panel.SuspendLayout();
			base.SuspendLayout();
			this.Panel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.BorderExtender.SetBorder3DStyle(this.Panel, System.Windows.Forms.Border3DStyle.SunkenOuter);
			this.Panel.Controls.Add(this.LabelMessage);
			this.Panel.Location = new System.Drawing.Point(0, 0);
			this.Panel.Name = "Panel";
			this.Panel.Size = new System.Drawing.Size(250, 39);
			this.Panel.TabIndex = 1;
			this.BorderExtender.SetBorder3DStyle(this.LabelMessage, System.Windows.Forms.Border3DStyle.Adjust);
			this.LabelMessage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.LabelMessage.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.LabelMessage.Location = new System.Drawing.Point(0, 0);
			this.LabelMessage.Name = "LabelMessage";
			this.LabelMessage.Size = new System.Drawing.Size(250, 39);
			this.LabelMessage.TabIndex = 2;
			this.LabelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.BtnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.BtnOK.BackColor = System.Drawing.Color.LightSteelBlue;
			this.BorderExtender.SetBorder3DStyle(this.BtnOK, System.Windows.Forms.Border3DStyle.Adjust);
			this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.BtnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.BtnOK.Location = new System.Drawing.Point(170, 46);
			this.BtnOK.Name = "BtnOK";
			this.BtnOK.TabIndex = 2;
			this.BtnOK.Text = "&Ok";
			base.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			base.ClientSize = new System.Drawing.Size(250, 75);
			base.Controls.Add(this.BtnOK);
			base.Controls.Add(this.Panel);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "TFormMessage";
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Regionalize";
			this.Panel.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		protected override void Dispose(bool Disposing)
		{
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

			set
			{
				this.FMessage = value;
				this.LabelMessage.Text = this.FMessage;
			}
		}

		public TFormMessage() : base()
		{
			this.InitializeComponent();
			// Set after InitializeComponent, it gives the docked label a 4-pixel margin inside the
			// panel.
			this.Panel.DockPadding.All = 4;
		}

		static TFormMessage()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Message.Units.Message).TypeHandle);
		}
	}
}

namespace TriggersUI
{
	partial class TriggerAlertPanel
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pnlHeader = new System.Windows.Forms.Panel();
			this.lblName = new Infragistics.Win.Misc.UltraLabel();
			this.btnClose = new Infragistics.Win.Misc.UltraButton();
			this.lblMessage = new Infragistics.Win.Misc.UltraLabel();
			this.lblCustomMessage = new Infragistics.Win.Misc.UltraLabel();
			this.flashTimer = new System.Windows.Forms.Timer(this.components);
			this.pnlHeader.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlHeader
			// 
			this.pnlHeader.Controls.Add(this.lblName);
			this.pnlHeader.Controls.Add(this.btnClose);
			this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlHeader.Location = new System.Drawing.Point(0, 0);
			this.pnlHeader.Name = "pnlHeader";
			this.pnlHeader.Size = new System.Drawing.Size(138, 22);
			this.pnlHeader.TabIndex = 0;
			// 
			// lblName
			// 
			this.lblName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblName.Location = new System.Drawing.Point(0, 0);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(116, 22);
			this.lblName.TabIndex = 0;
			this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.SystemColors.Control;
			this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnClose.Location = new System.Drawing.Point(116, 0);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(22, 22);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "X";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// lblMessage
			// 
			this.lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblMessage.Location = new System.Drawing.Point(0, 22);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(138, 80);
			this.lblMessage.TabIndex = 1;
			this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblCustomMessage
			// 
			this.lblCustomMessage.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lblCustomMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblCustomMessage.Location = new System.Drawing.Point(0, 102);
			this.lblCustomMessage.Name = "lblCustomMessage";
			this.lblCustomMessage.Size = new System.Drawing.Size(138, 36);
			this.lblCustomMessage.TabIndex = 2;
			this.lblCustomMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// flashTimer
			// 
			this.flashTimer.Interval = 250;
			this.flashTimer.Tick += new System.EventHandler(this.flashTimer_Tick);
			// 
			// TriggerAlertPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.lblCustomMessage);
			this.Controls.Add(this.pnlHeader);
			this.Name = "TriggerAlertPanel";
			this.Size = new System.Drawing.Size(140, 140);
			this.pnlHeader.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel pnlHeader;
		private Infragistics.Win.Misc.UltraLabel lblName;
		private Infragistics.Win.Misc.UltraButton btnClose;
		private Infragistics.Win.Misc.UltraLabel lblMessage;
		private Infragistics.Win.Misc.UltraLabel lblCustomMessage;
		private System.Windows.Forms.Timer flashTimer;
	}
}

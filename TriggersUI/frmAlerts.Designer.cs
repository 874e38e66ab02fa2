namespace TriggersUI
{
	partial class frmAlerts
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.alertPanel = new Infragistics.Win.Misc.UltraTilePanel();
			((System.ComponentModel.ISupportInitialize)(this.alertPanel)).BeginInit();
			this.alertPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// alertPanel
			// 
			this.alertPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.alertPanel.DropAreaBorderStyle = Infragistics.Win.UIElementBorderStyle.Inset;
			this.alertPanel.Location = new System.Drawing.Point(0, 0);
			this.alertPanel.MaximumColumns = 3;
			this.alertPanel.MinimumColumns = 3;
			this.alertPanel.MinimumRows = 2;
			this.alertPanel.Name = "alertPanel";
			this.alertPanel.NormalModeDimensions = new System.Drawing.Size(0, 0);
			this.alertPanel.Size = new System.Drawing.Size(420, 280);
			this.alertPanel.TabIndex = 0;
			// 
			// frmAlerts
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(420, 280);
			this.Controls.Add(this.alertPanel);
			this.MaximizeBox = false;
			this.Name = "frmAlerts";
			this.Text = "Alerts";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTriggerAlert_FormClosing);
			this.Load += new System.EventHandler(this.frmTriggerAlert_Load);
			((System.ComponentModel.ISupportInitialize)(this.alertPanel)).EndInit();
			this.alertPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private Infragistics.Win.Misc.UltraTilePanel alertPanel;
	}
}

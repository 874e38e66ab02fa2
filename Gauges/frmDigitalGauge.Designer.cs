namespace Gauges
{
    partial class frmDigitalGauge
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDigitalGauge));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnReset = new Infragistics.Win.Misc.UltraButton();
            this.btnOptions = new Infragistics.Win.Misc.UltraButton();
            this.lblValue = new Infragistics.Win.Misc.UltraLabel();
            this.lblText = new Infragistics.Win.Misc.UltraLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnReset);
            this.panel1.Controls.Add(this.btnOptions);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 126);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(270, 24);
            this.panel1.TabIndex = 2;
            // 
            // btnReset
            // 
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            this.btnReset.Appearance = appearance1;
            this.btnReset.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnReset.ImageSize = new System.Drawing.Size(18, 18);
            this.btnReset.Location = new System.Drawing.Point(220, 0);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 24);
            this.btnReset.TabIndex = 2;
            this.toolTip1.SetToolTip(this.btnReset, "Reset Gauge");
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnOptions
            // 
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.btnOptions.Appearance = appearance2;
            this.btnOptions.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOptions.ImageSize = new System.Drawing.Size(18, 18);
            this.btnOptions.Location = new System.Drawing.Point(245, 0);
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.Size = new System.Drawing.Size(25, 24);
            this.btnOptions.TabIndex = 1;
            this.toolTip1.SetToolTip(this.btnOptions, "Options");
            this.btnOptions.Click += new System.EventHandler(this.btnOptions_Click);
            // 
            // lblValue
            // 
            this.lblValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.lblValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblValue.Font = new System.Drawing.Font("Arial", 36F, System.Drawing.FontStyle.Bold);
            this.lblValue.ForeColor = System.Drawing.Color.White;
            this.lblValue.Location = new System.Drawing.Point(0, 0);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(270, 88);
            this.lblValue.TabIndex = 0;
            this.lblValue.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblText
            // 
            this.lblText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.lblText.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblText.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.lblText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.lblText.Location = new System.Drawing.Point(0, 88);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(270, 38);
            this.lblText.TabIndex = 1;
            this.lblText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // frmDigitalGauge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(270, 150);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDigitalGauge";
            this.Text = "Digital Gauge";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDigitalGauge_FormClosing);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraLabel lblValue;
        private Infragistics.Win.Misc.UltraLabel lblText;
        private Infragistics.Win.Misc.UltraButton btnOptions;
        private Infragistics.Win.Misc.UltraButton btnReset;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}

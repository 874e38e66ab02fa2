namespace DataReader
{
    partial class frmVirtual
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
            this.chkRandomize = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.cboOption = new System.Windows.Forms.ComboBox();
            this.lblOption = new System.Windows.Forms.Label();
            this.cboMode = new System.Windows.Forms.ComboBox();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.txtMax = new CommonControls.ValueTextBox();
            this.txtMin = new CommonControls.ValueTextBox();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblValue = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.trackValue = new Infragistics.Win.UltraWinEditors.UltraTrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.chkRandomize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackValue)).BeginInit();
            this.SuspendLayout();
            // 
            // chkRandomize
            // 
            this.chkRandomize.AutoSize = true;
            this.chkRandomize.Location = new System.Drawing.Point(12, 19);
            this.chkRandomize.Name = "chkRandomize";
            this.chkRandomize.Size = new System.Drawing.Size(96, 17);
            this.chkRandomize.TabIndex = 0;
            this.chkRandomize.Text = "Random Value";
            this.chkRandomize.CheckedChanged += new System.EventHandler(this.chkRandomize_CheckedChanged);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(239, 30);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(55, 14);
            this.ultraLabel1.TabIndex = 2;
            this.ultraLabel1.Text = "Min Value";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(239, 56);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(58, 14);
            this.ultraLabel2.TabIndex = 4;
            this.ultraLabel2.Text = "Max Value";
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.cboOption);
            this.ultraGroupBox2.Controls.Add(this.lblOption);
            this.ultraGroupBox2.Controls.Add(this.cboMode);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox2.Controls.Add(this.txtMax);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox2.Controls.Add(this.txtMin);
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(485, 81);
            this.ultraGroupBox2.TabIndex = 1;
            this.ultraGroupBox2.Text = "Values";
            // 
            // cboOption
            // 
            this.cboOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOption.FormattingEnabled = true;
            this.cboOption.Location = new System.Drawing.Point(51, 53);
            this.cboOption.Name = "cboOption";
            this.cboOption.Size = new System.Drawing.Size(121, 21);
            this.cboOption.TabIndex = 7;
            this.cboOption.SelectedIndexChanged += new System.EventHandler(this.cboOption_SelectedIndexChanged);
            this.cboOption.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cboOption_Format);
            // 
            // lblOption
            // 
            this.lblOption.AutoSize = true;
            this.lblOption.Location = new System.Drawing.Point(12, 56);
            this.lblOption.Name = "lblOption";
            this.lblOption.Size = new System.Drawing.Size(38, 13);
            this.lblOption.TabIndex = 6;
            this.lblOption.Text = "Option";
            // 
            // cboMode
            // 
            this.cboMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMode.FormattingEnabled = true;
            this.cboMode.Location = new System.Drawing.Point(51, 27);
            this.cboMode.Name = "cboMode";
            this.cboMode.Size = new System.Drawing.Size(159, 21);
            this.cboMode.TabIndex = 1;
            this.cboMode.SelectedIndexChanged += new System.EventHandler(this.cboMode_ValueChanged);
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(12, 30);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(33, 14);
            this.ultraLabel4.TabIndex = 0;
            this.ultraLabel4.Text = "Mode";
            // 
            // txtMax
            // 
            this.txtMax.Location = new System.Drawing.Point(300, 51);
            this.txtMax.Name = "txtMax";
            this.txtMax.Size = new System.Drawing.Size(125, 20);
            this.txtMax.TabIndex = 5;
            this.txtMax.Value = null;
            this.txtMax.OnValueChanged += new CommonControls.ValueTextBox.ValueChanged(this.txtMax_OnValueChanged);
            // 
            // txtMin
            // 
            this.txtMin.Location = new System.Drawing.Point(300, 25);
            this.txtMin.Name = "txtMin";
            this.txtMin.Size = new System.Drawing.Size(125, 20);
            this.txtMin.TabIndex = 3;
            this.txtMin.Value = null;
            this.txtMin.OnValueChanged += new CommonControls.ValueTextBox.ValueChanged(this.txtMin_OnValueChanged);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.lblValue);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Controls.Add(this.trackValue);
            this.ultraGroupBox1.Controls.Add(this.chkRandomize);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 81);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(485, 82);
            this.ultraGroupBox1.TabIndex = 2;
            this.ultraGroupBox1.Text = "Generator";
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.Location = new System.Drawing.Point(285, 22);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(12, 14);
            this.lblValue.TabIndex = 3;
            this.lblValue.Text = "X";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(246, 22);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(36, 14);
            this.ultraLabel3.TabIndex = 2;
            this.ultraLabel3.Text = "Value:";
            // 
            // trackValue
            // 
            this.trackValue.Location = new System.Drawing.Point(12, 42);
            this.trackValue.MaxValue = 100;
            this.trackValue.Name = "trackValue";
            this.trackValue.Size = new System.Drawing.Size(461, 29);
            this.trackValue.TabIndex = 1;
            this.trackValue.ValueChanged += new System.EventHandler(this.trackValue_ValueChanged);
            // 
            // frmVirtual
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(485, 162);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.ultraGroupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmVirtual";
            this.Text = "Virtual Meter";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmVirtual_FormClosing);
            this.Load += new System.EventHandler(this.frmVirtual_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chkRandomize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackValue)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkRandomize;
        private CommonControls.ValueTextBox txtMax;
        private CommonControls.ValueTextBox txtMin;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraLabel lblValue;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTrackBar trackValue;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private System.Windows.Forms.ComboBox cboMode;
        private System.Windows.Forms.ComboBox cboOption;
        private System.Windows.Forms.Label lblOption;
    }
}

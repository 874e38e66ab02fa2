namespace TriggersUI
{
	partial class frmEditCondition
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
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtMax = new CommonControls.ValueTextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.txtMin = new CommonControls.ValueTextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txtValue = new CommonControls.ValueTextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.cboDeltaMode = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.cboMode = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cboValueType = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cboMeter = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btnAccept = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtMax);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.txtMin);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.txtValue);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.cboDeltaMode);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.cboMode);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.cboValueType);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.cboMeter);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(371, 192);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			// 
			// txtMax
			// 
			this.txtMax.Location = new System.Drawing.Point(253, 157);
			this.txtMax.Name = "txtMax";
			this.txtMax.Size = new System.Drawing.Size(90, 20);
			this.txtMax.TabIndex = 13;
			this.txtMax.Value = null;
			this.txtMax.Validating += new System.ComponentModel.CancelEventHandler(this.txtMax_Validating);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(220, 160);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(27, 13);
			this.label7.TabIndex = 12;
			this.label7.Text = "Max";
			// 
			// txtMin
			// 
			this.txtMin.Location = new System.Drawing.Point(105, 157);
			this.txtMin.Name = "txtMin";
			this.txtMin.Size = new System.Drawing.Size(90, 20);
			this.txtMin.TabIndex = 11;
			this.txtMin.Value = null;
			this.txtMin.Validating += new System.ComponentModel.CancelEventHandler(this.txtMin_Validating);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(12, 160);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(24, 13);
			this.label6.TabIndex = 10;
			this.label6.Text = "Min";
			// 
			// txtValue
			// 
			this.txtValue.Location = new System.Drawing.Point(105, 131);
			this.txtValue.Name = "txtValue";
			this.txtValue.Size = new System.Drawing.Size(148, 20);
			this.txtValue.TabIndex = 9;
			this.txtValue.Value = null;
			this.txtValue.Validating += new System.ComponentModel.CancelEventHandler(this.txtValue_Validating);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 134);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(34, 13);
			this.label5.TabIndex = 8;
			this.label5.Text = "Value";
			// 
			// cboDeltaMode
			// 
			this.cboDeltaMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDeltaMode.FormattingEnabled = true;
			this.cboDeltaMode.Location = new System.Drawing.Point(105, 104);
			this.cboDeltaMode.Name = "cboDeltaMode";
			this.cboDeltaMode.Size = new System.Drawing.Size(148, 21);
			this.cboDeltaMode.TabIndex = 7;
			this.cboDeltaMode.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cboEnum_Format);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 107);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(62, 13);
			this.label4.TabIndex = 6;
			this.label4.Text = "Delta Mode";
			// 
			// cboMode
			// 
			this.cboMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboMode.FormattingEnabled = true;
			this.cboMode.Location = new System.Drawing.Point(105, 77);
			this.cboMode.Name = "cboMode";
			this.cboMode.Size = new System.Drawing.Size(148, 21);
			this.cboMode.TabIndex = 5;
			this.cboMode.SelectedIndexChanged += new System.EventHandler(this.cboMode_SelectedIndexChanged);
			this.cboMode.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cboEnum_Format);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 80);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(34, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Mode";
			// 
			// cboValueType
			// 
			this.cboValueType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboValueType.FormattingEnabled = true;
			this.cboValueType.Location = new System.Drawing.Point(105, 50);
			this.cboValueType.Name = "cboValueType";
			this.cboValueType.Size = new System.Drawing.Size(148, 21);
			this.cboValueType.TabIndex = 3;
			this.cboValueType.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cboEnum_Format);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 53);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(61, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Value Type";
			// 
			// cboMeter
			// 
			this.cboMeter.DisplayMember = "Name";
			this.cboMeter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboMeter.FormattingEnabled = true;
			this.cboMeter.Location = new System.Drawing.Point(105, 23);
			this.cboMeter.Name = "cboMeter";
			this.cboMeter.Size = new System.Drawing.Size(238, 21);
			this.cboMeter.TabIndex = 1;
			this.cboMeter.ValueMember = "Key";
			this.cboMeter.Validating += new System.ComponentModel.CancelEventHandler(this.cboMeter_Validating);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 26);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(34, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Meter";
			// 
			// btnAccept
			// 
			this.btnAccept.Location = new System.Drawing.Point(203, 198);
			this.btnAccept.Name = "btnAccept";
			this.btnAccept.Size = new System.Drawing.Size(75, 23);
			this.btnAccept.TabIndex = 0;
			this.btnAccept.Text = "Accept";
			this.btnAccept.UseVisualStyleBackColor = true;
			this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.CausesValidation = false;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(284, 198);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// frmEditCondition
			// 
			this.AcceptButton = this.btnAccept;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(371, 233);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnAccept);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmEditCondition";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Edit Condition";
			this.Load += new System.EventHandler(this.frmEditCondition_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cboMeter;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cboValueType;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cboMode;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox cboDeltaMode;
		private System.Windows.Forms.Label label5;
		private CommonControls.ValueTextBox txtValue;
		private System.Windows.Forms.Label label6;
		private CommonControls.ValueTextBox txtMin;
		private System.Windows.Forms.Label label7;
		private CommonControls.ValueTextBox txtMax;
		private System.Windows.Forms.Button btnAccept;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ErrorProvider errorProvider1;
	}
}

using System;
using System.Linq;

namespace TriggersUI
{
	partial class frmEditTrigger : System.Windows.Forms.Form
	{
		public enum ModeEnum
		{
			ADD,
			EDIT
		};

		private System.ComponentModel.IContainer components = null;
		private ModeEnum _mode;

		public Triggers.Trigger Trigger { get; set; }

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox chkEnabled;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnAccept;
		private System.Windows.Forms.ListBox lstConditions;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private System.Windows.Forms.ListBox lstAlerts;
		private Infragistics.Win.Misc.UltraButton btnDelCondition;
		private System.Windows.Forms.ToolTip toolTip1;
		private Infragistics.Win.Misc.UltraButton btnEditCondition;
		private Infragistics.Win.Misc.UltraButton btnAddCondition;
		private Infragistics.Win.Misc.UltraButton btnDelAlert;
		private Infragistics.Win.Misc.UltraButton btnEditAlert;
		private Infragistics.Win.Misc.UltraButton btnAddAlert;

		public ModeEnum Mode
		{
			get { return _mode; }
			set
			{
				_mode = value;
				if (_mode == ModeEnum.ADD)
				{
					this.Text = "Add Trigger";
				}
				else if (_mode == ModeEnum.EDIT)
				{
					this.Text = "Edit Trigger";
				}
			}
		}

		public frmEditTrigger()
		{
			InitializeComponent();
		}

		private void btnAddCondition_Click(object sender, EventArgs e)
		{
			frmEditCondition frm = new frmEditCondition();
			frm.Mode = TriggersUI.frmEditCondition.ModeEnum.ADD;
			if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				Trigger.AddCondition(frm.TriggerCondition);
				BindConditions();
			}
			frm.Dispose();
		}

		private void frmEditTrigger_Load(object sender, EventArgs e)
		{
			if (Meters.MeterManager.List().Count() == 0)
			{
				System.Windows.Forms.MessageBox.Show("There are no Meters defined. Please add a meter first", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}

			if (Mode == TriggersUI.frmEditTrigger.ModeEnum.ADD)
			{
				Trigger = new Triggers.Trigger();
			}
			else
			{
				BindConditions();
				BindAlerts();

				txtName.Text = Trigger.Name;
				chkEnabled.Checked = Trigger.Enabled;
			}
		}

		private void BindConditions()
		{
			lstConditions.DataSource = Trigger.Conditions;
		}

		private void BindAlerts()
		{
			lstAlerts.DataSource = Trigger.Alerts;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}

		private void btnAccept_Click(object sender, EventArgs e)
		{
			if (!this.ValidateChildren())
				return;

			if(Trigger.Conditions.Count() == 0)
			{
				System.Windows.Forms.MessageBox.Show("You have not specified any conditions.", "Aborted", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			}
			else if(Trigger.Alerts.Count() == 0)
			{
				System.Windows.Forms.MessageBox.Show("You have not specified any alerts.", "Aborted", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			}
			else
			{
				Trigger.Name = txtName.Text;
				Trigger.Enabled = chkEnabled.Checked;
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.Close();
			}
		}

		private void btnAddAlert_Click(object sender, EventArgs e)
		{
			frmEditAlert dlg = new TriggersUI.frmEditAlert();
			dlg.Mode = TriggersUI.frmEditAlert.ModeEnum.ADD;
			if(dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				Trigger.AddAlert(dlg.TriggerAlert);
				BindAlerts();
			}
			dlg.Dispose();
		}

		private void btnDelAlert_Click(object sender, EventArgs e)
		{
			if (lstAlerts.SelectedItem == null)
				return;

			Trigger.DeleteAlert(lstAlerts.SelectedItem as Triggers.TriggerAlert);
			BindAlerts();
		}

		private void txtName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (String.IsNullOrWhiteSpace(txtName.Text))
			{
				errorProvider1.SetError(txtName, "Specify a Name");
				e.Cancel = true;
			}
			else
				errorProvider1.SetError(txtName, "");
		}

		private void btnDelCondition_Click(object sender, EventArgs e)
		{
			if (lstConditions.SelectedItem == null)
				return;

			Trigger.DeleteCondition((Triggers.TriggerCondition)lstConditions.SelectedItem);
			BindConditions();
		}

		private void btnEditCondition_Click(object sender, EventArgs e)
		{
			if (lstConditions.SelectedItem == null)
				return;

			frmEditCondition dlg = new frmEditCondition() { Mode = TriggersUI.frmEditCondition.ModeEnum.EDIT, TriggerCondition = (Triggers.TriggerCondition)lstConditions.SelectedItem };
			if(dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				BindConditions();
			}
			dlg.Dispose();
		}

		private void lstConditions_DoubleClick(object sender, EventArgs e)
		{
			btnEditCondition_Click(sender, e);
		}

		private void btnEditAlert_Click(object sender, EventArgs e)
		{
			if (lstAlerts.SelectedItem == null)
				return;

			frmEditAlert dlg = new frmEditAlert() { Mode = TriggersUI.frmEditAlert.ModeEnum.EDIT, TriggerAlert = (Triggers.TriggerAlert)lstAlerts.SelectedItem };
			if(dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				BindAlerts();
			}
			dlg.Dispose();
		}

		private void lstAlerts_DoubleClick(object sender, EventArgs e)
		{
			btnEditAlert_Click(sender, e);
		}
		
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
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditTrigger));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtName = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.chkEnabled = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btnDelCondition = new Infragistics.Win.Misc.UltraButton();
			this.btnEditCondition = new Infragistics.Win.Misc.UltraButton();
			this.btnAddCondition = new Infragistics.Win.Misc.UltraButton();
			this.lstConditions = new System.Windows.Forms.ListBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.btnDelAlert = new Infragistics.Win.Misc.UltraButton();
			this.btnEditAlert = new Infragistics.Win.Misc.UltraButton();
			this.btnAddAlert = new Infragistics.Win.Misc.UltraButton();
			this.lstAlerts = new System.Windows.Forms.ListBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnAccept = new System.Windows.Forms.Button();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtName);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.chkEnabled);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(588, 60);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Settings";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(59, 25);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(241, 20);
			this.txtName.TabIndex = 1;
			this.txtName.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(18, 28);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(35, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Name";
			// 
			// chkEnabled
			// 
			this.chkEnabled.AutoSize = true;
			this.chkEnabled.Location = new System.Drawing.Point(450, 28);
			this.chkEnabled.Name = "chkEnabled";
			this.chkEnabled.Size = new System.Drawing.Size(65, 17);
			this.chkEnabled.TabIndex = 2;
			this.chkEnabled.Text = "Enabled";
			this.chkEnabled.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.btnDelCondition);
			this.groupBox2.Controls.Add(this.btnEditCondition);
			this.groupBox2.Controls.Add(this.btnAddCondition);
			this.groupBox2.Controls.Add(this.lstConditions);
			this.groupBox2.Location = new System.Drawing.Point(12, 78);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(336, 178);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Conditions (All Conditions Must Be Satisfied)";
			// 
			// btnDelCondition
			// 
			appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
			this.btnDelCondition.Appearance = appearance1;
			this.btnDelCondition.Location = new System.Drawing.Point(78, 142);
			this.btnDelCondition.Name = "btnDelCondition";
			this.btnDelCondition.Size = new System.Drawing.Size(30, 30);
			this.btnDelCondition.TabIndex = 2;
			this.toolTip1.SetToolTip(this.btnDelCondition, "Delete Condition");
			this.btnDelCondition.Click += new System.EventHandler(this.btnDelCondition_Click);
			// 
			// btnEditCondition
			// 
			appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
			this.btnEditCondition.Appearance = appearance2;
			this.btnEditCondition.Location = new System.Drawing.Point(42, 142);
			this.btnEditCondition.Name = "btnEditCondition";
			this.btnEditCondition.Size = new System.Drawing.Size(30, 30);
			this.btnEditCondition.TabIndex = 1;
			this.toolTip1.SetToolTip(this.btnEditCondition, "Edit Condition");
			this.btnEditCondition.Click += new System.EventHandler(this.btnEditCondition_Click);
			// 
			// btnAddCondition
			// 
			appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
			this.btnAddCondition.Appearance = appearance3;
			this.btnAddCondition.Location = new System.Drawing.Point(6, 142);
			this.btnAddCondition.Name = "btnAddCondition";
			this.btnAddCondition.Size = new System.Drawing.Size(30, 30);
			this.btnAddCondition.TabIndex = 0;
			this.toolTip1.SetToolTip(this.btnAddCondition, "Add Condition");
			this.btnAddCondition.Click += new System.EventHandler(this.btnAddCondition_Click);
			// 
			// lstConditions
			// 
			this.lstConditions.Dock = System.Windows.Forms.DockStyle.Top;
			this.lstConditions.FormattingEnabled = true;
			this.lstConditions.Location = new System.Drawing.Point(3, 16);
			this.lstConditions.Name = "lstConditions";
			this.lstConditions.Size = new System.Drawing.Size(330, 121);
			this.lstConditions.TabIndex = 3;
			this.lstConditions.DoubleClick += new System.EventHandler(this.lstConditions_DoubleClick);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.btnDelAlert);
			this.groupBox3.Controls.Add(this.btnEditAlert);
			this.groupBox3.Controls.Add(this.btnAddAlert);
			this.groupBox3.Controls.Add(this.lstAlerts);
			this.groupBox3.Location = new System.Drawing.Point(354, 78);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(246, 178);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Alerts";
			// 
			// btnDelAlert
			// 
			appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
			this.btnDelAlert.Appearance = appearance4;
			this.btnDelAlert.Location = new System.Drawing.Point(78, 142);
			this.btnDelAlert.Name = "btnDelAlert";
			this.btnDelAlert.Size = new System.Drawing.Size(30, 30);
			this.btnDelAlert.TabIndex = 2;
			this.toolTip1.SetToolTip(this.btnDelAlert, "Delete Alert");
			this.btnDelAlert.Click += new System.EventHandler(this.btnDelAlert_Click);
			// 
			// btnEditAlert
			// 
			appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
			this.btnEditAlert.Appearance = appearance5;
			this.btnEditAlert.Location = new System.Drawing.Point(42, 142);
			this.btnEditAlert.Name = "btnEditAlert";
			this.btnEditAlert.Size = new System.Drawing.Size(30, 30);
			this.btnEditAlert.TabIndex = 1;
			this.toolTip1.SetToolTip(this.btnEditAlert, "Edit Alert");
			this.btnEditAlert.Click += new System.EventHandler(this.btnEditAlert_Click);
			// 
			// btnAddAlert
			// 
			appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
			this.btnAddAlert.Appearance = appearance6;
			this.btnAddAlert.Location = new System.Drawing.Point(6, 142);
			this.btnAddAlert.Name = "btnAddAlert";
			this.btnAddAlert.Size = new System.Drawing.Size(30, 30);
			this.btnAddAlert.TabIndex = 0;
			this.toolTip1.SetToolTip(this.btnAddAlert, "Add Alert");
			this.btnAddAlert.Click += new System.EventHandler(this.btnAddAlert_Click);
			// 
			// lstAlerts
			// 
			this.lstAlerts.FormattingEnabled = true;
			this.lstAlerts.Location = new System.Drawing.Point(6, 19);
			this.lstAlerts.Name = "lstAlerts";
			this.lstAlerts.Size = new System.Drawing.Size(234, 121);
			this.lstAlerts.TabIndex = 0;
			this.lstAlerts.DoubleClick += new System.EventHandler(this.lstAlerts_DoubleClick);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(525, 262);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnAccept
			// 
			this.btnAccept.Location = new System.Drawing.Point(444, 262);
			this.btnAccept.Name = "btnAccept";
			this.btnAccept.Size = new System.Drawing.Size(75, 23);
			this.btnAccept.TabIndex = 0;
			this.btnAccept.Text = "Accept";
			this.btnAccept.UseVisualStyleBackColor = true;
			this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// frmEditTrigger
			// 
			this.AcceptButton = this.btnAccept;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(612, 297);
			this.Controls.Add(this.btnAccept);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmEditTrigger";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Edit Trigger";
			this.Load += new System.EventHandler(this.frmEditTrigger_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}

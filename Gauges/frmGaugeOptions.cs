/*
 * Edits a gauge's GaugeSettings in a modal dialog. On Load, the meter lists and enum lists are
 * bound, any existing Settings values are copied into the controls, and UpdateControls turns on
 * the controls that fit the combine choice and the gauge kind. Accept runs the Validating handlers
 * through ValidateChildren. If they all pass, it writes every control back into Settings and
 * closes with OK. Cancel closes without changing Settings. Set IsDigital before the form loads,
 * because UpdateControls reads it.
 */
namespace Gauges
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Utils;

    public class frmGaugeOptions : Form
    {
        /// <summary>
        /// Shared with the caller both ways: Load reads it if it is not null, and Accept overwrites
        /// its fields, so it must be assigned before Accept is clicked.
        /// </summary>
        internal GaugeSettings Settings;
        private GroupBox groupBox1;
        private ComboBox cboMeter2;
        private ComboBox cboFunction;
        private Label label3;
        private Label label2;
        private ComboBox cboMeter1;
        private Label label1;
        private Button btnAccept;
        private Button btnCancel;
        private CheckBox chkCombine;
        private Label label7;
        private Label label6;
        private ComboBox cboM2Value;
        private ComboBox cboM1Value;
        private Panel panel1;
        private Panel panel2;
        private GroupBox pnlSettings;
        private CheckBox chkShowMax;
        private CheckBox chkShowMin;
        private CheckBox chkAutoRange;
        private TextBox txtSymbol;
        private Label label11;
        private ErrorProvider errorProvider1;
        private Panel pnlRange;
        private NumericUpDown numMinorTicks;
        private Label label8;
        private NumericUpDown numMajorTicks;
        private Label label9;
        private NumericUpDown numTickFreq;
        private Label label10;
        private CommonControls.ValueTextBox txtMax;
        private CommonControls.ValueTextBox txtMin;
        private Label label5;
        private Label label4;
        private IContainer components = null;
        private bool isDigital;
        private ModeEnum mode;

        public frmGaugeOptions()
        {
            this.InitializeComponent();
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
            // AutoValidate is disabled, so the Validating handlers run only here. If any of them
            // sets e.Cancel, the dialog stays open and Settings is unchanged.
            if (base.ValidateChildren())
            {
                base.DialogResult = DialogResult.OK;
                this.Settings.CombineMeters = this.chkCombine.Checked;
                this.Settings.MajorTick = (int) this.numMajorTicks.Value;
                this.Settings.MinorTick = (int) this.numMinorTicks.Value;
                this.Settings.TickFrequency = (double) this.numTickFreq.Value;
                this.Settings.MaxValue = this.txtMax.Value;
                this.Settings.MinValue = this.txtMin.Value;
                this.Settings.Meter1Key = (string) this.cboMeter1.SelectedValue;
                this.Settings.Meter1ValueType = (Enums.ValueTypeEnum) this.cboM1Value.SelectedItem;
                // When meters are not combined, the second meter key is stored as null even though
                // its combo still has a selection. The second value type is stored in every case.
                this.Settings.Meter2Key = this.chkCombine.Checked ? ((string) this.cboMeter2.SelectedValue) : null;
                this.Settings.Meter2ValueType = (Enums.ValueTypeEnum) this.cboM2Value.SelectedItem;
                this.Settings.ShowMax = this.chkShowMax.Checked;
                this.Settings.ShowMin = this.chkShowMin.Checked;
                this.Settings.AutoRange = this.chkAutoRange.Checked;
                this.Settings.CombineFunction = (FunctionEnum) this.cboFunction.SelectedItem;
                this.Settings.Symbol = this.txtSymbol.Text;
                base.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel has CausesValidation off, so it can close the dialog even while a field
            // fails validation.
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        private void BindData()
        {
            // Both meter combos show Name and use Key as their value, so SelectedValue is a meter
            // key. Setting SelectedIndex to 0 below throws ArgumentOutOfRangeException if the list
            // is empty.
            this.cboMeter1.DataSource = Meters.MeterManager.List();
            this.cboMeter2.DataSource = Meters.MeterManager.List();
            this.cboFunction.DataSource = Enum.GetValues(typeof(FunctionEnum));
            this.cboM1Value.DataSource = Enum.GetValues(typeof(Enums.ValueTypeEnum));
            this.cboM2Value.DataSource = Enum.GetValues(typeof(Enums.ValueTypeEnum));
            this.cboMeter1.SelectedIndex = 0;
            this.cboMeter2.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows each function by its enum description. Any exception is swallowed, and the item
        /// keeps its default text.
        /// </summary>
        private void cboFunction_Format(object sender, ListControlConvertEventArgs e)
        {
            try
            {
                FunctionEnum valueType = (FunctionEnum) e.ListItem;
                e.Value = Common.GetEnumDescription(valueType);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A function is required only when meters are combined.
        /// </summary>
        private void cboFunction_Validating(object sender, CancelEventArgs e)
        {
            if (this.chkCombine.Checked && (this.cboFunction.SelectedItem == null))
            {
                this.errorProvider1.SetError(this.cboFunction, "Select a Function");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Shows each value type by its enum description. Failures are swallowed, as in
        /// cboFunction_Format.
        /// </summary>
        private void cboM1Value_Format(object sender, ListControlConvertEventArgs e)
        {
            try
            {
                Enums.ValueTypeEnum valueType = (Enums.ValueTypeEnum) e.ListItem;
                e.Value = Common.GetEnumDescription(valueType);
            }
            catch (Exception)
            {
            }
        }

        private void cboM2Value_Format(object sender, ListControlConvertEventArgs e)
        {
            try
            {
                Enums.ValueTypeEnum valueType = (Enums.ValueTypeEnum) e.ListItem;
                e.Value = Common.GetEnumDescription(valueType);
            }
            catch (Exception)
            {
            }
        }

        private void cboM2Value_Validating(object sender, CancelEventArgs e)
        {
            if (this.chkCombine.Checked && (this.cboM2Value.SelectedItem == null))
            {
                this.errorProvider1.SetError(this.cboM2Value, "Select a Value");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The first meter is always required, whether or not meters are combined.
        /// </summary>
        private void cboMeter1_Validating(object sender, CancelEventArgs e)
        {
            if (this.cboMeter1.SelectedItem == null)
            {
                this.errorProvider1.SetError(this.cboMeter1, "Select a Meter");
                e.Cancel = true;
            }
        }

        private void cboMeter2_Validating(object sender, CancelEventArgs e)
        {
            if (this.chkCombine.Checked && (this.cboMeter2.SelectedItem == null))
            {
                this.errorProvider1.SetError(this.cboMeter2, "Select a Meter");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Auto ranging disables the min, max and tick controls, but Accept still saves their
        /// values.
        /// </summary>
        private void chkAutoRange_CheckedChanged(object sender, EventArgs e)
        {
            this.pnlRange.Enabled = !this.chkAutoRange.Checked;
        }

        private void chkCombine_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateControls();
        }

        /// <summary>
        /// components owns errorProvider1, so disposing it releases the provider before the base
        /// form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BindData must run first, so that the SelectedItem and SelectedValue assignments below
        /// find matching items.
        /// </summary>
        private void frmGaugeOptions_Load(object sender, EventArgs e)
        {
            this.BindData();
            if (this.Settings != null)
            {
                // A stored bound that is empty leaves the box at its designer value of null.
                if (this.Settings.MaxValue.HasValue)
                {
                    this.txtMax.Value = this.Settings.MaxValue;
                }
                if (this.Settings.MinValue.HasValue)
                {
                    this.txtMin.Value = this.Settings.MinValue;
                }
                this.txtSymbol.Text = this.Settings.Symbol;
                // Setting Checked raises CheckedChanged only when the value changes. Because the
                // box starts unchecked and pnlRange starts enabled, the panel stays in step with
                // the loaded AutoRange.
                this.chkAutoRange.Checked = this.Settings.AutoRange;
                this.chkCombine.Checked = this.Settings.CombineMeters;
                this.chkShowMax.Checked = this.Settings.ShowMax;
                this.chkShowMin.Checked = this.Settings.ShowMin;
                // The numeric boxes keep the default range of 0 to 100, so a stored value outside
                // it throws ArgumentOutOfRangeException here. The designer defaults are 10, 2 and
                // 1.00.
                this.numMajorTicks.Value = this.Settings.MajorTick;
                this.numMinorTicks.Value = this.Settings.MinorTick;
                this.numTickFreq.Value = (decimal) this.Settings.TickFrequency;
                this.cboFunction.SelectedItem = this.Settings.CombineFunction;
                this.cboM1Value.SelectedItem = this.Settings.Meter1ValueType;
                this.cboM2Value.SelectedItem = this.Settings.Meter2ValueType;
                // A null stored key falls back to the first item's Key, which assumes each item is
                // a Meters.Meter.
                this.cboMeter1.SelectedValue = this.Settings.Meter1Key ?? ((Meters.Meter) this.cboMeter1.Items[0]).Key;
                this.cboMeter2.SelectedValue = this.Settings.Meter2Key ?? ((Meters.Meter) this.cboMeter2.Items[0]).Key;
            }
            // Runs even when Settings is null, so the combine-dependent controls and the digital
            // lock are still applied.
            this.UpdateControls();
        }

        /// <summary>
        /// Turns off automatic validation so that checks wait for Accept, makes Accept and Cancel
        /// the Enter and Escape buttons, and limits Symbol to three characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.groupBox1 = new GroupBox();
            this.txtSymbol = new TextBox();
            this.label11 = new Label();
            this.cboM2Value = new ComboBox();
            this.cboM1Value = new ComboBox();
            this.label7 = new Label();
            this.label6 = new Label();
            this.chkCombine = new CheckBox();
            this.cboMeter2 = new ComboBox();
            this.cboFunction = new ComboBox();
            this.label3 = new Label();
            this.label2 = new Label();
            this.cboMeter1 = new ComboBox();
            this.label1 = new Label();
            this.btnAccept = new Button();
            this.btnCancel = new Button();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.pnlSettings = new GroupBox();
            this.pnlRange = new Panel();
            this.numMinorTicks = new NumericUpDown();
            this.label8 = new Label();
            this.numMajorTicks = new NumericUpDown();
            this.label9 = new Label();
            this.numTickFreq = new NumericUpDown();
            this.label10 = new Label();
            this.txtMax = new CommonControls.ValueTextBox();
            this.txtMin = new CommonControls.ValueTextBox();
            this.label5 = new Label();
            this.label4 = new Label();
            this.chkShowMax = new CheckBox();
            this.chkShowMin = new CheckBox();
            this.chkAutoRange = new CheckBox();
            this.errorProvider1 = new ErrorProvider(this.components);
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlSettings.SuspendLayout();
            this.pnlRange.SuspendLayout();
            this.numMinorTicks.BeginInit();
            this.numMajorTicks.BeginInit();
            this.numTickFreq.BeginInit();
            ((ISupportInitialize) this.errorProvider1).BeginInit();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.txtSymbol);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.cboM2Value);
            this.groupBox1.Controls.Add(this.cboM1Value);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.chkCombine);
            this.groupBox1.Controls.Add(this.cboMeter2);
            this.groupBox1.Controls.Add(this.cboFunction);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cboMeter1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(470, 133);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Meter Source";
            this.txtSymbol.Location = new Point(61, 104);
            this.txtSymbol.MaxLength = 3;
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new Size(54, 20);
            this.txtSymbol.TabIndex = 0;
            this.label11.AutoSize = true;
            this.label11.Location = new Point(12, 107);
            this.label11.Name = "label11";
            this.label11.Size = new Size(41, 13);
            this.label11.TabIndex = 12;
            this.label11.Text = "Symbol";
            this.cboM2Value.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboM2Value.FormattingEnabled = true;
            this.cboM2Value.Location = new Point(308, 81);
            this.cboM2Value.Name = "cboM2Value";
            this.cboM2Value.Size = new Size(80, 21);
            this.cboM2Value.TabIndex = 11;
            this.cboM2Value.Format += new ListControlConvertEventHandler(this.cboM2Value_Format);
            this.cboM2Value.Validating += new CancelEventHandler(this.cboM2Value_Validating);
            this.cboM1Value.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboM1Value.FormattingEnabled = true;
            this.cboM1Value.Location = new Point(308, 23);
            this.cboM1Value.Name = "cboM1Value";
            this.cboM1Value.Size = new Size(80, 21);
            this.cboM1Value.TabIndex = 3;
            this.cboM1Value.Format += new ListControlConvertEventHandler(this.cboM1Value_Format);
            this.label7.AutoSize = true;
            this.label7.Location = new Point(254, 84);
            this.label7.Name = "label7";
            this.label7.Size = new Size(34, 13);
            this.label7.TabIndex = 10;
            this.label7.Text = "Value";
            this.label6.AutoSize = true;
            this.label6.Location = new Point(254, 26);
            this.label6.Name = "label6";
            this.label6.Size = new Size(34, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Value";
            this.chkCombine.AutoSize = true;
            this.chkCombine.Location = new Point(61, 54);
            this.chkCombine.Name = "chkCombine";
            this.chkCombine.Size = new Size(132, 17);
            this.chkCombine.TabIndex = 5;
            this.chkCombine.Text = "Combine Meter Values";
            this.chkCombine.UseVisualStyleBackColor = true;
            this.chkCombine.CheckedChanged += new EventHandler(this.chkCombine_CheckedChanged);
            this.cboMeter2.DisplayMember = "Name";
            this.cboMeter2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboMeter2.Enabled = false;
            this.cboMeter2.FormattingEnabled = true;
            this.cboMeter2.Location = new Point(61, 77);
            this.cboMeter2.Name = "cboMeter2";
            this.cboMeter2.Size = new Size(173, 21);
            this.cboMeter2.TabIndex = 9;
            this.cboMeter2.ValueMember = "Key";
            this.cboMeter2.Validating += new CancelEventHandler(this.cboMeter2_Validating);
            this.cboFunction.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboFunction.Enabled = false;
            this.cboFunction.FormattingEnabled = true;
            this.cboFunction.Location = new Point(308, 54);
            this.cboFunction.Name = "cboFunction";
            this.cboFunction.Size = new Size(80, 21);
            this.cboFunction.TabIndex = 7;
            this.cboFunction.Format += new ListControlConvertEventHandler(this.cboFunction_Format);
            this.cboFunction.Validating += new CancelEventHandler(this.cboFunction_Validating);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(254, 57);
            this.label3.Name = "label3";
            this.label3.Size = new Size(48, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Function";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 80);
            this.label2.Name = "label2";
            this.label2.Size = new Size(43, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Meter 2";
            this.cboMeter1.DisplayMember = "Name";
            this.cboMeter1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboMeter1.FormattingEnabled = true;
            this.cboMeter1.Location = new Point(61, 23);
            this.cboMeter1.Name = "cboMeter1";
            this.cboMeter1.Size = new Size(173, 21);
            this.cboMeter1.TabIndex = 1;
            this.cboMeter1.ValueMember = "Key";
            this.cboMeter1.Validating += new CancelEventHandler(this.cboMeter1_Validating);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 26);
            this.label1.Name = "label1";
            this.label1.Size = new Size(43, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Meter 1";
            this.btnAccept.Location = new Point(24, 9);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new Size(75, 23);
            this.btnAccept.TabIndex = 0;
            this.btnAccept.Text = "Accept";
            this.btnAccept.UseVisualStyleBackColor = true;
            this.btnAccept.Click += new EventHandler(this.btnAccept_Click);
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(105, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 278);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(470, 44);
            this.panel1.TabIndex = 4;
            this.panel2.Controls.Add(this.btnAccept);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Dock = DockStyle.Right;
            this.panel2.Location = new Point(270, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(200, 44);
            this.panel2.TabIndex = 0;
            this.pnlSettings.Controls.Add(this.pnlRange);
            this.pnlSettings.Controls.Add(this.chkShowMax);
            this.pnlSettings.Controls.Add(this.chkShowMin);
            this.pnlSettings.Controls.Add(this.chkAutoRange);
            this.pnlSettings.Dock = DockStyle.Fill;
            this.pnlSettings.Location = new Point(0, 133);
            this.pnlSettings.Name = "pnlSettings";
            this.pnlSettings.Size = new Size(470, 145);
            this.pnlSettings.TabIndex = 5;
            this.pnlSettings.TabStop = false;
            this.pnlSettings.Text = "Settings";
            this.pnlRange.Controls.Add(this.numMinorTicks);
            this.pnlRange.Controls.Add(this.label8);
            this.pnlRange.Controls.Add(this.numMajorTicks);
            this.pnlRange.Controls.Add(this.label9);
            this.pnlRange.Controls.Add(this.numTickFreq);
            this.pnlRange.Controls.Add(this.label10);
            this.pnlRange.Controls.Add(this.txtMax);
            this.pnlRange.Controls.Add(this.txtMin);
            this.pnlRange.Controls.Add(this.label5);
            this.pnlRange.Controls.Add(this.label4);
            this.pnlRange.Location = new Point(6, 42);
            this.pnlRange.Name = "pnlRange";
            this.pnlRange.Size = new Size(458, 100);
            this.pnlRange.TabIndex = 28;
            this.numMinorTicks.Location = new Point(324, 67);
            this.numMinorTicks.Name = "numMinorTicks";
            this.numMinorTicks.Size = new Size(88, 20);
            this.numMinorTicks.TabIndex = 9;
            this.numMinorTicks.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.label8.AutoSize = true;
            this.label8.Location = new Point(234, 67);
            this.label8.Name = "label8";
            this.label8.Size = new Size(84, 13);
            this.label8.TabIndex = 8;
            this.label8.Text = "Minor Tick Freq.";
            this.numMajorTicks.Location = new Point(115, 65);
            this.numMajorTicks.Name = "numMajorTicks";
            this.numMajorTicks.Size = new Size(99, 20);
            this.numMajorTicks.TabIndex = 7;
            this.numMajorTicks.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.label9.AutoSize = true;
            this.label9.Location = new Point(28, 67);
            this.label9.Name = "label9";
            this.label9.Size = new Size(84, 13);
            this.label9.TabIndex = 6;
            this.label9.Text = "Major Tick Freq.";
            this.numTickFreq.DecimalPlaces = 2;
            this.numTickFreq.Location = new Point(115, 39);
            this.numTickFreq.Name = "numTickFreq";
            this.numTickFreq.Size = new Size(99, 20);
            this.numTickFreq.TabIndex = 5;
            this.numTickFreq.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.label10.AutoSize = true;
            this.label10.Location = new Point(28, 36);
            this.label10.Name = "label10";
            this.label10.Size = new Size(81, 13);
            this.label10.TabIndex = 4;
            this.label10.Text = "Tick Frequency";
            this.txtMax.Location = new Point(273, 13);
            this.txtMax.Name = "txtMax";
            this.txtMax.Size = new Size(157, 20);
            this.txtMax.TabIndex = 3;
            this.txtMax.Value = null;
            this.txtMin.Location = new Point(61, 13);
            this.txtMin.Name = "txtMin";
            this.txtMin.Size = new Size(157, 20);
            this.txtMin.TabIndex = 1;
            this.txtMin.Value = null;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(236, 13);
            this.label5.Name = "label5";
            this.label5.Size = new Size(27, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Max";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(31, 13);
            this.label4.Name = "label4";
            this.label4.Size = new Size(24, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Min";
            this.chkShowMax.AutoSize = true;
            this.chkShowMax.Location = new Point(200, 19);
            this.chkShowMax.Name = "chkShowMax";
            this.chkShowMax.Size = new Size(76, 17);
            this.chkShowMax.TabIndex = 2;
            this.chkShowMax.Text = "Show Max";
            this.chkShowMax.UseVisualStyleBackColor = true;
            this.chkShowMin.AutoSize = true;
            this.chkShowMin.Location = new Point(121, 19);
            this.chkShowMin.Name = "chkShowMin";
            this.chkShowMin.Size = new Size(73, 17);
            this.chkShowMin.TabIndex = 1;
            this.chkShowMin.Text = "Show Min";
            this.chkShowMin.UseVisualStyleBackColor = true;
            this.chkAutoRange.AutoSize = true;
            this.chkAutoRange.Location = new Point(12, 19);
            this.chkAutoRange.Name = "chkAutoRange";
            this.chkAutoRange.Size = new Size(91, 17);
            this.chkAutoRange.TabIndex = 0;
            this.chkAutoRange.Text = "Auto Ranging";
            this.chkAutoRange.UseVisualStyleBackColor = true;
            this.chkAutoRange.CheckedChanged += new EventHandler(this.chkAutoRange_CheckedChanged);
            this.errorProvider1.ContainerControl = this;
            base.AcceptButton = this.btnAccept;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.AutoValidate = AutoValidate.Disable;
            base.CancelButton = this.btnCancel;
            base.ClientSize = new Size(470, 322);
            base.Controls.Add(this.pnlSettings);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.groupBox1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmGaugeOptions";
            this.Text = "Gauge Options";
            base.Load += new EventHandler(this.frmGaugeOptions_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pnlSettings.ResumeLayout(false);
            this.pnlSettings.PerformLayout();
            this.pnlRange.ResumeLayout(false);
            this.pnlRange.PerformLayout();
            this.numMinorTicks.EndInit();
            this.numMajorTicks.EndInit();
            this.numTickFreq.EndInit();
            ((ISupportInitialize) this.errorProvider1).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// The second meter, its value type, the function and Symbol all follow the combine box.
        /// For a digital gauge, the whole Settings group is disabled, including auto range, show
        /// min/max and the range panel.
        /// </summary>
        private void UpdateControls()
        {
            this.cboM2Value.Enabled = this.chkCombine.Checked;
            this.cboMeter2.Enabled = this.chkCombine.Checked;
            this.cboFunction.Enabled = this.chkCombine.Checked;
            this.txtSymbol.Enabled = this.chkCombine.Checked;
            this.pnlSettings.Enabled = !this.IsDigital;
        }

        /// <summary>
        /// Read only by UpdateControls, so a change after Load takes effect only when the combine
        /// box is toggled.
        /// </summary>
        public bool IsDigital
        {
            get => 
                this.isDigital;
            set => 
                this.isDigital = value;
        }

        public ModeEnum Mode
        {
            get => 
                this.mode;
            set => 
                this.mode = value;
        }

        /// <summary>
        /// Reads the combo's live selection. Unlike Settings.Meter1Key, it shows edits even after
        /// the dialog is canceled.
        /// </summary>
        public string Meter1Key
        {
            get
            {
                return (string) this.cboMeter1.SelectedValue;
            }
        }

        /// <summary>
        /// Returns the second combo's key even when combining is off, while Accept stores null in
        /// that case.
        /// </summary>
        public string Meter2Key
        {
            get
            {
                return (string) this.cboMeter2.SelectedValue;
            }
        }

        public enum ModeEnum
        {
            ADD,
            EDIT
        }
    }
}

using System;
using System.ComponentModel;
using System.Windows.Forms;
using Meters;
using Triggers;
using Utils;

namespace TriggersUI
{
	/// <summary>
	/// Edits one trigger condition. In ADD a new condition is created on load; in EDIT the one
	/// handed in is shown. Fields are written only on Accept.
	/// </summary>
	public partial class frmEditCondition : Form
	{
		public enum ModeEnum { ADD, EDIT }

		public ModeEnum Mode { get; set; }

		public TriggerCondition TriggerCondition { get; set; }

		public frmEditCondition()
		{
			InitializeComponent();
		}

		private TriggerCondition.ModeEnum SelectedMode
		{
			get { return (TriggerCondition.ModeEnum)cboMode.SelectedItem; }
		}

		/// <summary>
		/// EQUAL to LESS compare the reading with Value, and DELTA takes its limit from it.
		/// </summary>
		private static bool UsesValue(TriggerCondition.ModeEnum mode)
		{
			switch (mode)
			{
				case TriggerCondition.ModeEnum.EQUAL:
				case TriggerCondition.ModeEnum.EQUAL_OR_GREATER:
				case TriggerCondition.ModeEnum.EQUAL_OR_LESS:
				case TriggerCondition.ModeEnum.GREATER:
				case TriggerCondition.ModeEnum.LESS:
				case TriggerCondition.ModeEnum.DELTA:
					return true;
			}
			return false;
		}

		private static bool UsesRange(TriggerCondition.ModeEnum mode)
		{
			return mode == TriggerCondition.ModeEnum.IN_RANGE || mode == TriggerCondition.ModeEnum.OUT_RANGE;
		}

		private void BindData()
		{
			cboMeter.DataSource = MeterManager.List();
			cboValueType.DataSource = Enum.GetValues(typeof(Enums.ValueTypeEnum));
			cboMode.DataSource = Enum.GetValues(typeof(TriggerCondition.ModeEnum));
			cboDeltaMode.DataSource = Enum.GetValues(typeof(TriggerCondition.DeltaModeEnum));
		}

		/// <summary>
		/// Only the fields that the chosen mode uses are enabled.
		/// </summary>
		private void UpdateControls()
		{
			if (cboMode.SelectedItem == null)
				return;
			cboDeltaMode.Enabled = SelectedMode == TriggerCondition.ModeEnum.DELTA;
			txtValue.Enabled = UsesValue(SelectedMode);
			txtMin.Enabled = UsesRange(SelectedMode);
			txtMax.Enabled = UsesRange(SelectedMode);
		}

		private void frmEditCondition_Load(object sender, EventArgs e)
		{
			// The lists are bound first so the edit branch can select its items.
			BindData();
			if (Mode == ModeEnum.ADD)
			{
				Text = "Add Condition";
				// Callers read the new condition from TriggerCondition after OK.
				TriggerCondition = new TriggerCondition();
			}
			else
			{
				Text = "Edit Condition";
				// A key no longer listed leaves no meter selected, so Accept asks for one.
				cboMeter.SelectedValue = TriggerCondition.MeterKey;
				cboValueType.SelectedItem = TriggerCondition.ValueType;
				cboMode.SelectedItem = TriggerCondition.Mode;
				cboDeltaMode.SelectedItem = TriggerCondition.DeltaMode;
				txtValue.Value = TriggerCondition.Value;
				txtMin.Value = TriggerCondition.Min;
				txtMax.Value = TriggerCondition.Max;
			}
			UpdateControls();
		}

		private void cboMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateControls();
		}

		private void btnAccept_Click(object sender, EventArgs e)
		{
			// AutoValidate is disabled, so the Validating handlers run only here.
			if (!ValidateChildren()) return;
			TriggerCondition.MeterKey = (string)cboMeter.SelectedValue;
			TriggerCondition.ValueType = (Enums.ValueTypeEnum)cboValueType.SelectedItem;
			TriggerCondition.Mode = SelectedMode;
			TriggerCondition.DeltaMode = (TriggerCondition.DeltaModeEnum)cboDeltaMode.SelectedItem;
			// Numbers the mode does not use keep their earlier values.
			if (UsesValue(SelectedMode))
				TriggerCondition.Value = txtValue.Value.Value;
			if (UsesRange(SelectedMode))
			{
				TriggerCondition.Min = txtMin.Value.Value;
				TriggerCondition.Max = txtMax.Value.Value;
			}
			TriggerCondition.Changed = true;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Shows or clears the error of one field; a missing entry keeps the dialog open.
		/// </summary>
		private void SetError(Control control, bool missing, string error, CancelEventArgs e)
		{
			errorProvider1.SetError(control, missing ? error : "");
			if (missing)
				e.Cancel = true;
		}

		private void cboMeter_Validating(object sender, CancelEventArgs e)
		{
			SetError(cboMeter, cboMeter.SelectedItem == null, "Select a Meter", e);
		}

		/// <summary>
		/// The numbers are required only when the mode uses them.
		/// </summary>
		private void txtValue_Validating(object sender, CancelEventArgs e)
		{
			SetError(txtValue, UsesValue(SelectedMode) && !txtValue.Value.HasValue, "Enter a Value", e);
		}

		private void txtMin_Validating(object sender, CancelEventArgs e)
		{
			SetError(txtMin, UsesRange(SelectedMode) && !txtMin.Value.HasValue, "Enter a Minimum", e);
		}

		private void txtMax_Validating(object sender, CancelEventArgs e)
		{
			SetError(txtMax, UsesRange(SelectedMode) && !txtMax.Value.HasValue, "Enter a Maximum", e);
		}

		/// <summary>
		/// Shows each enum item by its description; if the lookup throws, the default text stays.
		/// </summary>
		private void cboEnum_Format(object sender, ListControlConvertEventArgs e)
		{
			try
			{
				e.Value = ((Enum)e.ListItem).GetEnumDescription();
			}
			catch (Exception)
			{
			}
		}
	}
}

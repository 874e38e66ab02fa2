/*
 * Asks for an amount and an optional unit multiplier and exposes their product through Value. The
 * unit list is filled from Utils.Common.Multiples on Load; every change to the text or the unit
 * recomputes Value and the preview label, and Ok validates the text before closing with
 * DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Utils;
namespace CommonForms
{
    public partial class frmGetValue : Form
    {
        

        /// <summary>
        /// Null while the text doesn't parse as a double; Cancel leaves the last computed value in
        /// place, so callers should check DialogResult first.
        /// </summary>
        public  double? Value
        {
            get ;
            private set ;
        }

        public frmGetValue()
        {
            InitializeComponent();
        }

        private void frmGetValue_Load(object sender, EventArgs e)
        {
            BindDropDown();
        }

        private void BindDropDown()
        {
            
            cboUnit.Items.Clear();

            
            // Each item shows the unit text for a multiple and carries the multiple itself as its
            // value, which SetValue reads back.
            foreach (double c in Utils.Common.Multiples)
                cboUnit.Items.Add(new ComboItem( Utils.Common.GetMultiplierUnit(c), c));
            cboUnit.SelectedText = "";
        }

        private void txtValue_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void txtValue_TextChanged(object sender, EventArgs e)
        {
            SetValue();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // AutoValidate is disabled on the form, so validation runs only here; unparseable text
            // cancels it in txtValue_Validating and Ok then does nothing.
            if (!this.ValidateChildren()) return;
            SetValue();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void SetValue()
        {
            // Cleared first so a failed parse leaves Value null rather than stale.
            Value = null;
            double val;
            if (!double.TryParse(txtValue.Text, out val))
            {
                lblDisplay.Text = "Invalid Amount";
                return;
            }
            double multiplier = 1;
            // No selected unit means a multiplier of 1; for example text 2.5 with an item whose
            // value is 1000 gives 2500, shown with the round-trip "R" format.
            if (cboUnit.SelectedItem != null) multiplier = (double)((ComboItem)cboUnit.SelectedItem).Value;
            lblDisplay.Text = string.Format("{0:R}", val * multiplier);
            Value = val * multiplier;
        }

        private void cboUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetValue();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            // Setting DialogResult on a form shown with ShowDialog also ends the dialog.
            this.Hide();
        }

        private void txtValue_Validating(object sender, CancelEventArgs e)
        {
            double val;
            if (!double.TryParse(txtValue.Text, out val))
            {
                errorProvider1.SetError(txtValue, "Invalid Amount");
                txtValue.Focus();
                e.Cancel = true;
                return;
            }
            // An empty message removes the error icon.
            errorProvider1.SetError(txtValue, "");
        }
    }
}

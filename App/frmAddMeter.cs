using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Forms;
using DataReader;
using Meters;

namespace MeterMonitor
{
    /// <summary>
    /// Defines a new meter and adds it to MeterManager on Accept.
    /// </summary>
    public partial class frmAddMeter : Form
    {
        /// <summary>
        /// The meter that Accept added, or null.
        /// </summary>
        public Meter Meter { get; private set; }

        public frmAddMeter()
        {
            InitializeComponent();
        }

        private void frmAddMeter_Load(object sender, EventArgs e)
        {
            cboComPort.Items.AddRange(SerialPort.GetPortNames());
            cboModel.DataSource = MeterManager.SupportedModels;
        }

        private void cboModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only serial models use the port and the baud rate.
            Reader.SupportedModel model = (Reader.SupportedModel)cboModel.SelectedItem;
            cboComPort.Enabled = model != null && model.IsSerialPort;
            numBaud.Enabled = cboComPort.Enabled;
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            string value = MeterManager.Test(cboModel.Text, cboComPort.Text, (int)numBaud.Value);
            Cursor = Cursors.Default;
            if (string.IsNullOrEmpty(value))
                MessageBox.Show("No reading came from the meter.", "Test", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            else
                MessageBox.Show("Reading: " + value, "Test", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void txtName_Validating(object sender, CancelEventArgs e)
        {
            if (String.IsNullOrWhiteSpace(txtName.Text))
            {
                errorProvider1.SetError(txtName, "Specify a Name");
                e.Cancel = true;
            }
            else
                errorProvider1.SetError(txtName, "");
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
            // AutoValidate is disabled, so the name is checked here only.
            if (!ValidateChildren())
                return;
            Meter = new Meter(cboModel.Text, cboComPort.Text, (int)numBaud.Value, txtName.Text);
            MeterManager.Add(Meter);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}

using System;
using System.Windows.Forms;

using Meters;

namespace CommonForms
{
    /// <summary>
    /// Lists the readings and errors of every meter, newest first.
    /// </summary>
    public partial class frmMeterLog : Form
    {
        public frmMeterLog()
        {
            InitializeComponent();
            // Follows the meters as they come and go. The handlers are removed only when the form
            // closes for a reason other than the user, because a user close just hides it.
            MeterManager.OnMeterAddedEvent += new MeterManager.MeterAddedEvent(MeterManager_OnMeterAddedEvent);
            MeterManager.OnMeterDeletedEvent += new MeterManager.MeterDeletedEvent(MeterManager_OnMeterDeletedEvent);
            foreach (Meter m in MeterManager.List())
                Watch(m);
        }

        private void Watch(Meter m)
        {
            m.OnDataEvent += new Meter.DataEvent(Meter_OnDataEvent);
            m.OnErrorEvent += new Meter.ErrorEvent(Meter_OnErrorEvent);
        }

        private void Unwatch(Meter m)
        {
            m.OnDataEvent -= new Meter.DataEvent(Meter_OnDataEvent);
            m.OnErrorEvent -= new Meter.ErrorEvent(Meter_OnErrorEvent);
        }

        void MeterManager_OnMeterAddedEvent(object sender, Meter m)
        {
            Watch(m);
        }

        void MeterManager_OnMeterDeletedEvent(object sender, Meter m)
        {
            Unwatch(m);
        }

        void Meter_OnDataEvent(object sender)
        {
            Meter m = (Meter)sender;
            AddLog(string.Format("{0} {1}", m.Name, m.GetFormattedValue(m.Value)));
        }

        /// <summary>
        /// The meter passes on its device's errors with the device as the sender, which carries
        /// the meter's name.
        /// </summary>
        void Meter_OnErrorEvent(object sender, string Message)
        {
            DataReader.IDMM device = (DataReader.IDMM)sender;
            AddLog(string.Format("{0} Error: {1}", device.Name, Message));
        }

        /// <summary>
        /// The line is stamped when the reading arrives, in the application log's form.
        /// </summary>
        private void AddLog(string Data)
        {
            InsertLine(string.Format("{0:yyyy-MM-dd HH:mm:ss} : {1}", DateTime.Now, Data));
        }

        private void InsertLine(string line)
        {
            // Readings come from the meters' threads. BeginInvoke queues the line on the UI thread
            // without making the meter wait for it.
            if (lstLog.InvokeRequired)
            {
                lstLog.BeginInvoke(new Action<string>(InsertLine), line);
                return;
            }
            lstLog.Items.Insert(0, line);
        }

        private void frmMeterLog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user close is turned into Hide so the same instance can be shown again by
            // FormManager.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
            else
            {
                MeterManager.OnMeterAddedEvent -= new MeterManager.MeterAddedEvent(MeterManager_OnMeterAddedEvent);
                MeterManager.OnMeterDeletedEvent -= new MeterManager.MeterDeletedEvent(MeterManager_OnMeterDeletedEvent);
                foreach (Meter m in MeterManager.List())
                    Unwatch(m);
            }
        }
    }
}

/*
 * Shows application log messages in a list, newest first, each stamped with the local time at
 * which this form received it. The constructor subscribes to the shared Global log event, so
 * messages are collected from the moment the form is created, even before it is first shown or
 * while it is hidden. A user close only hides the form, keeping its entries and subscription; any
 * other close reason detaches the handler. Entries can be cleared, copied by selecting them, or
 * saved as a text file.
 */
using System;
using System.Text;
using System.Windows.Forms;

using Utils;

namespace CommonForms
{
    public partial class frmAppLog : Form
    {
        public frmAppLog()
        {
            InitializeComponent();
            // Subscribing in the constructor rather than in Load means messages raised before the
            // window is first shown still reach the list.
            Global.Instance.OnLogEvent +=new Global.LogEvent(Instance_OnLogEvent);
            
        }

        private void frmAppLog_Load(object sender, EventArgs e)
        {            
        }
        
        void Instance_OnLogEvent(object sender, string Message)
        {
            AddLog(Message);
        }

        public void AddLog(string Data)
        {
            // Inserting at index 0 keeps the newest entry at the top; the timestamp is 24-hour
            // local time followed by " : " and the message text.
            lstLog.Items.Insert(0, string.Format("{0:yyyy-MM-dd HH:mm:ss} : {1}", DateTime.Now, Data));
        }

        private void lstLog_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Selecting a line copies its text to the clipboard; Clear leaves no line selected.
            if (lstLog.SelectedItem != null)
                Clipboard.SetText(lstLog.SelectedItem.ToString());
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            lstLog.Items.Clear();
        }

        private void frmAppLog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Hiding instead of closing keeps this same instance, with its entries and event
            // subscription, alive so it can be shown again later.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
            else
                Global.Instance.OnLogEvent -= new Global.LogEvent(Instance_OnLogEvent);

        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog diag = new SaveFileDialog();
            diag.AddExtension = true;
            diag.CheckPathExists = true;
            diag.Filter = "Log files (*.log)|*.log|All files (*.*)|*.*";
            diag.DefaultExt = ".log";
            if (diag.ShowDialog() == DialogResult.OK)
            {
                string path = diag.FileName;
                StringBuilder sb = new StringBuilder();
                // Lines are written in list order, so the saved file starts with the newest entry.
                foreach (string l in lstLog.Items)
                    sb.AppendLine(l);
                                
                try
                {
                    System.IO.File.WriteAllText(path, sb.ToString());        
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error Writing to " + path, "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                    
            }
            // Disposed on both the OK and the cancelled path.
            diag.Dispose();
        }


    }
}

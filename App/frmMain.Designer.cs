namespace MeterMonitor
{
    partial class frmMain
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.metersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addMeterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMeterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.readMetersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gaugesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.analogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.digitalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.triggersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addTriggerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editTriggerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteTriggerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alertsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.meterLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.applicationLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.metersToolStripMenuItem,
            this.gaugesToolStripMenuItem,
            this.triggersToolStripMenuItem,
            this.windowToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.MdiWindowListItem = this.windowToolStripMenuItem;
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1024, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.openToolStripMenuItem.Text = "&Open...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.saveToolStripMenuItem.Text = "&Save...";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // metersToolStripMenuItem
            // 
            this.metersToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addMeterToolStripMenuItem,
            this.deleteMeterToolStripMenuItem,
            this.toolStripSeparator2,
            this.readMetersToolStripMenuItem});
            this.metersToolStripMenuItem.Name = "metersToolStripMenuItem";
            this.metersToolStripMenuItem.Size = new System.Drawing.Size(55, 20);
            this.metersToolStripMenuItem.Text = "&Meters";
            this.metersToolStripMenuItem.DropDownOpening += new System.EventHandler(this.metersToolStripMenuItem_DropDownOpening);
            // 
            // addMeterToolStripMenuItem
            // 
            this.addMeterToolStripMenuItem.Name = "addMeterToolStripMenuItem";
            this.addMeterToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.addMeterToolStripMenuItem.Text = "&Add Meter...";
            this.addMeterToolStripMenuItem.Click += new System.EventHandler(this.addMeterToolStripMenuItem_Click);
            // 
            // deleteMeterToolStripMenuItem
            // 
            this.deleteMeterToolStripMenuItem.Name = "deleteMeterToolStripMenuItem";
            this.deleteMeterToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.deleteMeterToolStripMenuItem.Text = "&Delete Meter";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
            // 
            // readMetersToolStripMenuItem
            // 
            this.readMetersToolStripMenuItem.Name = "readMetersToolStripMenuItem";
            this.readMetersToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.readMetersToolStripMenuItem.Text = "&Read Meters";
            this.readMetersToolStripMenuItem.Click += new System.EventHandler(this.readMetersToolStripMenuItem_Click);
            // 
            // gaugesToolStripMenuItem
            // 
            this.gaugesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.analogToolStripMenuItem,
            this.digitalToolStripMenuItem,
            this.graphToolStripMenuItem});
            this.gaugesToolStripMenuItem.Name = "gaugesToolStripMenuItem";
            this.gaugesToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.gaugesToolStripMenuItem.Text = "&Gauges";
            // 
            // analogToolStripMenuItem
            // 
            this.analogToolStripMenuItem.Name = "analogToolStripMenuItem";
            this.analogToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.analogToolStripMenuItem.Text = "&Analog";
            this.analogToolStripMenuItem.Click += new System.EventHandler(this.analogToolStripMenuItem_Click);
            // 
            // digitalToolStripMenuItem
            // 
            this.digitalToolStripMenuItem.Name = "digitalToolStripMenuItem";
            this.digitalToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.digitalToolStripMenuItem.Text = "&Digital";
            this.digitalToolStripMenuItem.Click += new System.EventHandler(this.digitalToolStripMenuItem_Click);
            // 
            // graphToolStripMenuItem
            // 
            this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
            this.graphToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.graphToolStripMenuItem.Text = "G&raph";
            this.graphToolStripMenuItem.Click += new System.EventHandler(this.graphToolStripMenuItem_Click);
            // 
            // triggersToolStripMenuItem
            // 
            this.triggersToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addTriggerToolStripMenuItem,
            this.editTriggerToolStripMenuItem,
            this.deleteTriggerToolStripMenuItem});
            this.triggersToolStripMenuItem.Name = "triggersToolStripMenuItem";
            this.triggersToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.triggersToolStripMenuItem.Text = "&Triggers";
            this.triggersToolStripMenuItem.DropDownOpening += new System.EventHandler(this.triggersToolStripMenuItem_DropDownOpening);
            // 
            // addTriggerToolStripMenuItem
            // 
            this.addTriggerToolStripMenuItem.Name = "addTriggerToolStripMenuItem";
            this.addTriggerToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.addTriggerToolStripMenuItem.Text = "&Add Trigger...";
            this.addTriggerToolStripMenuItem.Click += new System.EventHandler(this.addTriggerToolStripMenuItem_Click);
            // 
            // editTriggerToolStripMenuItem
            // 
            this.editTriggerToolStripMenuItem.Name = "editTriggerToolStripMenuItem";
            this.editTriggerToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.editTriggerToolStripMenuItem.Text = "&Edit Trigger";
            // 
            // deleteTriggerToolStripMenuItem
            // 
            this.deleteTriggerToolStripMenuItem.Name = "deleteTriggerToolStripMenuItem";
            this.deleteTriggerToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.deleteTriggerToolStripMenuItem.Text = "&Delete Trigger";
            // 
            // windowToolStripMenuItem
            // 
            this.windowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.alertsToolStripMenuItem,
            this.meterLogToolStripMenuItem,
            this.applicationLogToolStripMenuItem,
            this.toolStripSeparator3});
            this.windowToolStripMenuItem.Name = "windowToolStripMenuItem";
            this.windowToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
            this.windowToolStripMenuItem.Text = "&Window";
            // 
            // alertsToolStripMenuItem
            // 
            this.alertsToolStripMenuItem.Name = "alertsToolStripMenuItem";
            this.alertsToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.alertsToolStripMenuItem.Text = "&Alerts";
            this.alertsToolStripMenuItem.Click += new System.EventHandler(this.alertsToolStripMenuItem_Click);
            // 
            // meterLogToolStripMenuItem
            // 
            this.meterLogToolStripMenuItem.Name = "meterLogToolStripMenuItem";
            this.meterLogToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.meterLogToolStripMenuItem.Text = "&Meter Log";
            this.meterLogToolStripMenuItem.Click += new System.EventHandler(this.meterLogToolStripMenuItem_Click);
            // 
            // applicationLogToolStripMenuItem
            // 
            this.applicationLogToolStripMenuItem.Name = "applicationLogToolStripMenuItem";
            this.applicationLogToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.applicationLogToolStripMenuItem.Text = "Application &Log";
            this.applicationLogToolStripMenuItem.Click += new System.EventHandler(this.applicationLogToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(157, 6);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Settings files (*.xml)|*.xml|All files (*.*)|*.*";
            this.openFileDialog1.Title = "Open Settings";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "xml";
            this.saveFileDialog1.Filter = "Settings files (*.xml)|*.xml|All files (*.*)|*.*";
            this.saveFileDialog1.Title = "Save Settings";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 720);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.Text = "Meter Monitor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem metersToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem addMeterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteMeterToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem readMetersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gaugesToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem analogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem digitalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem graphToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem triggersToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem addTriggerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editTriggerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteTriggerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alertsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem meterLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem applicationLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}

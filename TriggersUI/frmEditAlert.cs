/*
 * A modal dialog that creates or edits one TriggerAlert. On load it lists the .wav files in the
 * sound folder and fills the notification-type combo with the TriggerAlert.ModeEnum values. In ADD
 * mode it starts a fresh alert; in EDIT mode it copies the given alert's fields into the controls.
 * Changing the type calls UpdateControls to show or hide the sound and color controls. Accept
 * validates, writes the control values back into the same TriggerAlert instance, marks it Changed
 * and closes with OK, while Cancel writes nothing back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Utils;
using Triggers;
using System.IO;
using System.Media;

namespace TriggersUI
{
    public class frmEditAlert : Form
    {
        private Button btnCancel;
        private Button btnAccept;
        private GroupBox groupBox1;
        private ComboBox cboNotifyType;
        private Label label1;
        private ComboBox cboSoundFiles;
        private Label lblSoundFile;
        private Button btnPlay;
        private CheckBox chkLoop;
        private ErrorProvider errorProvider1;
        private Label label2;
        private TextBox txtCustomMessage;
        private UltraColorPicker ucColorPicker;
        private Label lblAlertColor;
        private IContainer components = null;

        /// <summary>
        /// Read once per form. It is used both to list the files and to rebuild a full path for
        /// playback, so the combo holds bare file names only.
        /// </summary>
        private readonly string _SoundPath = Constants.SOUND_PATH;
        /// <summary>
        /// Whether the dialog adds or edits; this is separate from TriggerAlert.ModeEnum, which is
        /// the alert's notification type.
        /// </summary>
        public enum ModeEnum { ADD, EDIT }
        private ModeEnum m_Mode;
        private TriggerAlert m_TriggerAlert;
        public ModeEnum Mode
        {
            get { return m_Mode; }
            set { m_Mode = value; }
        }
        /// <summary>
        /// In EDIT mode this must be set before the form loads, because the Load handler reads its
        /// fields. The dialog then edits that same object in place.
        /// </summary>
        public TriggerAlert TriggerAlert
        {
            get { return m_TriggerAlert; }
            set { m_TriggerAlert = value; }
        }
        public frmEditAlert()
        {
            InitializeComponent();
        }
        private void BindNotifyType()
        {
            // The list holds enum values, so SelectedItem can be cast straight back to
            // TriggerAlert.ModeEnum.
            cboNotifyType.DataSource = Enum.GetValues(typeof(TriggerAlert.ModeEnum));
            // Makes the first enum value the default for a new alert; in EDIT mode it is
            // overwritten later in frmEditAlert_Load.
            cboNotifyType.SelectedIndex = 0;
        }
        private void BindSounds()
        {
            string[] files;
            try
            {
                // Only the top folder is searched, and any failure here, such as a missing folder,
                // goes to the catch below.
                files = Directory.GetFiles(_SoundPath, "*.wav", SearchOption.TopDirectoryOnly);
            }
            catch (Exception )
            {
                MessageBox.Show(string.Format("The Path to Sounds: {0} \nDoes not exist", _SoundPath),
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Accept is disabled because with no sound list the alert cannot be saved at all,
                // even for modes that need no sound.
                btnAccept.Enabled = false;
                return;
            }

            foreach (var soundfile in files)
            {
                // The name without a folder is what gets saved as SoundFile and matched on edit.
                // For example, a file in the sound folder named ding.wav is stored as "ding.wav".
                cboSoundFiles.Items.Add(Path.GetFileName(soundfile));
            }
        }

        /// <summary>
        /// Everything is hidden first, then only the controls for the selected mode are shown; a
        /// null selection leaves all of them hidden.
        /// </summary>
        private void UpdateControls()
        {
            cboSoundFiles.Visible = false;
            btnPlay.Visible = false;
            chkLoop.Visible = false;
            lblSoundFile.Visible = false;
            ucColorPicker.Visible = false;
            lblAlertColor.Visible = false;
            if (cboNotifyType.SelectedItem == null)
                return;
            // LOG adds no controls beyond type and message, VISUAL adds the color picker, and
            // AUDIO_VISUAL adds both color and sound controls. Any other enum value leaves
            // everything hidden.
            switch ((TriggerAlert.ModeEnum)cboNotifyType.SelectedItem)
            {
                case TriggerAlert.ModeEnum.LOG:
                    break;

                case TriggerAlert.ModeEnum.VISUAL:
                    lblAlertColor.Visible = true;
                    ucColorPicker.Visible = true;
                    break;
                case TriggerAlert.ModeEnum.AUDIO_VISUAL:
                    lblAlertColor.Visible = true;
                    ucColorPicker.Visible = true;
                    cboSoundFiles.Visible = true;
                    btnPlay.Visible = true;
                    chkLoop.Visible = true;
                    lblSoundFile.Visible = true;
                    break;
            }
        }
        private void frmEditAlert_Load(object sender, EventArgs e)
        {
            // Sounds are bound before the mode so that the edit branch can find the saved file
            // among the combo items.
            BindSounds();
            BindNotifyType();
            if (Mode == ModeEnum.ADD)
            {
                Text = "Add Alert";
                // In add mode a new alert replaces any alert passed in, so callers read the result
                // from TriggerAlert after OK.
                TriggerAlert = new TriggerAlert();
            }
            else
            {
                Text = "Edit Alert";
                // The saved file is selected only if it is still in the folder; otherwise the
                // combo stays empty and validation asks for a new file when Sound is chosen.
                if (cboSoundFiles.Items.Contains(TriggerAlert.SoundFile))
                    cboSoundFiles.SelectedItem = TriggerAlert.SoundFile;
                // Setting the mode fires SelectedIndexChanged, but UpdateControls is still called
                // after the other fields are set so visibility matches the final mode.
                cboNotifyType.SelectedItem = TriggerAlert.Mode;
                txtCustomMessage.Text = TriggerAlert.CustomMessage;
                ucColorPicker.Color = TriggerAlert.AlertColor;
            }
            UpdateControls();
        }
        private void btnPlay_Click(object sender, EventArgs e)
        {
            // With no file chosen there is nothing to play, so the button does nothing.
            if (cboSoundFiles.SelectedItem == null)
                return;
            // The path is rebuilt from the sound folder and the bare name held in the combo.
            var soundPlayer = new SoundPlayer
            {
                SoundLocation = Path.Combine(_SoundPath, cboSoundFiles.SelectedItem.ToString())
            };
            // PlaySync blocks the UI thread until the preview ends.
            soundPlayer.PlaySync();
        }
        private void cboNotifyType_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
            // ValidateChildren runs the Validating handlers; with AutoValidate disabled in
            // InitializeComponent this is the only point where they run, so a null type or a
            // missing sound file stops the save here.
            if (!ValidateChildren()) return;
            // After validation the type combo has a selection, so this cast has a value to
            // convert.
            TriggerAlert.Mode = (TriggerAlert.ModeEnum)cboNotifyType.SelectedItem;
            // The sound file and loop flag are reset first so that a non-Sound mode never keeps
            // values from an earlier Sound setting.
            TriggerAlert.SoundFile = "";
            TriggerAlert.Loop = false;
            TriggerAlert.Changed = true;
            // Only AUDIO_VISUAL keeps a sound file and loop flag; for LOG and VISUAL they stay at
            // the empty string and false set above.
            if (TriggerAlert.Mode == TriggerAlert.ModeEnum.AUDIO_VISUAL)
            {
                TriggerAlert.SoundFile = (string)cboSoundFiles.SelectedItem;
                TriggerAlert.Loop = chkLoop.Checked;
            }
            // Color and message are saved for every mode, even LOG, where the color picker is
            // hidden, so a hidden picker still writes its current color.
            TriggerAlert.AlertColor = ucColorPicker.Color;
            TriggerAlert.CustomMessage = txtCustomMessage.Text;
            // Setting DialogResult before Close makes ShowDialog return OK to the caller.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void cboNotifyType_Validating(object sender, CancelEventArgs e)
        {
            // A null selection marks the combo with an error icon and cancels validation, which
            // makes ValidateChildren return false in btnAccept_Click.
            if (cboNotifyType.SelectedItem == null)
            {
                errorProvider1.SetError(cboNotifyType, "Select a Notification Type");
                e.Cancel = true;
            }
        }

        private void cboSoundFiles_Validating(object sender, CancelEventArgs e)
        {
            // Validating runs on this combo even when it is hidden, so the check applies only in
            // Sound mode; a null notify type would throw on this cast.
            if ((TriggerAlert.ModeEnum)cboNotifyType.SelectedItem == TriggerAlert.ModeEnum.AUDIO_VISUAL &&
                cboSoundFiles.SelectedItem == null)
            {
                errorProvider1.SetError(cboSoundFiles, "Select a Sound File");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Runs for each item as the combo builds its display text.
        /// </summary>
        private void cboNotifyType_Format(object sender, ListControlConvertEventArgs e)
        {
            try
            {
                // The cast throws for items that are not this enum; the exception is swallowed so
                // the default text is shown.
                var eu = (TriggerAlert.ModeEnum)e.ListItem;
                // The shown text comes from Common.GetEnumDescription, not from the enum member
                // name, while the item itself stays the enum value.
                e.Value = Common.GetEnumDescription(eu);
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// Disposing components also disposes errorProvider1, which was created with that
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this wires every event handler used above. It disables AutoValidate,
        /// makes btnAccept the AcceptButton so Enter runs btnAccept_Click, and makes btnCancel the
        /// CancelButton so Escape closes the dialog with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.btnCancel = new Button();
            this.btnAccept = new Button();
            this.groupBox1 = new GroupBox();
            this.ucColorPicker = new UltraColorPicker();
            this.lblAlertColor = new Label();
            this.label2 = new Label();
            this.txtCustomMessage = new TextBox();
            this.chkLoop = new CheckBox();
            this.btnPlay = new Button();
            this.cboSoundFiles = new ComboBox();
            this.lblSoundFile = new Label();
            this.cboNotifyType = new ComboBox();
            this.label1 = new Label();
            this.errorProvider1 = new ErrorProvider(this.components);
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.ucColorPicker)).BeginInit();
            ((ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(284, 168);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            //
            // btnAccept
            //
            this.btnAccept.Location = new Point(203, 168);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new Size(75, 23);
            this.btnAccept.TabIndex = 0;
            this.btnAccept.Text = "Accept";
            this.btnAccept.UseVisualStyleBackColor = true;
            this.btnAccept.Click += new EventHandler(this.btnAccept_Click);
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.ucColorPicker);
            this.groupBox1.Controls.Add(this.lblAlertColor);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtCustomMessage);
            this.groupBox1.Controls.Add(this.chkLoop);
            this.groupBox1.Controls.Add(this.btnPlay);
            this.groupBox1.Controls.Add(this.cboSoundFiles);
            this.groupBox1.Controls.Add(this.lblSoundFile);
            this.groupBox1.Controls.Add(this.cboNotifyType);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(371, 162);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            //
            // ucColorPicker
            //
            this.ucColorPicker.DefaultColor = Color.Red;
            this.ucColorPicker.Location = new Point(105, 132);
            this.ucColorPicker.Name = "ucColorPicker";
            this.ucColorPicker.Size = new Size(144, 21);
            this.ucColorPicker.TabIndex = 9;
            this.ucColorPicker.Text = "Red";
            //
            // lblAlertColor
            //
            this.lblAlertColor.AutoSize = true;
            this.lblAlertColor.Location = new Point(12, 136);
            this.lblAlertColor.Name = "lblAlertColor";
            this.lblAlertColor.Size = new Size(55, 13);
            this.lblAlertColor.TabIndex = 8;
            this.lblAlertColor.Text = "Alert Color";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 109);
            this.label2.Name = "label2";
            this.label2.Size = new Size(88, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Custom Message";
            //
            // txtCustomMessage
            //
            this.txtCustomMessage.Location = new Point(105, 106);
            this.txtCustomMessage.Name = "txtCustomMessage";
            this.txtCustomMessage.Size = new Size(238, 20);
            this.txtCustomMessage.TabIndex = 7;
            //
            // chkLoop
            //
            this.chkLoop.AutoSize = true;
            this.chkLoop.Location = new Point(105, 83);
            this.chkLoop.Name = "chkLoop";
            this.chkLoop.Size = new Size(149, 17);
            this.chkLoop.TabIndex = 5;
            this.chkLoop.Text = "Loop While Trigger Active";
            this.chkLoop.UseVisualStyleBackColor = true;
            //
            // btnPlay
            //
            this.btnPlay.Location = new Point(304, 56);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new Size(39, 23);
            this.btnPlay.TabIndex = 4;
            this.btnPlay.Text = "...";
            this.btnPlay.UseVisualStyleBackColor = true;
            this.btnPlay.Click += new EventHandler(this.btnPlay_Click);
            //
            // cboSoundFiles
            //
            this.cboSoundFiles.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboSoundFiles.FormattingEnabled = true;
            this.cboSoundFiles.Location = new Point(105, 56);
            this.cboSoundFiles.Name = "cboSoundFiles";
            this.cboSoundFiles.Size = new Size(193, 21);
            this.cboSoundFiles.TabIndex = 3;
            this.cboSoundFiles.Validating += new CancelEventHandler(this.cboSoundFiles_Validating);
            //
            // lblSoundFile
            //
            this.lblSoundFile.AutoSize = true;
            this.lblSoundFile.Location = new Point(12, 60);
            this.lblSoundFile.Name = "lblSoundFile";
            this.lblSoundFile.Size = new Size(57, 13);
            this.lblSoundFile.TabIndex = 2;
            this.lblSoundFile.Text = "Sound File";
            //
            // cboNotifyType
            //
            this.cboNotifyType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboNotifyType.FormattingEnabled = true;
            this.cboNotifyType.Location = new Point(105, 23);
            this.cboNotifyType.Name = "cboNotifyType";
            this.cboNotifyType.Size = new Size(148, 21);
            this.cboNotifyType.TabIndex = 1;
            this.cboNotifyType.SelectedIndexChanged += new EventHandler(this.cboNotifyType_SelectedIndexChanged);
            this.cboNotifyType.Format += new ListControlConvertEventHandler(this.cboNotifyType_Format);
            this.cboNotifyType.Validating += new CancelEventHandler(this.cboNotifyType_Validating);
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 26);
            this.label1.Name = "label1";
            this.label1.Size = new Size(87, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Notification Type";
            //
            // errorProvider1
            //
            this.errorProvider1.ContainerControl = this;
            //
            // frmEditAlert
            //
            this.AcceptButton = this.btnAccept;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoValidate = AutoValidate.Disable;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(371, 203);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditAlert";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Edit Alert";
            this.Load += new EventHandler(this.frmEditAlert_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)(this.ucColorPicker)).EndInit();
            ((ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

using System;
using System.Drawing;
using System.IO;
using System.Media;
using System.Windows.Forms;
using Triggers;
using Utils;

namespace TriggersUI
{
	/// <summary>
	/// One popup alert of a tripped trigger, shown in a tile of frmAlerts: the trigger's name, the
	/// conditions that held and the alert's own message, on the alert's colour.
	/// </summary>
	public partial class TriggerAlertPanel : UserControl
	{
		/// <summary>
		/// Raised by the close button; the owner takes the panel away.
		/// </summary>
		public event EventHandler Close;

		private SoundPlayer _player;
		private int _flashesLeft;

		public TriggerAlert TriggerAlert { get; private set; }

		public TriggerAlertPanel()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Called again for a panel already shown when its trigger trips anew, so a sound still
		/// playing is stopped before the alert's sound starts over.
		/// </summary>
		public void SetDetails(TriggerAlert alert, Trigger trigger)
		{
			TriggerAlert = alert;
			lblName.Text = trigger.Name;
			lblMessage.Text = trigger.TriggerMessage;
			lblCustomMessage.Text = alert.CustomMessage;
			BackColor = alert.AlertColor;

			StopSound();
			if (alert.Mode == TriggerAlert.ModeEnum.AUDIO_VISUAL)
			{
				_player = new SoundPlayer(Path.Combine(Constants.SOUND_PATH, alert.SoundFile));
				// A looped sound plays until the panel is closed or removed.
				if (alert.Loop)
					_player.PlayLooping();
				else
					_player.Play();
			}
		}

		/// <summary>
		/// Each flash shows the plain colour once, then the alert's colour again.
		/// </summary>
		public void Flash(int times)
		{
			_flashesLeft = times * 2;
			flashTimer.Start();
		}

		private void flashTimer_Tick(object sender, EventArgs e)
		{
			_flashesLeft--;
			BackColor = _flashesLeft % 2 == 1 ? SystemColors.Control : TriggerAlert.AlertColor;
			if (_flashesLeft <= 0)
				flashTimer.Stop();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			StopSound();
			if (Close != null)
				Close(this, EventArgs.Empty);
		}

		/// <summary>
		/// The panel leaves its window when it is closed or when its trigger resets; its sound ends
		/// with it.
		/// </summary>
		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			if (Parent == null)
				StopSound();
		}

		private void StopSound()
		{
			if (_player != null)
			{
				_player.Stop();
				_player.Dispose();
				_player = null;
			}
		}
	}
}

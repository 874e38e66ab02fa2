/*
 * Shows a tripped trigger's visual and audio-visual alerts as tiles in a three-column tile panel,
 * and logs its log-mode alerts. On load the form subscribes to TriggerManager's trip and reset
 * events. A trip is handled on the UI thread: it creates or reuses one TriggerAlertPanel per
 * TriggerAlert, flashes it and brings the form forward. A reset, or a panel's own Close event,
 * removes that alert's tile. A user close only minimizes the form unless Unloading is set; any
 * other close unsubscribes from the manager events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Meters;
using Infragistics.Win.Misc;
using Infragistics;
using Infragistics.Win;
using Triggers;
using Utils;

namespace TriggersUI
{
	public partial class frmAlerts : Form
	{
		/// <summary>
		/// Set to true before closing so that a user close really closes the form instead of
		/// minimizing it.
		/// </summary>
		public bool Unloading { get; set; }

		public frmAlerts()
		{
			InitializeComponent();
		}

		#region Trigger Support Code
		
		/// <summary>
		/// Returns null when no tile holds a panel for this alert; trips check this so each alert
		/// gets at most one tile.
		/// </summary>
		UltraTile FindExistingPanel(TriggerAlert ta)
		{
			return alertPanel.Tiles.FirstOrDefault(a => a.Control is TriggerAlertPanel && ((TriggerAlertPanel)a.Control).TriggerAlert == ta);
		}
		
		private void AddControlToPanel(Control c)
		{
			// Tiles must be added on the thread that owns the panel, so an off-thread call
			// re-enters through Invoke.
			if(alertPanel.InvokeRequired)
			{
				alertPanel.Invoke(new Action<Control>(AddControlToPanel), c);
				return;
			}

			UltraTile t = new UltraTile();
			t.Control = c;
			// With these buttons hidden, a tile leaves only through the panel's Close event or a
			// trigger reset.
			t.Settings.ShowStateChangeButton = DefaultableBoolean.False;
			t.Settings.ShowCloseButton = DefaultableBoolean.False;

			alertPanel.Tiles.Add(t);
		}

		private void RemoveControlFromPanel(TriggerAlert ta)
		{
			if(this.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(() => RemoveControlFromPanel(ta)));
				return;
			}

			UltraTile existing = FindExistingPanel(ta);
			if (existing != null)
			{
				alertPanel.Tiles.Remove(existing);
			}
		}

		private void OnTriggerTrip(object sender, Trigger trigger)
		{
			// Trip events may arrive on another thread, so the whole handler runs again on the UI
			// thread.
			if(this.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(() => OnTriggerTrip(sender, trigger)));
				return;
			}

			foreach(TriggerAlert ta in trigger.Alerts)
			{
				TriggerAlertPanel pnl = null;

				switch(ta.Mode)
				{
					case TriggerAlert.ModeEnum.LOG:
						{
							Global.Instance.AddLog(String.Format("{0} Trigger Tripped", trigger.Name));
							break;
						}
					case TriggerAlert.ModeEnum.VISUAL:
					case TriggerAlert.ModeEnum.AUDIO_VISUAL:
						{
							// A repeated trip updates the existing panel's details rather than
							// adding a second tile.
							UltraTile existing = FindExistingPanel(ta);
							if (existing == null)
							{
								pnl = new TriggerAlertPanel();
								pnl.Close += new EventHandler(pnl_Close);
							}
							else
								pnl = existing.Control as TriggerAlertPanel;

							pnl.SetDetails(ta, trigger);
							break;
						}
				}

				if(pnl != null)
				{
					pnl.Dock = System.Windows.Forms.DockStyle.Fill;

					// Checked again because pnl may be a reused panel that already has a tile.
					if (FindExistingPanel(ta) == null)
						AddControlToPanel(pnl);
					pnl.Flash(3);
				}
			}

			// This runs on every trip, even when every alert is LOG mode.
			if (!Visible)
				Visible = true;

			if (this.WindowState == FormWindowState.Minimized)
				this.WindowState = FormWindowState.Normal;
			BringToFront();
		}

		void pnl_Close(object sender, EventArgs e)
		{
			TriggerAlertPanel pnl = sender as TriggerAlertPanel;
			if (pnl != null)
			{
				pnl.Close -= new EventHandler(pnl_Close);
				RemoveControlFromPanel(pnl.TriggerAlert);
			}
		}

		private void OnTriggerReset(object sender, Trigger trigger)
		{
			// For an alert with no tile, such as a LOG alert, the removal does nothing.
			foreach(TriggerAlert ta in trigger.Alerts)
			{
				RemoveControlFromPanel(ta);
			}
		}

		private void frmTriggerAlert_Load(object sender, EventArgs e)
		{
			TriggerManager.OnTriggerTrip += new TriggerManager.TriggerTrip(OnTriggerTrip);
			TriggerManager.OnTriggerReset += new TriggerManager.TriggerReset(OnTriggerReset);
			this.MdiParent = Global.Instance.MDIParent;
		}
		#endregion

		private void frmTriggerAlert_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.UserClosing && !Unloading)
			{
				this.WindowState = FormWindowState.Minimized;
				e.Cancel = true;
			}
			else
			{
				TriggerManager.OnTriggerTrip -= new TriggerManager.TriggerTrip(OnTriggerTrip);
				TriggerManager.OnTriggerReset -= new TriggerManager.TriggerReset(OnTriggerReset);
			}
		}

		private void alertPanel_Paint(object sender, PaintEventArgs e)
		{

		}
	}
}

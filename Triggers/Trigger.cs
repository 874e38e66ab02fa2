/*
 * Groups a set of meter conditions and a set of alerts under a named trigger that can be enabled
 * or disabled. It evaluates the conditions against each meter reading passed to CheckTriggers and
 * raises tripped and reset events as the outcome changes. Conditions and alerts live in hash sets,
 * each guarded by its own lock, and callers iterate over array snapshots taken under those locks.
 * Load and Save move the trigger to and from an XML element. Changed combines the trigger's own
 * edits with those of its conditions and alerts, so a freshly loaded trigger reads as unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meters;
using Utils;
using System.Xml;


namespace Triggers
{
    [Serializable]
    public class Trigger
    {
        /// <summary>
        /// The events are raised synchronously on the thread that calls CheckTriggers or
        /// DeleteAlert, so handlers run inside those calls.
        /// </summary>
        public delegate void TriggerTripped(object sender);
        public delegate void TriggerReset(object sender);

        public delegate void AlertAbort(object sender, TriggerAlert alert);
        public event TriggerTripped OnTriggerTripped;

        public event TriggerReset OnTriggerReset;

        public event AlertAbort OnAlertAbort;

        /// <summary>
        /// Latch that lets TripTrigger raise OnTriggerTripped once per transition; only
        /// ResetTrigger clears it.
        /// </summary>
        bool _Tripped = false;
        /// <summary>
        /// Distinct MeterKey values of the current conditions, rebuilt after each add or delete and
        /// by Update.
        /// </summary>
        HashSet<string> _MeterKeys = new HashSet<string>();

        /// <summary>
        /// Both sets compare by reference, since TriggerCondition and TriggerAlert override only
        /// ToString, so two separately created items with identical settings are both kept.
        /// </summary>
        private readonly HashSet<TriggerCondition> _conditions = new HashSet<TriggerCondition>();
        private readonly HashSet<TriggerAlert> _alerts = new HashSet<TriggerAlert>();
        private readonly object _conditionLock = new object();
        private readonly object _alertLock = new object();

        bool _Changed;

        /// <summary>
        /// True when any condition or alert has its own Changed flag set, or when the trigger
        /// itself was edited; ResetChanged clears all three sources.
        /// </summary>
        public bool Changed { get
            {
                foreach (var item in _conditions) if (item.Changed) return true;
                foreach (var item in _alerts) if (item.Changed) return true;
                return _Changed;
            }
        }

        string _Name;
        bool _Enabled;
        /// <summary>
        /// The setters mark the trigger changed only when the value actually differs, so
        /// reassigning the same name leaves Changed as it was.
        /// </summary>
        public string Name { get { return _Name; } set { if (_Name != value) _Changed = true; _Name = value; } }
        public bool Enabled { get { return _Enabled; } set { if (_Enabled != value) _Changed = true; _Enabled = value; } }

        /// <summary>
        /// Unlike Name and Enabled, setting the message does not mark the trigger changed;
        /// CheckTriggers rebuilds it on every enabled evaluation.
        /// </summary>
        string _TriggerMessage;
        public string TriggerMessage { get => _TriggerMessage; set => _TriggerMessage = value; }
        /// <summary>
        /// Each read copies the set into a new array under the lock, so callers can iterate while
        /// other threads edit; the order follows HashSet enumeration, not insertion.
        /// </summary>
        public TriggerAlert[] Alerts { get { lock (_alertLock) return _alerts.ToArray(); } }
        public TriggerCondition[] Conditions { get { lock (_conditionLock) return _conditions.ToArray(); } }

        #region Public Interface
        /// <summary>
        /// Adding an item already in the set leaves the set unchanged but still marks the trigger
        /// changed.
        /// </summary>
        public void AddCondition(TriggerCondition condition)
        {
            lock (_conditionLock)
            {
                _conditions.Add(condition);
            }
            UpdateMeterKeys();
            _Changed = true;
        }

        public void DeleteCondition(TriggerCondition condition)
        {
            lock (_conditionLock)
            {
                _conditions.Remove(condition);
            }
            UpdateMeterKeys();
            _Changed = true;
        }

        public void AddAlert(TriggerAlert alert)
        {
            lock (_alertLock)
            {
                _alerts.Add(alert);
            }
            _Changed = true;
        }

        /// <summary>
        /// OnAlertAbort is raised before removal, so handlers still see the alert in Alerts, and it
        /// is raised even when the alert is not in the set.
        /// </summary>
        public void DeleteAlert(TriggerAlert alert)
        {
            if (OnAlertAbort != null)
                OnAlertAbort(this, alert);
            lock (_alertLock)
            {
                _alerts.Remove(alert);
            }
            _Changed = true;
        }

        /// <summary>
        /// A condition takes part only if its meter matches m and has a value. One false result
        /// resets the trigger at once, and it trips only when at least one condition returned true
        /// and none false. For example, with one condition on meter A and one on meter B, a reading
        /// from A evaluates only the first, so A passing trips the trigger.
        /// </summary>
        public void CheckTriggers(Meter m)
        {
            // A disabled trigger neither trips nor raises alerts.
            if (!Enabled)
                return;
            var triggered = false;
            TriggerMessage = string.Empty;
            foreach (var item in Conditions)
            {
                var result = item.IsTriggered(m);
                // Null means another meter or no value of the condition's type; skipping keeps
                // such conditions from vetoing the result.
                if (!result.HasValue) continue;
                if(!result.Value)
                {
                    // Conditions after the failing one are not evaluated on this call, so their
                    // stored previous readings, used by rising, falling and delta modes, stay as
                    // they were.
                    ResetTrigger();
                    return;
                }
                // Each passing condition adds one line of its ToString text, so tripped handlers
                // can read the reason from TriggerMessage.
                TriggerMessage += string.Format("{0}\n", item);
                triggered = true;
            }
            if (triggered)
                TripTrigger();
        }

        /// <summary>
        /// Returns an empty string when every entry parsed, otherwise one line per category that
        /// had a failure; each Condition and Alert element is parsed in its own try, so a bad entry
        /// is skipped and the rest still load.
        /// </summary>
        public string Load(XmlNode trigger)
        {
            string results = string.Empty;
            var conditionFailed = false;
            var alertFailed = false;
            // Clearing comes first, so after a partial failure the trigger holds only the entries
            // that parsed.
            _alerts.Clear();
            _conditions.Clear();
            // Parse the attributes
            Name = XmlUtils.GetAttribute(trigger, "Name");
            Enabled = bool.Parse(XmlUtils.GetAttribute(trigger, "Enabled", bool.TrueString));
            // Load the conditions
            var conditions = trigger.SelectNodes("Conditions/Condition");
            if (conditions != null && conditions.Count > 0)
            {
                foreach (XmlNode condition in conditions)
                {
                    try
                    {
                        var newCondition = new TriggerCondition();
                        
                        // Enum names must match the ToString names Save writes; double.Parse and
                        // Save's ToString both use the current culture, so numbers round-trip only
                        // under the same number format.
                        newCondition.Mode = (TriggerCondition.ModeEnum)Enum.Parse(typeof(TriggerCondition.ModeEnum), XmlUtils.GetAttribute(condition, "Mode"));
                        newCondition.DeltaMode = (TriggerCondition.DeltaModeEnum)Enum.Parse(typeof(TriggerCondition.DeltaModeEnum), XmlUtils.GetAttribute(condition, "DeltaMode"));
                        newCondition.ValueType = (Utils.Enums.ValueTypeEnum)Enum.Parse(typeof(Utils.Enums.ValueTypeEnum), XmlUtils.GetAttribute(condition, "ValueType"));
                        newCondition.Max = double.Parse(XmlUtils.GetAttribute(condition, "Max"));
                        newCondition.Min = double.Parse(XmlUtils.GetAttribute(condition, "Min"));
                        newCondition.Value = double.Parse(XmlUtils.GetAttribute(condition, "Value"));
                        newCondition.MeterKey = XmlUtils.GetAttribute(condition, "MeterKey");
                        newCondition.Changed = false;
                        AddCondition(newCondition);
                    }
                    catch (Exception)
                    {
                        conditionFailed = true;
                    }
                }
            }

            // Load the alerts
            var alerts = trigger.SelectNodes("Alerts/Alert");
            if (alerts != null && alerts.Count > 0)
            {
                foreach (XmlNode alert in alerts)
                {
                    try
                    {
                        var newAlert = new TriggerAlert();
                        newAlert.Mode = (TriggerAlert.ModeEnum)Enum.Parse(typeof(TriggerAlert.ModeEnum), XmlUtils.GetAttribute(alert, "Mode"));
                        newAlert.SoundFile = XmlUtils.GetAttribute(alert, "SoundFile");
                        newAlert.StartFreq = double.Parse(XmlUtils.GetAttribute(alert, "StartFreq"));
                        newAlert.EndFreq = double.Parse(XmlUtils.GetAttribute(alert, "EndFreq"));
                        newAlert.Loop = bool.Parse(XmlUtils.GetAttribute(alert, "Loop"));
                        newAlert.Changed = false;

                        // The colour is stored as the signed ARGB integer from Color.ToArgb, e.g.
                        // opaque red is -65536, and restored with Color.FromArgb.
                        newAlert.AlertColor = System.Drawing.Color.FromArgb(int.Parse(XmlUtils.GetAttribute(alert, "AlertColor", System.Drawing.Color.Red.ToArgb().ToString())));
                        newAlert.CustomMessage = XmlUtils.GetAttribute(alert, "CustomMessage");

                        AddAlert(newAlert);
                    }
                    catch (Exception)
                    {
                        alertFailed = true;
                    }
                }
            }

            // Name, Enabled and the Add calls above all set the flag, so it is cleared last to
            // make a just-loaded trigger report Changed as false.
            _Changed = false;
            if (alertFailed)
                results += string.Format("Some Alerts failed to load for Trigger {0}\n", Name);
            if (conditionFailed)
                results += string.Format("Some Conditions failed to load for Trigger {0}\n", Name);
            return results;

        }

        /// <summary>
        /// Conditions are written before Alerts, but Load finds each by path, so the order does not
        /// matter; the element belongs to a new XmlDocument and must be imported before being
        /// placed in another document.
        /// </summary>
        public XmlElement Save()
        {
            var doc = new XmlDocument();
            var context = doc.CreateElement("Trigger");
            context.Attributes.Append(XmlUtils.CreateAttribute(doc, "Enabled", Enabled.ToString()));
            context.Attributes.Append(XmlUtils.CreateAttribute(doc, "Name", Name));
            var alertsP = doc.CreateElement("Alerts");
            foreach (var alert in _alerts)
            {
                var alertP = doc.CreateElement("Alert");
                alertP.Attributes.Append(XmlUtils.CreateAttribute(doc, "Mode", alert.Mode.ToString()));
                alertP.Attributes.Append(XmlUtils.CreateAttribute(doc, "SoundFile", alert.SoundFile));
                alertP.Attributes.Append(XmlUtils.CreateAttribute(doc, "StartFreq", alert.StartFreq.ToString()));
                alertP.Attributes.Append(XmlUtils.CreateAttribute(doc, "EndFreq", alert.EndFreq.ToString()));
                alertP.Attributes.Append(XmlUtils.CreateAttribute(doc, "Loop", alert.Loop.ToString()));
                alertP.Attributes.Append(XmlUtils.CreateAttribute(doc, "CustomMessage", alert.CustomMessage));
                alertP.Attributes.Append(XmlUtils.CreateAttribute(doc, "AlertColor", alert.AlertColor.ToArgb().ToString()));
                alertsP.AppendChild(alertP);
            }
            var conditionsP = doc.CreateElement("Conditions");
            foreach (var condition in _conditions)
            {
                var conditionP = doc.CreateElement("Condition");
                conditionP.Attributes.Append(XmlUtils.CreateAttribute(doc, "DeltaMode", condition.DeltaMode.ToString()));
                conditionP.Attributes.Append(XmlUtils.CreateAttribute(doc, "Max", condition.Max.ToString()));
                conditionP.Attributes.Append(XmlUtils.CreateAttribute(doc, "Min", condition.Min.ToString()));
                conditionP.Attributes.Append(XmlUtils.CreateAttribute(doc, "Value", condition.Value.ToString()));
                conditionP.Attributes.Append(XmlUtils.CreateAttribute(doc, "MeterKey", condition.MeterKey.ToString()));
                conditionP.Attributes.Append(XmlUtils.CreateAttribute(doc, "Mode", condition.Mode.ToString()));
                conditionP.Attributes.Append(XmlUtils.CreateAttribute(doc, "ValueType", condition.ValueType.ToString()));
               
                conditionsP.AppendChild(conditionP);
            }
            context.AppendChild(conditionsP);
            context.AppendChild(alertsP);

            return context;
        }

        /// <summary>
        /// An enabled trigger leaves two spaces, e.g. "Pump  - 2 Condition(s), 1 Alert(s)", while a
        /// disabled one reads "Pump (Disabled) - 2 Condition(s), 1 Alert(s)".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} {1} - {2} Condition(s), {3} Alert(s)", Name, Enabled ? "" : "(Disabled)", _conditions.Count, _alerts.Count);
        }

        public void Update()
        {
            UpdateMeterKeys();
        }

        public string Validate()
        {
            return string.Empty;
        }

        /// <summary>
        /// Clears the changed flag of the trigger and of each of its conditions and alerts.
        /// </summary>
        public void ResetChanged()
        {
            foreach (var item in Conditions) item.Changed = false;
            foreach (var item in Alerts) item.Changed = false;
            _Changed = false;
        }
        #endregion

        #region Main Logic
        /// <summary>
        /// Repeated passing evaluations notify only once, on the change from not tripped to
        /// tripped.
        /// </summary>
        private void TripTrigger()
        {
            if (_Tripped)
                return;
            _Tripped = true;
            if (OnTriggerTripped != null)
                OnTriggerTripped(this);
        }

        /// <summary>
        /// Unlike TripTrigger, this raises OnTriggerReset on every failing evaluation, even when
        /// the trigger was not tripped.
        /// </summary>
        private void ResetTrigger()
        {
            _Tripped = false;
            if (OnTriggerReset != null)
                OnTriggerReset(this);
        }

        #endregion

        #region InternalStuff

        /// <summary>
        /// Each key appears once however many conditions watch the same meter.
        /// </summary>
        private void UpdateMeterKeys()
        {
            _MeterKeys.Clear();
            foreach (var condition in Conditions)
            {
                if (!_MeterKeys.Contains(condition.MeterKey))
                    _MeterKeys.Add(condition.MeterKey);
            }
        }

        #endregion


 

 

    }
}

/*
 * Keeps one shared set of triggers, checks every trigger against a meter each time that meter
 * reports data, and passes trigger trips and resets on to two public static delegates. Init must
 * be called first: it hooks the data event of every meter already present and of meters added
 * later. Add, Delete and Load attach or detach the same three trigger handlers, so each stored
 * trigger reports through the manager. The set is also loaded from and saved to XML, and a changed
 * flag shows unsaved edits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meters;

namespace Triggers
{
    public static class TriggerManager
    {
        /// <summary>
        /// A repeated Add of the same trigger stores it only once, but subscribes its three
        /// handlers again each time.
        /// </summary>
        private static readonly HashSet<Trigger> _triggers = new HashSet<Trigger>();
        private static readonly object _triggerLock = new object();
        public delegate void TriggerTrip(object sender, Trigger t);
        public static TriggerTrip OnTriggerTrip;
        public delegate void TriggerReset(object sender, Trigger t);
        public static TriggerReset OnTriggerReset;
        /// <summary>
        /// Add and Delete set this flag and ResetChanged clears it; Load and Clear leave it as it
        /// was.
        /// </summary>
        private static bool _Changed = false;
        public static bool Changed
        {
            get
            {
                // Returns true as soon as any trigger reports a change, and otherwise returns the
                // manager's own flag.
                foreach (Trigger t in _triggers)
                {
                    if (t.Changed == true) return true;
                }

                return _Changed;
            }
        }

        public static Trigger[] Triggers
        {
            get
            {
                // The copy is taken under the lock, so callers can loop over it while other code
                // adds or removes triggers.
                lock (_triggerLock) return _triggers.ToArray<Trigger>();
            }
        }

        public static string Validate()
        {
            return String.Empty;
        }


        public static void Add(Trigger trigger)
        {
            trigger.OnTriggerTripped += new Trigger.TriggerTripped(t_OnTriggerTripped);
            trigger.OnTriggerReset += new Trigger.TriggerReset(t_OnTriggerReset);
            trigger.OnAlertAbort += new Trigger.AlertAbort(t_OnAlertAbort);
            lock (_triggerLock) _triggers.Add(trigger);
            _Changed = true;
        }

        /// <summary>
        /// Removing a new delegate works because delegates built from the same static method
        /// compare equal.
        /// </summary>
        public static void Delete(Trigger trigger)
        {
            trigger.OnTriggerTripped -= new Trigger.TriggerTripped(t_OnTriggerTripped);
            trigger.OnTriggerReset -= new Trigger.TriggerReset(t_OnTriggerReset);
            trigger.OnAlertAbort -= new Trigger.AlertAbort(t_OnAlertAbort);
            lock (_triggerLock) _triggers.Remove(trigger);
            _Changed = true;
        }

        /// <summary>
        /// Replaces the whole set, and returns each trigger's Load output joined into one string. A
        /// null node returns an empty string and leaves the set unchanged.
        /// </summary>
        public static string Load(System.Xml.XmlNode node)
        {
            if (node == null) return String.Empty;

            string output = String.Empty;
            // Takes the same lock as Add, Delete and Clear; readings check a copy of the set.
            lock (_triggerLock)
            {
                _triggers.Clear();
                System.Xml.XmlNodeList nodes = node.SelectNodes("Trigger");
                if ((nodes != null) && (nodes.Count > 0))
                {
                    foreach (System.Xml.XmlNode t_node in nodes)
                    {
                        Trigger t = new Trigger();
                        t.OnTriggerTripped += new Trigger.TriggerTripped(t_OnTriggerTripped);
                        t.OnTriggerReset += new Trigger.TriggerReset(t_OnTriggerReset);
                        t.OnAlertAbort += new Trigger.AlertAbort(t_OnAlertAbort);
                        output += t.Load(t_node);
                        _triggers.Add(t);
                    }
                }
            }
            return output;
        }




        /// <summary>
        /// Each trigger's element is imported, because it may belong to another document. The
        /// returned root is never added to its new document.
        /// </summary>
        public static System.Xml.XmlElement Save()
        {
            System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
            System.Xml.XmlElement root = dom.CreateElement("Triggers");
            foreach (Trigger t in _triggers)
            {
                root.AppendChild(dom.ImportNode(t.Save(), true));
            }
            return root;
        }

        public static void Init()
        {
            MeterManager.OnMeterAddedEvent += new MeterManager.MeterAddedEvent(MeterManager_OnMeterAddedEvent);
            MeterManager.OnMeterDeletedEvent += new MeterManager.MeterDeletedEvent(MeterManager_OnMeterDeletedEvent);
            foreach (Meter m in MeterManager.List())
            {
                m.OnDataEvent += new Meter.DataEvent(m_OnDataEvent);
            }

        }

        public static void Clear()
        {
            lock (_triggerLock)
            {
                _triggers.Clear();
            }
        }

        static void MeterManager_OnMeterDeletedEvent(object sender, Meter m)
        {
            m.OnDataEvent -= new Meter.DataEvent(m_OnDataEvent);
        }

        static void MeterManager_OnMeterAddedEvent(object sender, Meter m)
        {
            m.OnDataEvent += new Meter.DataEvent(m_OnDataEvent);
        }

        /// <summary>
        /// Uses the copy from Triggers, so an Add or Delete made during the checks cannot break the
        /// loop.
        /// </summary>
        static void m_OnDataEvent(object sender)
        {
            Meter m = (Meter)sender;
            foreach (Trigger t in Triggers)
            {
                t.CheckTriggers(m);
            }
            
        }

        /// <summary>
        /// An aborted alert is reported to listeners as a reset, and the alert itself is dropped.
        /// </summary>
        static void t_OnAlertAbort(object sender, TriggerAlert alert)
        {
            if (OnTriggerReset != null) OnTriggerReset(null, (Trigger)sender);
        }

        static void t_OnTriggerReset(object sender)
        {
            if (OnTriggerReset != null) OnTriggerReset(null, (Trigger)sender);
        }

        /// <summary>
        /// Listeners get null as the sender and the tripped trigger as the second argument.
        /// </summary>
        static void t_OnTriggerTripped(object sender)
        {
            if (OnTriggerTrip != null) OnTriggerTrip(null, (Trigger)sender);
        }

        /// <summary>
        /// Clears each trigger's flag and the manager's own flag, so Changed reads false until
        /// something changes again.
        /// </summary>
        public static void ResetChanged()
        {
            foreach (Trigger t in _triggers) t.ResetChanged();
            _Changed = false;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml;
using System.Windows.Forms;

namespace Meters {
    /// <summary>
    /// MeterManager, abstracts away the meters
    /// </summary>
    public static class MeterManager {
        public delegate void MeterAddedEvent(object sender, Meter m);

        public static event MeterAddedEvent OnMeterAddedEvent;

        public delegate void MeterDeletedEvent(object sender, Meter m);

        public static event MeterDeletedEvent OnMeterDeletedEvent;
        static readonly Dictionary<string, Meter> _meters = new Dictionary<string, Meter>();

        public static bool Changed { get; set; }

        /// <summary>
        /// Gets and Sets whether or not this meter should be reading data from the devices
        /// </summary>
        public static bool Enabled {
            get {
                return _IsOnline;
            }
            // Setting Enabled always walks every meter. Start and Stop return early when there is
            // nothing to change, so setting the same value twice is harmless.
            set {
                _IsOnline = value;
                ToggleOnline();
            }
        }
        static bool _IsOnline;
        internal static DataReader.Reader.SupportedModel[] SupportedModels {
            get {
                return DataReader.Reader.SupportedModels;
            }
        }
       
        /// <summary>
        /// Add the given meter to the list
        /// </summary>
        /// <param name="m">Meter to be added</param>
        public static void Add(Meter m) {
            // Keys must be unique, because the key is the dictionary index and is written to the
            // saved file.
            if (_meters.ContainsKey(m.Key))
                throw new ApplicationException("This Key is already in use.");
            _meters.Add(m.Key, m);
            // Events are raised with a null sender because the manager is static.
            if (OnMeterAddedEvent != null) OnMeterAddedEvent(null, m);
            Changed = true;
        }

        /// <summary>
        /// Delete meter with the given key
        /// </summary>
        /// <param name="Key">Key of the meter to be deleted</param>
        public static void Delete(string Key) {
			if (!_meters.ContainsKey(Key)) throw new ApplicationException("This Meter does not exist");
			var m = _meters[Key];
            // The meter is stopped but not disposed here, so the deleted event handler still
            // receives a usable object.
            m.Stop();
            _meters.Remove(Key);
            if (OnMeterDeletedEvent != null) OnMeterDeletedEvent(null, m);
            Changed = true;
        }

        /// <summary>
        /// Updated meter with the given Meter object
        /// </summary>
        /// <param name="m">Meter to be updated</param>
		public static void Update(Meter m) {
            Changed = true;
		}
		/// <summary>
		/// clear all meters, stopping and deallocating all meters
		/// </summary>
		public static void Clear() {
			// Meters are stopped and disposed before the dictionary is emptied. Listeners receive
			// the deleted event while the meter is still intact.
			foreach (Meter m in _meters.Values) {
				if (m.IsRunning) m.Stop();
				if (OnMeterDeletedEvent != null) OnMeterDeletedEvent(null, m);
				m.Dispose();
			}
			_meters.Clear();
			Changed = true;
		}
        /// <summary>
        /// Returns Meter with the given key or null if none found
        /// </summary>
        /// <param name="Key">Key for meter</param>
        /// <returns>Meter Object or null if key not found</returns>
        public static Meter Get(string Key) {
            return ((Key != null && _meters.ContainsKey(Key)) ? _meters[Key] : null);
        }
        /// <summary>
        /// List all meters
        /// </summary>
        /// <returns>An array of Meters containing all meters</returns>
        public static Meter[] List() {
            ArrayList l = new ArrayList();
            foreach (Meter m in _meters.Values)
                l.Add(m);
            return (Meter[])l.ToArray(typeof(Meter));
        }
        /// <summary>
        /// Save the given node to XML
        /// </summary>
        /// <returns>XML Element</returns>
        public static XmlNode Save() {
            XmlDocument dom = new XmlDocument();
            XmlElement root = dom.CreateElement("Meters");
            foreach(Meter m in _meters.Values) {
                XmlElement el = dom.CreateElement("Meter");
                el.Attributes.Append(Utils.XmlUtils.CreateAttribute(dom, "Name", m.Name));
                el.Attributes.Append(Utils.XmlUtils.CreateAttribute(dom, "Model", m.Model));
                el.Attributes.Append(Utils.XmlUtils.CreateAttribute(dom, "Baud", m.Baud.ToString()));
                el.Attributes.Append(Utils.XmlUtils.CreateAttribute(dom, "ComPort", m.ComPort));
                el.Attributes.Append(Utils.XmlUtils.CreateAttribute(dom, "SmoothSamples", m.SmoothSamples.ToString()));
                el.Attributes.Append(Utils.XmlUtils.CreateAttribute(dom, "Key", m.Key));
                el.Attributes.Append(Utils.XmlUtils.CreateAttribute(dom, "SampleDelay", m.SampleDelay.ToString()));
                root.AppendChild(el);
            }
            return root;
        }
        /// <summary>
        /// Load meters from a given XML node
        /// </summary>
        /// <param name="root">Node to load from</param>
        public static bool Load(XmlNode root) {
            // Loading replaces the whole list. Every existing meter is stopped, reported as
            // deleted and disposed first.
            Clear();
            XmlNodeList items = root.SelectNodes("Meter");
            if (items != null && items.Count > 0) 
                foreach (XmlNode node in items) {
                    Meter m = new Meter(Utils.XmlUtils.GetAttribute(node, "Model"),
                        Utils.XmlUtils.GetAttribute(node, "ComPort"),
                        int.Parse(Utils.XmlUtils.GetAttribute(node, "Baud")),
                        Utils.XmlUtils.GetAttribute(node, "Name")
                    );
                    // SmoothSamples defaults to 1 and SampleDelay to 0 when the attribute is
                    // absent. A non-numeric value makes int.Parse throw partway through loading.
                    m.SmoothSamples = int.Parse(Utils.XmlUtils.GetAttribute(node, "SmoothSamples", "1"));
                    // The saved key is restored after construction so it matches the key written
                    // by Save. A missing or blank key keeps the newly generated one.
                    m.UpdateKey(Utils.XmlUtils.GetAttribute(node, "Key"));
                    m.SampleDelay = int.Parse(Utils.XmlUtils.GetAttribute(node, "SampleDelay", "0"));
                    // Add throws if two saved meters share a key. Meters loaded before that point
                    // stay in the list.
                    MeterManager.Add(m);
                }
            // Add sets Changed for every meter, so it is cleared here to mark the freshly loaded
            // list as unmodified.
            Changed = false;
            return true;
        }
        /// <summary>
        /// Toggle the online status of all devices
        /// </summary>
        private static void ToggleOnline() {
            foreach (var c in _meters.Values) {
                if (_IsOnline) //toggle online from off to on
                    c.Start();
                else //toggle online from on to off
                    c.Stop();
            }
        }
        /// <summary>
        /// Returns whether this key has already been used
        /// </summary>
        public static bool HasKey(string Key) {
            return _meters.ContainsKey(Key);
        }
        public static string Test(string Model, string ComPort, int Baud) {
            // The temporary meter is never added to the list, and it is disposed so its device
            // reader is released once the single test reading is taken.
            Meter m = new Meter(Model, ComPort, Baud, "");
            try {
                return m.Test();
            } finally {
                m.Dispose();
            }
        }
        
    }
}

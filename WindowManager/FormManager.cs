/*
 * Owns the single meter-log and app-log windows and saves and restores the window layout as XML.
 * Both log forms are created when the class is first used and recreated on demand once disposed,
 * and the Show methods attach them to Global's MDI parent when one exists. Save writes a Windows
 * element holding the meter log's bounds plus one child per virtual meter or gauge among the MDI
 * children; Load reads those element names back, positioning already open virtual meters by key
 * and configuring gauges obtained from GaugeManager. CloseAll closes the two logs and the gauges.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using System.Xml;
using DataReader;
using Utils;
using Gauges;
using CommonForms;

namespace WindowManager
{
    public static class FormManager
    {
        public static void Init()
        {
        }

        /// <summary>
        /// Created together with the static class; ShowMeterLog replaces it only after the form has
        /// been disposed.
        /// </summary>
        private static frmMeterLog _meterLog = new frmMeterLog();

        public static void ShowMeterLog()
        {
            if (_meterLog == null || _meterLog.IsDisposed)
            {
                _meterLog = new frmMeterLog();
               
            }
            // MdiParent is assigned only when Global has one, so otherwise the log opens as a
            // top-level window.
            if (Global.Instance.MDIParent != null) _meterLog.MdiParent = Global.Instance.MDIParent;
            _meterLog.Show();
        }

        /// <summary>
        /// frmAppLog hides rather than closes on a user close, so this instance is normally kept
        /// and retains the messages collected since it was created; it is replaced only once
        /// disposed.
        /// </summary>
        private static frmAppLog _appLog = new frmAppLog();
        public static void ShowAppLog()
        {
            if (_appLog == null || _appLog.IsDisposed)
                _appLog = new frmAppLog();
            if (Global.Instance.MDIParent != null) _appLog.MdiParent = Global.Instance.MDIParent;
            _appLog.Show();
        }

        public static void CloseAll()
        {
            if (_meterLog != null && !_meterLog.IsDisposed)
            {
                _meterLog.Close();
            }

            if (_appLog != null && !_appLog.IsDisposed)
            {
                _appLog.Close();
            }
            // Unloading is set before Close on each gauge, so it is already true when that gauge's
            // closing events run. With no MDI parent, the gauges are among the open forms.
            foreach (Form f in Global.Instance.MDIParent?.MdiChildren ?? Application.OpenForms.Cast<Form>().ToArray())
            {
                // Both sources are arrays taken before the loop, so closing gauges inside it
                // doesn't change the collection being enumerated; disposed forms are skipped and
                // only Gauge forms are closed.
                if (!f.IsDisposed)
                {
                    if (f is Gauge)
                    {                        
                        ((Gauge)f).Unloading = true;
                        f.Close();
                    }
                }
            }
        
        }        

        /// <summary>
        /// Builds a detached Windows element in a new XmlDocument, so a caller must import it into
        /// its own document before appending it; the element is returned even when it has no
        /// children.
        /// </summary>
        public static XmlElement  Save() {   
                     
            XmlDocument doc = new XmlDocument();            
            XmlElement el = doc.CreateElement("Windows");

            // The meter log is recorded only while visible, so a hidden or closed log leaves no
            // MeterLog element and Load won't reopen it.
            if (_meterLog != null && !_meterLog.IsDisposed && _meterLog.Visible)
            {
                XmlElement meterLogEl = doc.CreateElement("MeterLog");
                meterLogEl.Attributes.Append(Utils.XmlUtils.CreateAttribute(doc, "Left", _meterLog.Left.ToString()));
                meterLogEl.Attributes.Append(Utils.XmlUtils.CreateAttribute(doc, "Top", _meterLog.Top.ToString()));
                meterLogEl.Attributes.Append(Utils.XmlUtils.CreateAttribute(doc, "Width", _meterLog.Width.ToString()));
                meterLogEl.Attributes.Append(Utils.XmlUtils.CreateAttribute(doc, "Height", _meterLog.Height.ToString()));
                meterLogEl.Attributes.Append(Utils.XmlUtils.CreateAttribute(doc, "WindowState", _meterLog.WindowState.ToString()));
                el.AppendChild(meterLogEl);
            }
            
            // Child windows are recorded only under a live MDI parent; without one, only the meter
            // log can be saved.
            if (Global.Instance.MDIParent != null && !Global.Instance.MDIParent.IsDisposed)
            {
                foreach (Form f in Global.Instance.MDIParent.MdiChildren)
                {
                    // frmVirtual is tested before Gauge, so a form matching both would be saved as
                    // a VirtualMeter.
                    if (f is frmVirtual)
                    {
                        frmVirtual vm = f as frmVirtual;
                        // Width and Height aren't written for virtual meters, so Load restores
                        // only their position, window state and meter settings.
                        XmlElement vmel = doc.CreateElement("VirtualMeter");
                        vmel.Attributes.Append(Utils.XmlUtils.CreateAttribute(doc, "Top", vm.Top.ToString()));
                        vmel.Attributes.Append(Utils.XmlUtils.CreateAttribute(doc, "Left", vm.Left.ToString()));
                        vmel.Attributes.Append(Utils.XmlUtils.CreateAttribute(doc, "WindowState", vm.WindowState.ToString()));
                        vmel.Attributes.Append(Utils.XmlUtils.CreateAttribute(doc, "Min", vm.VirtualMeter.Min.ToString()));
                        vmel.Attributes.Append(Utils.XmlUtils.CreateAttribute(doc, "Max", vm.VirtualMeter.Max.ToString()));
                        vmel.Attributes.Append(Utils.XmlUtils.CreateAttribute(doc, "Mode", vm.VirtualMeter.Mode.ToString()));
                        vmel.Attributes.Append(Utils.XmlUtils.CreateAttribute(doc, "FreqMode", vm.VirtualMeter.FreqMode.ToString()));
                        vmel.Attributes.Append(Utils.XmlUtils.CreateAttribute(doc, "VoltageType", vm.VirtualMeter.VoltageType.ToString()));
                        vmel.Attributes.Append(Utils.XmlUtils.CreateAttribute(doc, "IsRandom", vm.VirtualMeter.IsRandom.ToString()));
                        vmel.Attributes.Append(Utils.XmlUtils.CreateAttribute(doc, "TrackValue", vm.TrackValue.ToString()));
                        // Key is what Load uses to find the matching open meter.
                        vmel.Attributes.Append(Utils.XmlUtils.CreateAttribute(doc, "Key", vm.VirtualMeter.Key));
                        el.AppendChild(vmel);
                    }
                    else if (f is Gauge)
                    {
                        Gauge g = f as Gauge;
                        XmlElement gaugeEl = doc.CreateElement("Gauge");
                        // Type lets Load ask GaugeManager for the same kind of gauge; the
                        // remaining attributes mirror the Settings that Load assigns back.
                        gaugeEl.Attributes.Append(Utils.XmlUtils.CreateAttribute(doc, "Type", g.Type.ToString()));                        
                        gaugeEl.Attributes.Append(Utils.XmlUtils.CreateAttribute(doc, "AutoRange", g.Settings.AutoRange.ToString()));
                        gaugeEl.Attributes.Append(Utils.XmlUtils.CreateAttribute(doc, "CombineFunction", g.Settings.CombineFunction.ToString()));
                        gaugeEl.Attributes.Append(Utils.XmlUtils.CreateAttribute(doc, "CombineMeters", g.Settings.CombineMeters.ToString()));
                        gaugeEl.Attributes.Append(Utils.XmlUtils.CreateAttribute(doc, "MajorTick", g.Settings.MajorTick.ToString()));
                        gaugeEl.Attributes.Append(Utils.XmlUtils.CreateAttribute(doc, "MaxValue", g.Settings.MaxValue.ToString()));
                        gaugeEl.Attributes.Append(Utils.XmlUtils.CreateAttribute(doc, "Meter1Key", g.Settings.Meter1Key));
                        gaugeEl.Attributes.Append(Utils.XmlUtils.CreateAttribute(doc, "Meter1ValueType", g.Settings.Meter1ValueType.ToString()));
                        gaugeEl.Attributes.Append(Utils.XmlUtils.CreateAttribute(doc, "Meter2Key", g.Settings.Meter2Key));
                        gaugeEl.Attributes.Append(Utils.XmlUtils.CreateAttribute(doc, "Meter2ValueType", g.Settings.Meter2ValueType.ToString()));
                        gaugeEl.Attributes.Append(Utils.XmlUtils.CreateAttribute(doc, "MinValue", g.Settings.MinValue.ToString()));
                        gaugeEl.Attributes.Append(Utils.XmlUtils.CreateAttribute(doc, "MinorTick", g.Settings.MinorTick.ToString()));
                        gaugeEl.Attributes.Append(Utils.XmlUtils.CreateAttribute(doc, "ShowMax", g.Settings.ShowMax.ToString()));
                        gaugeEl.Attributes.Append(Utils.XmlUtils.CreateAttribute(doc, "ShowMin", g.Settings.ShowMin.ToString()));
                        gaugeEl.Attributes.Append(Utils.XmlUtils.CreateAttribute(doc, "Symbol", g.Settings.Symbol));
                        gaugeEl.Attributes.Append(Utils.XmlUtils.CreateAttribute(doc, "TickFrequency", g.Settings.TickFrequency.ToString()));
                        gaugeEl.Attributes.Append(Utils.XmlUtils.CreateAttribute(doc, "Top", g.Top.ToString()));
                        gaugeEl.Attributes.Append(Utils.XmlUtils.CreateAttribute(doc, "Left", g.Left.ToString()));
                        gaugeEl.Attributes.Append(Utils.XmlUtils.CreateAttribute(doc, "Height", g.Height.ToString()));
                        gaugeEl.Attributes.Append(Utils.XmlUtils.CreateAttribute(doc, "Width", g.Width.ToString()));
                        el.AppendChild(gaugeEl);
                    }
                }
            }
            return el ;
        }

        /// <summary>
        /// Expects the element produced by Save. Returns true whenever it runs to the end; a
        /// malformed attribute value throws from the Parse calls instead.
        /// </summary>
        public static bool Load(XmlNode root)
        {

            // A bare element name selects only direct children of root.
            XmlNode MeterLogNode = root.SelectSingleNode("MeterLog");
            if (MeterLogNode != null)
            {
                if (_meterLog == null || _meterLog.IsDisposed)
                    _meterLog = new frmMeterLog();

                // Manual start position makes the restored Top and Left take effect instead of the
                // default placement.
                _meterLog.StartPosition = FormStartPosition.Manual;
                _meterLog.MdiParent = Global.Instance.MDIParent;
                // Each attribute falls back to the form's current value, so a missing attribute
                // leaves that property as it is.
                _meterLog.Top = int.Parse(XmlUtils.GetAttribute(MeterLogNode, "Top", _meterLog.Top.ToString()));
                _meterLog.Left = int.Parse(XmlUtils.GetAttribute(MeterLogNode, "Left", _meterLog.Left.ToString()));
                _meterLog.Width = int.Parse(XmlUtils.GetAttribute(MeterLogNode, "Width", _meterLog.Width.ToString()));
                _meterLog.Height = int.Parse(XmlUtils.GetAttribute(MeterLogNode, "Height", _meterLog.Height.ToString()));
                // WindowState is parsed by enum name as Save wrote it, such as "Maximized".
                _meterLog.WindowState = (FormWindowState)System.Enum.Parse(typeof(FormWindowState), XmlUtils.GetAttribute(MeterLogNode, "WindowState", _meterLog.WindowState.ToString()));
                _meterLog.Show();
            }

            // Virtual meters aren't created here: each entry is matched by Key against open MDI
            // children, and entries with no key or no open meter are skipped. This step reads
            // Global's MDIParent directly.
            XmlNodeList VirtualMeters = root.SelectNodes("VirtualMeter");
            if (VirtualMeters != null && VirtualMeters.Count > 0)
            {
                foreach (XmlNode n in VirtualMeters)
                {
                    string key = XmlUtils.GetAttribute(n, "Key", "");
                    if (!string.IsNullOrEmpty(key))
                    {
                        frmVirtual vm = (frmVirtual)
                        Global.Instance.MDIParent.MdiChildren.FirstOrDefault(a => 
                            a is frmVirtual && ((frmVirtual)a).VirtualMeter.Key == key);
                        if (vm != null)
                        {                                                       
                            // Top, Left, Min and Max fall back to "0"; WindowState, Mode,
                            // TrackValue and IsRandom are read without a fallback value.
                            vm.Top = int.Parse(XmlUtils.GetAttribute(n, "Top", "0"));
                            vm.Left = int.Parse(XmlUtils.GetAttribute(n, "Left", "0"));
                            vm.WindowState = (FormWindowState)System.Enum.Parse(typeof(FormWindowState), XmlUtils.GetAttribute(n, "WindowState"));                            
                            vm.VirtualMeter.Min = double.Parse(XmlUtils.GetAttribute(n, "Min", "0"));
                            vm.VirtualMeter.Max = double.Parse(XmlUtils.GetAttribute(n, "Max", "0"));
                            vm.VirtualMeter.Mode = (ModeEnum)System.Enum.Parse(typeof(ModeEnum),  XmlUtils.GetAttribute(n, "Mode"));
                            vm.TrackValue = int.Parse(XmlUtils.GetAttribute(n, "TrackValue"));
                            vm.VirtualMeter.IsRandom = bool.Parse(XmlUtils.GetAttribute(n, "IsRandom"));
                            // FreqMode and VoltageType fall back to the meter's current values, so
                            // entries lacking these attributes still load.
                            vm.VirtualMeter.FreqMode =  (FreqModeEnum) System.Enum.Parse(typeof(FreqModeEnum),  XmlUtils.GetAttribute(n, "FreqMode", vm.VirtualMeter.FreqMode.ToString()));
                            vm.VirtualMeter.VoltageType = (VoltageTypeEnum)System.Enum.Parse(typeof(VoltageTypeEnum), XmlUtils.GetAttribute(n, "VoltageType", vm.VirtualMeter.VoltageType.ToString()));
                            // Called after every setting is assigned, so the window shows the
                            // restored values together.
                            vm.UpdateControls();
                        }
                    }
                }
            }

            

            XmlNodeList GaugeList = root.SelectNodes("Gauge");
            if (GaugeList != null && GaugeList.Count > 0)
            {
                foreach (XmlNode n in GaugeList)
                {
                    // Each entry asks GaugeManager for a gauge of the saved Type and then applies
                    // the saved bounds and settings to it.
                    GaugeTypeEnum gt = (GaugeTypeEnum)System.Enum.Parse(typeof(GaugeTypeEnum), XmlUtils.GetAttribute(n, "Type"));
                    Gauge g = GaugeManager.GetGauge(gt);
                    g.StartPosition = FormStartPosition.Manual;
                    g.Top = int.Parse(XmlUtils.GetAttribute(n, "Top", "0"));
                    g.Left = int.Parse(XmlUtils.GetAttribute(n, "Left", "0"));
                    // Height and Width fall back to the gauge's current size, while Top and Left
                    // fall back to 0.
                    g.Height = int.Parse(XmlUtils.GetAttribute(n, "Height", g.Height.ToString()));
                    g.Width = int.Parse(XmlUtils.GetAttribute(n, "Width", g.Width.ToString()));
                    // Meter keys, value types, AutoRange, CombineFunction, CombineMeters,
                    // MajorTick and Symbol are read without a fallback value.
                    g.Settings.Meter1Key = XmlUtils.GetAttribute(n, "Meter1Key");
                    g.Settings.Meter2Key = XmlUtils.GetAttribute(n, "Meter2Key");
                    g.Settings.Meter1ValueType = (Utils.Enums.ValueTypeEnum) System.Enum.Parse(typeof(Utils.Enums.ValueTypeEnum),  XmlUtils.GetAttribute(n, "Meter1ValueType"));
                    g.Settings.Meter2ValueType = (Utils.Enums.ValueTypeEnum)System.Enum.Parse(typeof(Utils.Enums.ValueTypeEnum), XmlUtils.GetAttribute(n, "Meter2ValueType"));
                    g.Settings.AutoRange = bool.Parse(XmlUtils.GetAttribute(n, "AutoRange"));
                    g.Settings.CombineFunction = (FunctionEnum)System.Enum.Parse(typeof(FunctionEnum), XmlUtils.GetAttribute(n, "CombineFunction"));
                    g.Settings.CombineMeters = bool.Parse(XmlUtils.GetAttribute(n, "CombineMeters"));
                    g.Settings.MajorTick = int.Parse(XmlUtils.GetAttribute(n, "MajorTick"));
                    g.Settings.MaxValue = double.Parse(XmlUtils.GetAttribute(n, "MaxValue", "0"));
                    g.Settings.MinValue = double.Parse(XmlUtils.GetAttribute(n, "MinValue", "0"));
                    // Defaults for older entries: MinorTick and TickFrequency 1, ShowMax and
                    // ShowMin false, MinValue and MaxValue 0.
                    g.Settings.MinorTick = int.Parse(XmlUtils.GetAttribute(n, "MinorTick", "1"));
                    g.Settings.ShowMax = bool.Parse(XmlUtils.GetAttribute(n, "ShowMax", "false"));
                    g.Settings.ShowMin = bool.Parse(XmlUtils.GetAttribute(n, "ShowMin", "false"));
                    g.Settings.Symbol = XmlUtils.GetAttribute(n, "Symbol");                    
                    g.Settings.TickFrequency = double.Parse(XmlUtils.GetAttribute(n, "TickFrequency", "1"));     
                    // Reload runs after all settings are filled in and before Show, so the gauge
                    // first appears with the restored configuration.
                    g.Reload();
                    g.MdiParent = Global.Instance.MDIParent;
                    g.Show();

                }
            }
            // Reached only when no attribute failed to parse.
            return true;
        }
    }
}

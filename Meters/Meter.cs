using System;
using System.Collections;
using System.Linq;

namespace Meters {
	/// <summary>
	/// Meter Object
	/// Holds everything about a Meter, its selected options, and its values.
	/// Handles generating formatted values, after passing through other handlers such as Smooth, min/max, and Average
	/// Will send Update events to interested parties.
	/// </summary>
	[Serializable]
	public class Meter : IDisposable {
		public delegate void DataEvent(object sender);

		public event DataEvent OnDataEvent;

		public delegate void ErrorEvent(object sender, string Message);

		public event ErrorEvent OnErrorEvent;

		public event EventHandler OnStartEvent;

		public event EventHandler OnStopEvent;

		public delegate void ModeChangeEvent(object sender);

		public event ModeChangeEvent OnModeChangeEvent;
		/// <summary>
		/// Returns the Key or identifier for this Meter
		/// </summary>
		public string Key { get { return _uniqueKey; } }
		public string ComPort { get; set; }
		public int Baud { get; set; }


		/// <summary>
		/// The name given to this Meter, defaults to blank which will return the full Meter "ToString()" as the name.
		/// </summary>
		public string Name {
			get { return _name; }
			set {
				_name = value;
				// The device reader does not exist yet while the constructor sets Name, hence the
				// null check. The constructor calls SetName again after creating it.
				if (_meter != null) _meter.SetName(value);
			}
		}
		/// <summary>
		/// Model of this meter, used for creation purposes
		/// </summary>
		public string Model { get; set; }
		/// <summary>
		/// Whether or not meter is a Virtual meter
		/// </summary>
		public bool IsVirtual { get { return _meter is DataReader.Virtual; } }
		/// <summary>
		/// Whether or not this Meter is running or not.
		/// </summary>
		public bool IsRunning { get; private set; }

		/// <summary>
		/// Mode of this Meter, Current / Voltage / Continuity / Resistance
		/// </summary>
		public DataReader.ModeEnum Mode {
			get {
				return _lastMode;
			}
		}
		/// <summary>
		/// VoltageType, AC or DCof this meter
		/// </summary>
		public DataReader.VoltageTypeEnum VoltageType {
			get {
				return _lastVoltageType;
			}
		}
		/// <summary>
		/// FreqMode of this meter, Value/Duty/Period
		/// </summary>
		public DataReader.FreqModeEnum FreqMode {
			get {
				return _lastFreqMode;
			}
		}
		/// <summary>
		/// The buffered Value of this meter
		/// </summary>
		public double Value { get; private set; }
		/// <summary>
		/// The buffered Minimum Value of this Meter, reset using ResetMinMax
		/// </summary>
		public double? Min { get; private set; }
		/// <summary>
		/// The buffered Maximum Value of this Meter, reset using ResetMinMax
		/// </summary>
		public double? Max { get; private set; }
		/// <summary>
		/// The buffered Average value of this Meter, reset using ResetAverage
		/// </summary>
		public double Average { get; private set; }
		/// <summary>
		/// The buffered Delta (Difference in value between the last two samples) of this meter
		/// </summary>
		public double Delta { get; private set; }
		/// <summary>
		/// The buffered value smoothed by samples count given, defaults to 1
		/// </summary>
		public double Smoothed {
			get {
				// With no samples buffered yet, Smoothed reports 0 rather than dividing by zero.
				if (_samples.Count == 0) return 0.0;
				return (from double q in _samples select q).Sum() / _samples.Count;
			}
		}
		
		/// <summary>
		/// Sets number of samples that Smoothing algorithm will use, defaults to 1
		/// </summary>
		public int SmoothSamples {
			get { return _smoothSamples; }
			set {
				if (value < 1) throw new System.IO.InvalidDataException("Value can not be less than 1");
				_smoothSamples = value;
				// Changing the window size discards the samples already buffered, so Smoothed
				// reads 0 until the next reading arrives.
				_samples = new System.Collections.ArrayList();
			}
		}
		/// <summary>
		/// Whether to Ignore US readings from meter in the buffered result
		/// </summary>
		public bool IgnoreUnderload { get; set; }
		/// <summary>
		/// Whether to ignore OL readings from meter in the buffered result
		/// </summary>
		public bool IgnoreOverload { get; set; }
		/// <summary>
		/// Returns a friendly/visual semi-formatted options string derived from the Meters current mode
		/// i.e. DC for DC Voltage, or Tone for Continuity
		/// </summary>
		public string OptionString {
			get {
				switch (Mode) {
				case DataReader.ModeEnum.Voltage:
				case DataReader.ModeEnum.Current:
					return VoltageType.ToString();
				}
				return string.Empty;
			}
		}

		private string _uniqueKey = Utils.Common.GenerateKey(10);

		/// <summary>
		/// Creates a new Meter Object
		/// </summary>
		public Meter(string Model, string ComPort, int Baud, string Name) {
			this.IgnoreOverload = true;
			this.IgnoreUnderload = true;
			// This property setter also creates the sample buffer, and it runs before any reading
			// is taken.
			this.SmoothSamples = 1;
			this.Model = Model;
			this.ComPort = ComPort;
			this.Baud = Baud;
			this.Name = Name;
			_meter = DataReader.Reader.GetMeter(Model, ComPort, Baud);
			_meter.SetName(Name);
			// The device reader shares this key, by which a saved layout finds a virtual meter's
			// window, as UpdateKey keeps them in step.
			_meter.Key = Key;
		}
		/// <summary>
		/// Destructor
		/// </summary>
		~Meter() {
			// The finalizer releases the device reader when Dispose was never called. Dispose and
			// the finalizer both null the field, so the reader is disposed only once.
			if (_meter != null) {
				_meter.Dispose();
				_meter = null;
			}
		}

		public void Dispose() {
			if (_meter != null) {
				_meter.Dispose();
				_meter = null;
			}
		}
		
		private int _smoothSamples = 1;
		private ArrayList _samples = new ArrayList();
		private int _sampleCount = 0;
		private DateTime _lastSample = DateTime.MinValue;
		private string _name = "";
		private DataReader.IDMM _meter = null;

		public int SampleDelay { get; set; }
		
		DataReader.ModeEnum _lastMode = DataReader.ModeEnum.NA;
		DataReader.FreqModeEnum _lastFreqMode = new DataReader.FreqModeEnum();
		DataReader.LevelEnum _lastLevel = new DataReader.LevelEnum();
		DataReader.PeakEnum _lastPeak = new DataReader.PeakEnum();
		DataReader.RangeModeEnum _lastRangeMode = new DataReader.RangeModeEnum();
		DataReader.VoltageTypeEnum _lastVoltageType = new DataReader.VoltageTypeEnum();

		/// <summary>
		/// Starts the Buffering/Sampling process for this meter
		/// </summary>
		public void Start() {
			// A second Start would subscribe the handlers twice and double every update, so it
			// returns early.
			if(IsRunning) return;
			_meter.OnUpdateReceived += new DataReader.UpdateReceived(_meter_OnUpdateReceived);
			_meter.OnErrorEvent +=new DataReader.ErrorEvent(_meter_OnErrorEvent);
			_meter.Open();
			IsRunning = true;
			//raise event
			if (OnStartEvent != null) OnStartEvent(this, EventArgs.Empty);
			
		}
		/// <summary>
		/// Stops the sampling of this Meter
		/// </summary>
		public void Stop() {
			if (!IsRunning) return;
			// A new delegate built on the same instance method still matches the handler added in
			// Start, so removal works without keeping a stored reference.
			_meter.OnErrorEvent -= new DataReader.ErrorEvent(_meter_OnErrorEvent);
			_meter.OnUpdateReceived -= new DataReader.UpdateReceived(_meter_OnUpdateReceived);
			_meter.Close();
			IsRunning = false;
			if (OnStopEvent != null) OnStopEvent(this, EventArgs.Empty);
		}

		public void ResetMinMax() {
			Min = null;
			Max = null;
		}

		public void ResetAverage() {
			// Only the running mean is restarted. Min, Max and the smoothing window keep their
			// contents.
			Average = 0f;
			_sampleCount = 0;
		}
		public void ResetValues() {
			Min = null;
			Max = null;
			Average = 0;
			Value = 0;
			Delta = 0;
			_sampleCount = 0;
			_samples = new System.Collections.ArrayList();
		}
		

		/// <summary>
		/// Run a quick test of this meters values, returning either formatted value or empty string "" if no value returned
		/// </summary>
		public string Test() {
			return (_meter.Test() ? GetFormattedValue(_meter.Value) : string.Empty);
		}
		/// <summary>
		/// Return a formatted value for this meter adjusting for the multiplier and adding measurement type
		/// </summary>
		public string GetFormattedValue(double value) {
            // Overload and Underload are checked from the live device level, not from the value
            // passed in.
            if (_meter.Level == DataReader.LevelEnum.OL)
                return "Overload";
            if (_meter.Level == DataReader.LevelEnum.UL)
                return "Underload";
            // The multiplier scales the value into a readable range, and the unit prefix comes
            // from its inverse. For example, 0.0047 with a multiplier of 1000 shows as 4.70 with
            // the prefix for 1/1000.
            var multi = Utils.Common.GetMultiplier(value);
            var nvalue = value * multi;
            var unit = Utils.Common.GetMultiplierUnit(1/multi);
            
            return string.Format("{0:#,##0.00##} {1}{2}", nvalue, unit, Utils.Common.GetModeSymbol(_meter.Mode.ToString(), _meter.FreqMode.ToString()));
		}
		/// <summary>
		/// Updates this Meters Unique key with the given value. No reason not to leave it alone.
		/// </summary>
		public void UpdateKey(string Key) {
			// A blank key is ignored, so the generated key stays in place. The device reader is
			// given the same key so both stay in step.
			if (string.IsNullOrWhiteSpace(Key)) return;
			_uniqueKey = Key;
			_meter.Key = Key;
		}
		
		public override string ToString () {
			if (DataReader.Reader.GetModelInfo(Model).IsSerialPort)
				return string.Format("{0} - {1} on {2} @ {3}", Name, Model, ComPort, Baud);
			else
				return string.Format("{0} - {1}", Name, Model);
		}

		public double? GetValue(Utils.Enums.ValueTypeEnum valueType) {
			switch (valueType) {
				case Utils.Enums.ValueTypeEnum.DELTA:
					return Delta;
				case Utils.Enums.ValueTypeEnum.MIN:
					return Min;
				case Utils.Enums.ValueTypeEnum.SMOOTHED:
					return Smoothed;
				case Utils.Enums.ValueTypeEnum.AVERAGE:
					return Average;
				case Utils.Enums.ValueTypeEnum.INSTANTANEOUS:
					return Value;
				case Utils.Enums.ValueTypeEnum.MAX:
					return Max;
                default:
                    return null;
			}
		}

		/// <summary>
		/// Handles incoming Error Event from DataReader Module, just forwards them to parent
		/// </summary>
		/// <param name="ErrorMessage"></param>
		private void _meter_OnErrorEvent(object sender, string ErrorMessage) {
			if (OnErrorEvent != null) OnErrorEvent(sender, ErrorMessage);
		}
		/// <summary>
		/// Handles incoming data from the Meter, buffers it and fires off event(s) if needed
		/// </summary>
		private void _meter_OnUpdateReceived(object sender) {
			var meter = (DataReader.IDMM) sender;
			// A change of mode clears all statistics so a voltage reading never mixes with a
			// current or resistance one. The first reading, with _lastMode still NA, does not
			// count as a change.
			if (_lastMode != DataReader.ModeEnum.NA & meter.Mode != _lastMode) {
				ResetValues();
				if (OnModeChangeEvent != null) OnModeChangeEvent(this);
			}
			// With IgnoreOverload (IgnoreUnderload) set, an OL (UL) reading leaves the buffered values
			// as they were; GetFormattedValue still shows it from the live level.
			var ignored = (IgnoreOverload && meter.Level == DataReader.LevelEnum.OL) || (IgnoreUnderload && meter.Level == DataReader.LevelEnum.UL);
			if (!ignored) {
				// While the meter is on hold, Value and Delta are left as they were, but the held
				// value still goes into Min, Max, Average and the smoothing window on each update.
				if (!meter.IsHold) {
					// Delta is the old value minus the new one, so a rise from 2.0 to 3.5 gives -1.5.
					// It must be taken before Value is overwritten.
					Delta = Value - meter.Value;
					Value = meter.Value;
				}
				if (Max == null || Value > Max) Max = Value;
				if (Min == null || Value < Min) Min = Value;
				// Incremental mean with no stored history: after 3 samples averaging 2.0, a new 6.0
				// gives (3*2.0 + 6.0) / 4 = 3.0.
				if (_sampleCount == 0)
					Average = Value;
				else
					Average = ((_sampleCount * Average) + Value) / (_sampleCount + 1);
				_sampleCount += 1;
				// The window is first-in first-out and capped at SmoothSamples. With 3 samples of 1,
				// 2, 3, a new 7 drops the 1 and Smoothed becomes 4.
				if (_samples.Count >= _smoothSamples) _samples.RemoveAt(0);
				_samples.Add(Value);
			}
			// These are stored after the mode check above, so the next update compares against
			// this reading's mode.
			_lastFreqMode = meter.FreqMode;
			_lastLevel = meter.Level;
			_lastMode = meter.Mode;
			_lastPeak = meter.Peak;
			_lastRangeMode = meter.RangeMode;
			_lastVoltageType = meter.VoltageType;
			// OnDataEvent is throttled to at most one per SampleDelay seconds, while Min, Max,
			// Average and the smoothing window still take every reading. SampleDelay of 0 raises
			// on every update.
			if ((DateTime.Now - _lastSample).TotalSeconds >= this.SampleDelay) {
				if (OnDataEvent != null) OnDataEvent(this);
				_lastSample = DateTime.Now;
			}
			
		}
	}
}

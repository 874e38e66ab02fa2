/*
 * Simulates a meter in software behind the IDMM contract, paired with a frmVirtual window that the
 * constructor creates and shows. Open starts the GenerateData worker, which on each pass calls
 * NewValue, pauses, and raises OnUpdateReceived while _isRunning is set. Close clears that flag,
 * waits up to 2 s for _inLoop to drop, and aborts the worker only if it has not. The reading is
 * whatever Value holds, or a number drawn by Utils.Common.NextDouble from Min and Max when
 * IsRandom is on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

namespace DataReader
{
    class Virtual : IDMM
    {
        #region Private Members

        private frmVirtual _form;

        private UpdateReceived _onUpdateReceived;
        private ErrorEvent _onErrorEvent;
        Thread _worker;
        /// <summary>
        /// Both flags are volatile because the worker and the caller of Open and Close read and
        /// write them from different threads.
        /// </summary>
        private volatile bool _isRunning;
        /// <summary>
        /// Set by the worker on entry and cleared on exit; Close polls it to know when the worker
        /// is gone.
        /// </summary>
        private volatile bool _inLoop = false;
        private string _comPort;
        private int _baud;
        private string _model;
        private double _value;
        private double _rawValue;
        private double _multiplier;
        private string _name;
        private string _key;
        private bool _isHold;
        private bool _isBatteryWarn;
        private bool _isRelativeMode;
        private FreqModeEnum _freqMode;
        private VoltageTypeEnum _voltageType;
        private RangeModeEnum _rangeMode;
        private LevelEnum _level;
        private PeakEnum _peak;
        private ModeEnum _mode;
        private TempModeEnum _tempMode;
        /// <summary>
        /// Bounds for random mode; NewValue reads them on every pass, so a change takes effect with
        /// the next value.
        /// </summary>
        private double _min;
        private double _max;
        private bool _isRandom;

        /// <summary>
        /// Created once per instance and reused for every draw.
        /// </summary>
        private readonly Random _random = new Random();

        #endregion
        #region Public Properties
        public string ComPort
        {
            get { return _comPort; }
            set { _comPort = value; }
        }

        public int Baud
        {
            get { return _baud; }
            set { _baud = value; }
        }

        public string Model
        {
            get { return _model; }
            set { _model = value; }
        }
        
        /// <summary>
        /// Unlike ES51922, Value and the flag and enum properties have public setters, so code
        /// outside this class sets the reading that NewValue and the worker pass on.
        /// </summary>
        public double Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public double RawValue
        {
            get { return _rawValue; }
            private set { _rawValue = value; }
        }

        public double Multiplier
        {
            get { return _multiplier; }
            private set { _multiplier = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }

        public bool IsHold
        {
            get { return _isHold; }
            set { _isHold = value; }
        }

        public bool IsBatteryWarn
        {
            get { return _isBatteryWarn; }
            set { _isBatteryWarn = value; }
        }
        
        public bool IsRelativeMode
        {
            get { return _isRelativeMode; }
            set { _isRelativeMode = value; }
        }
         
        public FreqModeEnum FreqMode
        {
            get { return _freqMode; }
            set { _freqMode = value; }
        }
        
        public VoltageTypeEnum VoltageType
        {
            get { return _voltageType; }
            set { _voltageType = value; }
        }

        public RangeModeEnum RangeMode
        {
            get { return _rangeMode; }
            set { _rangeMode = value; }
        }

        public LevelEnum Level
        {
            get { return _level; }
            set { _level = value; }
        }
        
        public PeakEnum Peak
        {
            get { return _peak; }
            set { _peak = value; }
        }

        public ModeEnum Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }

        public TempModeEnum TempMode
        {
            get { return _tempMode; }
            set { _tempMode = value; }
        }

        public double Min
        {
            get { return _min; }
            set { _min = value; }
        }

        public double Max
        {
            get { return _max; }
            set { _max = value; }
        }
        
        public bool IsRandom
        {
            get { return _isRandom; }
            set { _isRandom = value; }
        }

        #endregion
        #region Events
        public event UpdateReceived OnUpdateReceived
        {
            add
            {
                UpdateReceived original;
                UpdateReceived toCompare;
                do
                {
                    original = this._onUpdateReceived;
                    UpdateReceived updated = (UpdateReceived)Delegate.Combine(original, value);
                    toCompare = Interlocked.CompareExchange(ref this._onUpdateReceived, updated, original);
                }
                while (toCompare != original);
            }
            remove
            {
                UpdateReceived original;
                UpdateReceived toCompare;
                do
                {
                    original = this._onUpdateReceived;
                    UpdateReceived updated = (UpdateReceived)Delegate.Remove(original, value);
                    toCompare = Interlocked.CompareExchange(ref this._onUpdateReceived, updated, original);
                }
                while (toCompare != original);
            }
        }
        
        public event ErrorEvent OnErrorEvent
        {
            add
            {
                ErrorEvent original;
                ErrorEvent toCompare;
                do
                {
                    original = this._onErrorEvent;
                    ErrorEvent updated = (ErrorEvent)Delegate.Combine(original, value);
                    toCompare = Interlocked.CompareExchange(ref this._onErrorEvent, updated, original);
                }
                while (toCompare != original);
            }
            remove
            {
                ErrorEvent original;
                ErrorEvent toCompare;
                do
                {
                    original = this._onErrorEvent;
                    ErrorEvent updated = (ErrorEvent)Delegate.Remove(original, value);
                    toCompare = Interlocked.CompareExchange(ref this._onErrorEvent, updated, original);
                }
                while (toCompare != original);
            }
        }
        #endregion                
        #region Constructor
        /// <summary>
        /// The window is created and shown at construction, before Open, and is placed under the
        /// MDI parent when Utils.Global has one. Level starts at Normal, and Key is generated once
        /// here.
        /// </summary>
        public Virtual()
        {
            _form = new frmVirtual();
            _form.VirtualMeter = this;
            if (Utils.Global.Instance.MDIParent != null)
                _form.MdiParent = Utils.Global.Instance.MDIParent;
            _form.Show();

            Level = LevelEnum.Normal;
            Key = Utils.Common.GenerateKey(10);
        }

        ~Virtual()
        {
            Cleanup();
        }
        #endregion

        #region Public Methods
        #region Disposing
        public void Dispose()
        {
            Cleanup();
        }

        /// <summary>
        /// Sets Unloading on the form before closing it. When called off the form's thread, the
        /// close runs through Invoke, which waits for it to finish. Only the window is handled
        /// here; a running worker is stopped by Close.
        /// </summary>
        private void Cleanup()
        {
            if (_form != null && !_form.IsDisposed)
            {
                _form.Unloading = true;
                if (_form.InvokeRequired)
                {
                    _form.Invoke((MethodInvoker)delegate { _form.Close(); });
                }
                else
                {
                    _form.Close();
                }
            }
            _form = null;
        }
        #endregion

        public void SetName(string Name)
        {
            this.Name = Name;
            // The title shows online or offline according to _isRunning at the moment of the call.
            _form.Text = string.Format("Virtual Meter: {0} ({1})", Name, _isRunning ? "online" : "offline");
        }

        /// <summary>
        /// Always returns true; it produces one value on the calling thread without raising
        /// OnUpdateReceived.
        /// </summary>
        public bool Test()
        {
            NewValue();
            return true;
        }

        public void Open()
        {
            // Returns early when already running, so repeated calls start only one worker.
            if (_isRunning)
                return;

            _inLoop = false;
            // _isRunning must be set before Start, or GenerateData's loop would end after its
            // first pass.
            _isRunning = true;
            _worker = new Thread(new ThreadStart(GenerateData));
            _worker.Start();

            // A window closed by the user or by Cleanup is replaced with a new one wired to this
            // meter.
            if(_form == null || _form.IsDisposed)
            {
                _form = new frmVirtual();
                _form.VirtualMeter = this;
                if (Utils.Global.Instance.MDIParent != null)
                    _form.MdiParent = Utils.Global.Instance.MDIParent;
            }

            _form.Text = string.Format("Virtual Meter: {0} (online)", Name);
            if (!_form.Visible)
            {
                _form.Show();
            }
        }

        public void Close()
        {
            // Calling Close on a stopped meter does nothing.
            if(!_isRunning)
                return;

            _isRunning = false;
            var start = DateTime.Now;
            // Polls every 10 ms or so for up to 2 s. The worker sees the cleared flag only after
            // its current NewValue and pause, so the wait can last up to one pass.
            do
            {
                Thread.Sleep(10);
                Thread.Yield();
                Thread.SpinWait(1);
            }
            while (_inLoop && (DateTime.Now - start).TotalSeconds < 2);

            try
            {
                // Abort is reached only if the worker is still inside its loop after 2 s.
                if (_inLoop)
                    _worker.Abort();
            }
            catch { }
            _inLoop = false;
            _worker = null;

            if (_form != null && !_form.IsDisposed)
                _form.Text = string.Format("Virtual Meter: {0} (offline)", Name);
        }

        public void Clear()
        {
            // Resets the reading to 0 with a factor of 1, the same factor NewValue uses; flags and
            // enums are kept.
            Value = 0;
            RawValue = 0;
            Multiplier = 1;
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Each pass makes a value before the pause and raises the event after it, so a Close
        /// during the pause suppresses that pass's event through the _isRunning check. An exception
        /// ends the worker and is only written to the debug output; OnErrorEvent is not raised.
        /// </summary>
        private void GenerateData()
        {
            _inLoop = true;
            try
            {
                do
                {
                    NewValue();
                    Utils.Common.Sleep(500, false);

                    UpdateReceived ev = _onUpdateReceived;
                    if (ev != null && _isRunning)
                    { ev(this); }
                }
                while (_isRunning);
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine("GenerateData Error: {0} {1}", e.Message, this._inLoop);
            }
            _inLoop = false;
        }

        private void NewValue()
        {
            // Without IsRandom, the current Value is kept, so the worker re-sends whatever was
            // last set.
            if(IsRandom)
                Value = Utils.Common.NextDouble(_random, Min, Max);

            RawValue = Value;
            Multiplier = 1.0;
        }
        #endregion
    }
}

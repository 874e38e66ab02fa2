/*
 * Reads a serial multimeter that sends text lines and turns each line into a reading. Open or Test
 * calls _OpenPort, which configures and opens the SerialPort and starts _Listener on its own
 * thread. The listener reads a line into Buffer, decodes it in UpdateValue into Value, the flags
 * and the mode enums, and then raises OnUpdateReceived. Read and decode failures are reported
 * through OnErrorEvent, and the loop goes on. _ClosePort stops the loop by clearing _isRunning and
 * closing the port, and relies on _inLoop, which the listener sets, to know when the thread has
 * left.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.IO.Ports;

namespace DataReader
{
    /// <summary>
    /// Decoded state lives in the fields below. UpdateValue writes it on the listener thread, and
    /// Clear and Test also write it, so readers on other threads see whatever was written last.
    /// </summary>
    class ES51922 : IDMM
    {
        #region Private Members

        private SerialPort _port;
        Thread _listenThread;
        private UpdateReceived _onUpdateReceived;
        private ErrorEvent _onErrorEvent;
        /// <summary>
        /// True while _Listener runs; _ClosePort polls it to decide whether to keep waiting and
        /// whether to abort the thread.
        /// </summary>
        private bool _inLoop = false;
        /// <summary>
        /// Loop condition for _Listener; it also gates OnUpdateReceived, so no update is raised
        /// once a close has begun.
        /// </summary>
        private bool _isRunning;
        private string _comPort;
        private int _baud;
        private string _model;
        private bool _isHold;
        private bool _isRelativeMode;
        private bool _isBatteryWarn;
        private double _value;
        private double _rawValue;
        /// <summary>
        /// Scale applied last in UpdateValue; RawValue holds the signed number before that scaling.
        /// </summary>
        private double _multiplier;
        private string _name;
        private string _key;
        /// <summary>
        /// Last raw line from the port, stored before it is decoded, so it holds the line even when
        /// decoding it fails.
        /// </summary>
        private string _buffer;
        private ModeEnum _mode;
        private FreqModeEnum _freqMode;
        private VoltageTypeEnum _voltageType;
        private RangeModeEnum _rangeMode;
        private LevelEnum _level;
        private PeakEnum _peak;
        private TempModeEnum _tempMode;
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
        
        public bool IsHold
        {
            get { return _isHold;}
            private set { _isHold = value; }
        }

        public bool IsBatteryWarn
        {
            get { return _isBatteryWarn; }
            private set { _isBatteryWarn = value; }
        }
        
        public bool IsRelativeMode
        {
            get { return _isRelativeMode; }
            private set { _isRelativeMode = value; }
        }

        public double Value
        {
            get { return _value; }
            private set { _value = value; }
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

        public string Buffer
        {
            get { return _buffer; }
            private set { _buffer = value; }
        }

        public ModeEnum Mode
        {
            get { return _mode; }
            private set { _mode = value; }
        }
        
        public FreqModeEnum FreqMode
        {
            get { return _freqMode; }
            private set { _freqMode = value; }
        }
        
        public VoltageTypeEnum VoltageType
        {
            get { return _voltageType; }
            private set { _voltageType = value; }
        }

        public RangeModeEnum RangeMode
        {
            get { return _rangeMode; }
            private set { _rangeMode = value; }
        }

        public LevelEnum Level
        {
            get { return _level;}
            private set { _level = value; }
        }
        
        public PeakEnum Peak
        {
            get { return _peak; }
            private set { _peak = value; }
        }

        public TempModeEnum TempMode
        {
            get { return _tempMode; }
            private set { _tempMode = value; }
        }
        #endregion

        #region Events
        /// <summary>
        /// Lock-free subscription. The swap only succeeds if _onUpdateReceived still holds the
        /// delegate read at the top; if another thread changed it meanwhile, the loop retries, so no
        /// concurrent add or remove is lost.
        /// </summary>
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
        
        /// <summary>
        /// Same retry pattern as OnUpdateReceived, applied to _onErrorEvent.
        /// </summary>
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
        /// Only stores the settings; nothing is opened until Open or Test is called.
        /// </summary>
        public ES51922(string ComPort, int Baud)
        {
            this.ComPort = ComPort;
            this.Baud = Baud;
        }

        /// <summary>
        /// Runs the full shutdown of _ClosePort on the finalizer thread, including its sleeps and
        /// the wait of up to 2 s for the listener.
        /// </summary>
        ~ES51922()
        {
            Close();
        }
        #endregion

        #region Public Methods
        public void Open()
        {
            // Checks only that a port name is set and the baud is positive. Whether the port can
            // actually be opened is found out in _OpenPort, which reports a failure through
            // OnErrorEvent instead of throwing.
            if (!string.IsNullOrEmpty(ComPort) && Baud > 0)
            {
                _OpenPort();
            }
            else
            {
                throw new ApplicationException("Com Port or Baud Rate not set");
            }
        }

        public void Close()
        {
            _ClosePort();
        }

        public void Clear()
        {
            // Resets only Value, IsHold and Buffer; RawValue, Multiplier, the other flags and the
            // enums keep what the last line set.
            Value = 0;
            IsHold = false;
            Buffer = string.Empty;
        }

        public void SetName(string Name)
        {
            this.Name = Name;
        }

        /// <summary>
        /// Opens the port, then polls Buffer every 100 ms for up to 4 s. Returns true as soon as
        /// any line is stored; a line kept from before is cleared first. Exceptions are swallowed
        /// and count as false, and the port is closed on every path.
        /// </summary>
        public bool Test()
        {
            Buffer = string.Empty;
            try
            {
                // Any running session is closed and reopened here. If opening fails, no listener
                // starts, so Buffer stays empty and the call returns false after the 4 s.
                _OpenPort();
                var start = DateTime.Now;
                while (true)
                {
                    Thread.Sleep(100);
                    if (!string.IsNullOrEmpty(Buffer))
                    {
                        // The session ends on success too, so a caller must call Open afterwards
                        // to keep reading.
                        _ClosePort();
                        return true;
                    }
                    else if ((DateTime.Now - start).TotalSeconds >= 4)
                        break;
                }
            }
            catch
            {
            }
            _ClosePort();
            return false;
        }
        #endregion

        #region Private Methods
        private void _OpenPort()
        {
            // Opening again first closes the current port and listener, so reopening does not
            // leave the older port open.
            if (_port != null)
                _ClosePort();

            try
            {
                // 7 data bits, odd parity and one stop bit; lines end at CR LF, which ReadLine
                // strips. With ReadTimeout at 4000 ms, a silent meter makes each ReadLine throw
                // after 4 s, which _Listener reports as an error before reading again.
                _port = new SerialPort(ComPort, Baud)
                {
                    Parity = Parity.Odd,
                    StopBits = StopBits.One,
                    DataBits = 7,
                    DtrEnable = true,
                    NewLine = "\r\n",
                    ReadTimeout = 4000
                };

                _port.Open();
            }
            catch (Exception error)
            {
                // A failure to open is reported, not thrown. The method returns before _isRunning
                // is set, so no listener starts.
                if (_onErrorEvent != null)
                    _onErrorEvent(this, error.Message);

                return;
            }

            // _isRunning must be true before the thread starts, since _Listener's loop exits as
            // soon as it finds it false.
            _isRunning = true;
            _listenThread = new Thread(new ThreadStart(_Listener));
            _listenThread.Start();
        }

        private void _ClosePort()
        {
            // Clearing _isRunning first stops further update events and lets the listener leave
            // its loop after its current read.
            _isRunning = false;

            try
            {
                if(_port != null)
                {
                    if (_port.IsOpen)
                        _port.Close();

                    // The port is nulled after a short pause; the listener's check at the top of
                    // each pass leaves once the port is null or closed.
                    Thread.Sleep(100);
                    _port = null;
                }
            }
            catch { }

            _isRunning = false;
            // Waits in 10 ms steps for up to 2 s for the listener to clear _inLoop. Only if it is
            // still inside after that is the thread aborted.
            var start = DateTime.Now;
            do
            {
                Thread.Sleep(10);
                Thread.Yield();
            }
            while (_inLoop && (DateTime.Now - start).TotalSeconds < 2);
            try
            {
                if (_listenThread != null && _inLoop)
                    _listenThread.Abort();
            }
            catch
            {
            }
            // _inLoop is reset here because an aborted listener never reaches its own reset at the
            // end of _Listener.
            _listenThread = null;
            _inLoop = false;
        }

        /// <summary>
        /// Each pass reads one line, blocking until CR LF or the 4 s timeout, then stores it,
        /// decodes it and raises the update. Any exception from ReadLine or UpdateValue goes to
        /// OnErrorEvent with its message, and the loop tries again while _isRunning holds.
        /// </summary>
        private void _Listener()
        {
            _inLoop = true;
            do
            {
                // The port is checked on every pass because _ClosePort nulls it from another
                // thread.
                if (_port == null || !_port.IsOpen)
                    return;

                try
                {
                    if (_port != null && _port.IsOpen)
                    {
                        string line = _port.ReadLine();
                        Buffer = line;
                        UpdateValue(Buffer);

                        // Copying the delegate to a local means an unsubscribe on another thread
                        // between the null check and the call cannot leave a null to invoke.
                        UpdateReceived ev = _onUpdateReceived;
                        if (ev != null && _isRunning)
                        { ev(this);}
                    }
                }
                catch(Exception error)
                {
                    ErrorEvent ev2 = _onErrorEvent;
                    if (ev2 != null)
                        ev2(this, error.Message);
                }
            }
            while (_isRunning);

            _inLoop = false;
        }

        /// <summary>
        /// Decodes one line. The number is taken from the string, and the flags from the bytes
        /// Encoding.Default produces for it. bytes[6] picks the mode and bytes[0] the range
        /// multiplier within it. Example: if characters 1 to 5 parse as 12345, the sign flag is
        /// clear, and bytes[6] and bytes[0] are both 0x33, then RawValue is 12345, Multiplier is 10
        /// and Value is 123450.
        /// </summary>
        private void UpdateValue(string buf)
        {
            // Lines shorter than 12 characters are ignored and leave every property unchanged. 12
            // characters reach bytes[11] when each character encodes to one byte.
            if (string.IsNullOrEmpty(buf) || buf.Length < 12)
                return;

            byte[] bytes = Encoding.Default.GetBytes(buf);

            IsBatteryWarn = (bytes[7] & 0x02) > 0;
            IsRelativeMode = (bytes[8] & 0x02) > 0;
            IsHold = (bytes[11] & 0x02) > 0;

            // double.Parse uses the current culture and throws on text it cannot read. The
            // exception reaches _Listener, which reports it; by then Buffer and the three flags
            // above are updated, but Value and the enums are not.
            Value = double.Parse(buf.Substring(1, 5));

            if (Utils.Common.GetBit(bytes[7], 2))
                Value *= -1;

            // RawValue is the signed reading before any temperature conversion or scaling.
            RawValue = Value;

            // If neither the DC nor the AC bit is set, VoltageType keeps its previous value. Peak
            // below behaves the same way, while RangeMode and Level are set on every decoded line.
            if ((bytes[10] & 0x08) != 0)
                VoltageType = VoltageTypeEnum.DC;
            else if ((bytes[10] & 0x04) != 0)
                VoltageType = VoltageTypeEnum.AC;

            RangeMode = ((bytes[10] & 0x2) != 0) ? RangeModeEnum.Auto : RangeModeEnum.Manual;

            // OL is checked before UL, so a line with both flags reports OL.
            if ((bytes[7] & 0x01) != 0)
                Level = LevelEnum.OL;
            else if ((bytes[9] & 0x08) != 0)
                Level = LevelEnum.UL;
            else
                Level = LevelEnum.Normal;

            if ((bytes[9] & 0x04) != 0)
                Peak = PeakEnum.Max;
            else if ((bytes[9] & 0x02) != 0)
                Peak = PeakEnum.Min;

            // multi stays 1.0 for the cases that set none: continuity, the 0x39 case and
            // temperature.
            double multi = 1.0;
            switch (bytes[6])
            {
                // Uses the same range table as the resistance case. A range byte outside the table
                // throws after Mode has changed, leaving Value unscaled and Multiplier at its old
                // value.
                case 0x31:
                    Mode = ModeEnum.Diode;
                    switch (bytes[0])
                    {
                        case 0x30:
                            multi = 10 * Math.Pow(10, -3); break;
                        case 0x31:
                            multi = 100 * Math.Pow(10, -3); break;
                        case 0x32:
                            multi = 1 * Math.Pow(10, 0); break;
                        case 0x33:
                            multi = 10 * Math.Pow(10, 0); break;
                        case 0x34:
                            multi = 100 * Math.Pow(10, 0); break;
                        case 0x35:
                            multi = 1 * Math.Pow(10, 3) ; break;
                        case 0x36:
                            multi = 10 * Math.Pow(10, 3); break;
                        default:
                            throw new ApplicationException("Invalid Resistance Multiplier");
                    }
                    break;
                case 0x32:
                    Mode = ModeEnum.Frequency;
                    // Bit 3 of bytes[7], as read by GetBit, selects duty cycle. The range table
                    // here has no entry for 0x32 and runs up to 0x37.
                    if (Utils.Common.GetBit(bytes[7], 3))
                    {
                        FreqMode = FreqModeEnum.Duty;
                        System.Diagnostics.Debug.WriteLine("Duty Cycle");
                    }
                    else
                    {
                        FreqMode = FreqModeEnum.Frequency;
                        System.Diagnostics.Debug.WriteLine("Freq Mode");
                    }
                    switch (bytes[0])
                    {
                        case 0x30:
                            multi = 10 * Math.Pow(10, -3); break;
                        case 0x31:
                            multi = 100 * Math.Pow(10, -3); break;
                        case 0x33:
                            multi = 1 * Math.Pow(10, 0); break;
                        case 0x34:
                            multi = 10 * Math.Pow(10, 0); break;
                        case 0x35:
                            multi = 100 * Math.Pow(10, 0); break;
                        case 0x36:
                            multi = 1 * Math.Pow(10, 3); break;
                        case 0x37:
                            multi = 10 * Math.Pow(10, 3); break;
                        default:
                            throw new ApplicationException("Invalid Frequency Multiplier");
                    }
                    break;
                case 0x33:
                    Mode = ModeEnum.Resistance;
                    switch (bytes[0])
                    {
                        case 0x30:
                            multi = 10 * Math.Pow(10, -3); break;
                        case 0x31:
                            multi = 100 * Math.Pow(10, -3); break;
                        case 0x32:
                            multi = 1 * Math.Pow(10, 0); break;
                        case 0x33:
                            multi = 10 * Math.Pow(10, 0); break;
                        case 0x34:
                            multi = 100 * Math.Pow(10, 0); break;
                        case 0x35:
                            multi = 1 * Math.Pow(10, 3); break;
                        case 0x36:
                            multi = 10 * Math.Pow(10, 3); break;
                        default:
                            throw new ApplicationException("Invalid Resistance Multiplier");
                    }
                    break;
                case 0x35:
                    Mode = ModeEnum.Continuity;
                    break;
                case 0x36:
                    // Example: range byte 0x34 gives 10e-9, so a parsed 470 becomes 4.7e-6.
                    Mode = ModeEnum.Capacitance;
                    switch (bytes[0])
                    {
                        case 0x30:
                            multi = 1 * Math.Pow(10, -12); break;
                        case 0x31:
                            multi = 10 * Math.Pow(10, -12); break;
                        case 0x32:
                            multi = 100 * Math.Pow(10, -12); break;
                        case 0x33:
                            multi = 1 * Math.Pow(10, -9); break;
                        case 0x34:
                            multi = 10 * Math.Pow(10, -9); break;
                        case 0x35:
                            multi = 100 * Math.Pow(10, -9); break;
                        case 0x36:
                            multi = 1 * Math.Pow(10, -6); break;
                        case 0x37:
                            multi = 10 * Math.Pow(10, -6); break;
                        default:
                            throw new ApplicationException("Invalid Capacitance Multiplier");
                    }
                    break;
                case 0x3b:
                    // The table is not in increasing order: 0x34 gives 10e-6, which is below the
                    // 100e-6 of 0x30.
                    Mode = ModeEnum.Voltage;
                    switch (bytes[0])
                    {
                        case 0x30:
                            multi = 100 * Math.Pow(10, -6); break;
                        case 0x31:
                            multi = 1 * Math.Pow(10, -3); break;
                        case 0x32:
                            multi = 10 * Math.Pow(10, -3); break;
                        case 0x33:
                            multi = 100 * Math.Pow(10, -3); break;
                        case 0x34:
                            multi = 10 * Math.Pow(10, -6); break;
                        default:
                            throw new ApplicationException("Invalid Voltage Multiplier");
                    }
                    break;
                // Three mode bytes map to Current and differ only in their range tables. Each
                // table accepts range bytes 0x30 and 0x31 only.
                case 0x30:
                    Mode = ModeEnum.Current;
                    switch (bytes[0])
                    {
                        case 0x30:
                            multi = 1 * Math.Pow(10, -3); break;
                        case 0x31:
                            multi = 10 * Math.Pow(10, -3); break;
                        default:
                            throw new ApplicationException("Invalid Current Multiplier");
                    }
                    break;
                case 0x3d:
                    Mode = ModeEnum.Current;
                    switch (bytes[0])
                    {
                        case 0x30:
                            multi = 10 * Math.Pow(10, -9); break;
                        case 0x31:
                            multi = 100 * Math.Pow(10, -9); break;
                        default:
                            throw new ApplicationException("Invalid Current Multiplier");
                    }
                    break;
                case 0x3f:
                    Mode = ModeEnum.Current;
                    switch (bytes[0])
                    {
                        case 0x30:
                            multi = 1 * Math.Pow(10, -6); break;
                        case 0x31:
                            multi = 10 * Math.Pow(10, -6); break;
                        default:
                            throw new ApplicationException("Invalid Current Multiplier");
                    }
                    break;
                // Leaves Mode and the multiplier untouched, so Value is the signed parsed number.
                case 0x39:
                    break;
                case 0x34:
                    // Mode is not set in this case and keeps its previous value. The Fahrenheit
                    // conversion is applied after RawValue was taken, so RawValue stays
                    // unconverted.
                    TempMode = Utils.Common.GetBit(bytes[7], 3) ? TempModeEnum.Celsius : TempModeEnum.Fahrenheit;
                    
                    if(this.TempMode == TempModeEnum.Fahrenheit)
                        Value = Utils.Common.ConvertCelsiusToFahrenheit(Value);
                    
                    break;
                default:
                    // An unknown mode byte throws after the flags, Value, RawValue, RangeMode,
                    // Level and any set VoltageType or Peak were already updated from this line.
                    throw new ApplicationException("Invalid Multimeter Mode");
            }
            // Scaling comes last, so Value carries the factor and Multiplier records which one was
            // used.
            Value *= multi;
            Multiplier = multi;
        }
        #endregion

        #region Disposing
        /// <summary>
        /// Same shutdown as Close. _ClosePort copes with being called when nothing is open: with no
        /// port or thread it only waits one 10 ms step.
        /// </summary>
        public void Dispose()
        {
            Close();
        }
        #endregion
    }
}

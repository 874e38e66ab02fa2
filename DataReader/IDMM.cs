/*
 * Declares the contract shared by ES51922 and Virtual. It covers connection settings, the last
 * reading with its flags and mode enums, the lifecycle calls Open, Close, Test and Clear, and the
 * two events raised when a reading arrives or an error occurs.
 */
using System;

namespace DataReader
{
    #region Enums

    public enum FreqModeEnum
    {
        Duty,
        Frequency
    }

    /// <summary>
    /// ES51922 sets OL ahead of UL, and Normal when neither flag is set; Virtual starts at Normal.
    /// </summary>
    public enum LevelEnum
    {
        OL, 
        Normal,
        UL
    }
    #endregion
    
    #region Delegates
    /// <summary>
    /// Carries only the exception message as text, not the exception itself.
    /// </summary>
    public delegate void ErrorEvent(object sender, string ErrorMessage);
    #endregion

    public interface IDMM : IDisposable
    {
        #region Properties
        string ComPort {get; set;}
        int Baud {get; set; }
        string Model { get; set; }
        double Value { get; }
        double RawValue { get; }
        double Multiplier { get; }
        string Name {get; }
        string Key { get; set; }
        bool IsHold { get; }
        bool IsBatteryWarn { get; }
        bool IsRelativeMode { get; }
        #endregion

        #region Methods
        void SetName(string Name);
        // Test communications to see if meter is attached
        bool Test();
        void Open();
        void Close();
        void Clear();
        #endregion

        #region Events
        event UpdateReceived OnUpdateReceived;
        event ErrorEvent OnErrorEvent;
        #endregion

        #region Properties
        ModeEnum Mode { get; }
        FreqModeEnum FreqMode { get; }
        VoltageTypeEnum VoltageType { get; }
        RangeModeEnum RangeMode { get; }
        LevelEnum Level { get; }
        PeakEnum Peak { get; }
        TempModeEnum TempMode { get; }
        #endregion
    }
}

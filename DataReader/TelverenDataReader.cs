/*
 * Declares a callback type that passes only the sender, and enums for measurement mode, AC or DC,
 * peak, range mode and temperature unit.
 */
using System.IO.Ports;
using CommonControls;
using System.Windows.Forms;
using Utils;

namespace DataReader
{
    public delegate void UpdateReceived(object sender);

    public enum ModeEnum
    { 
        /// <summary>
        /// NA is value zero, so it is the default of any unset ModeEnum.
        /// </summary>
        NA, 
        Voltage,    
        Current,     
        Resistance,  
        Diode,      
        Frequency,   
        Capacitance, 
        Inductance,    
        Continuity,
    }
    public enum VoltageTypeEnum { AC, DC }
    public enum PeakEnum { Max = 0, Min = 1 }
    public enum RangeModeEnum { Auto, Manual }
    public enum TempModeEnum { Celsius = 0, Fahrenheit = 1 }
}

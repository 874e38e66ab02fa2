/*
 * Holds the configuration of one gauge as a flat set of read-write properties. Each property is
 * backed by a private field and stores whatever it is given, with no validation or cross-checks.
 * Nothing here keeps MinValue below MaxValue, requires Meter2Key when CombineMeters is true, or
 * keeps tick counts positive, so whoever reads or writes these settings must keep any such rule.
 */
using Utils;
using static Utils.Enums;

namespace Gauges
{
    /// <summary>
    /// There is no constructor logic, so a new instance holds only default field values.
    /// </summary>
    public class GaugeSettings
    {
        /// <summary>
        /// Both meter keys start as null until they are assigned, and this class never fills them
        /// in.
        /// </summary>
        private string m_Meter1Key;
        private string m_Meter2Key;
        private ValueTypeEnum m_Meter1ValueType;
        private ValueTypeEnum m_Meter2ValueType;
        /// <summary>
        /// When never set, this is ADD, the first FunctionEnum member, because an unset enum field
        /// holds zero.
        /// </summary>
        private FunctionEnum m_CombineFunction;
        /// <summary>
        /// Like the other bool fields, this starts false.
        /// </summary>
        private bool m_CombineMeters;
        private bool m_AutoRange;
        /// <summary>
        /// Nullable so that an unset bound can be told apart from a bound of zero; both bounds
        /// start null.
        /// </summary>
        private double? m_MinValue;
        private double? m_MaxValue;
        private bool m_ShowMin;
        private bool m_ShowMax;
        /// <summary>
        /// Numeric settings start at 0 and accept any value, including zero or negative ones.
        /// </summary>
        private double m_TickFrequency;
        private int m_MajorTick;
        private int m_MinorTick;
        private string m_Symbol;

        public string Meter1Key
        {
            get
            {
                return this.m_Meter1Key;
            }
            set
            {
                this.m_Meter1Key = value;
            }
        }

        public string Meter2Key
        {
            get
            {
                return this.m_Meter2Key;
            }
            set
            {
                this.m_Meter2Key = value;
            }
        }

        public ValueTypeEnum Meter1ValueType
        {
            get
            {
                return this.m_Meter1ValueType;
            }
            set
            {
                this.m_Meter1ValueType = value;
            }
        }

        public ValueTypeEnum Meter2ValueType
        {
            get
            {
                return this.m_Meter2ValueType;
            }
            set
            {
                this.m_Meter2ValueType = value;
            }
        }

        public FunctionEnum CombineFunction
        {
            get
            {
                return this.m_CombineFunction;
            }
            set
            {
                this.m_CombineFunction = value;
            }
        }

        public bool CombineMeters
        {
            get
            {
                return this.m_CombineMeters;
            }
            set
            {
                this.m_CombineMeters = value;
            }
        }

        public bool AutoRange
        {
            get
            {
                return this.m_AutoRange;
            }
            set
            {
                this.m_AutoRange = value;
            }
        }

        /// <summary>
        /// Setting null clears the lower bound, and this class does not relate it to AutoRange.
        /// </summary>
        public double? MinValue
        {
            get
            {
                return this.m_MinValue;
            }
            set
            {
                this.m_MinValue = value;
            }
        }

        public double? MaxValue
        {
            get
            {
                return this.m_MaxValue;
            }
            set
            {
                this.m_MaxValue = value;
            }
        }

        public bool ShowMin
        {
            get
            {
                return this.m_ShowMin;
            }
            set
            {
                this.m_ShowMin = value;
            }
        }

        public bool ShowMax
        {
            get
            {
                return this.m_ShowMax;
            }
            set
            {
                this.m_ShowMax = value;
            }
        }

        public double TickFrequency
        {
            get
            {
                return this.m_TickFrequency;
            }
            set
            {
                this.m_TickFrequency = value;
            }
        }

        public int MajorTick
        {
            get
            {
                return this.m_MajorTick;
            }
            set
            {
                this.m_MajorTick = value;
            }
        }

        public int MinorTick
        {
            get
            {
                return this.m_MinorTick;
            }
            set
            {
                this.m_MinorTick = value;
            }
        }

        /// <summary>
        /// Stored as given, so both null and an empty string are kept.
        /// </summary>
        public string Symbol
        {
            get
            {
                return this.m_Symbol;
            }
            set
            {
                this.m_Symbol = value;
            }
        }
    }
}

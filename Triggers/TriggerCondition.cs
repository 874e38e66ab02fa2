/*
 * Tests one meter's reading against a comparison rule and describes that rule in words.
 * IsTriggered returns null when the meter is not the one watched or has no value of the chosen
 * type, and otherwise true or false. Each evaluated reading is stored so the next call can compare
 * against it in rising, falling and delta modes. ToString looks up the meter's current name
 * through MeterManager, and its text is what Trigger.CheckTriggers collects into its message.
 */
using System;
using System.Linq;
using Utils;
using Meters;
using System.ComponentModel;


namespace Triggers
{
    [Serializable]
    public class TriggerCondition
    {
        public enum DeltaModeEnum
        {
            [Description("Percent")]PERCENT,
            [Description("Value")]VALUE
        }
        
        public enum ModeEnum
        {
            [Description("Equal")]EQUAL,
            [Description("Equal or Greater")]EQUAL_OR_GREATER,
            [Description("Equal or Less")]EQUAL_OR_LESS,
            [Description("Greater")]GREATER,
            [Description("Less")]LESS,
            [Description("In Range")]IN_RANGE,
            [Description("Outside Range")]OUT_RANGE,
            [Description("Rising")]RISING,
            [Description("Falling")]FALLING,
            [Description("Delta")]DELTA
        }

        /// <summary>
        /// Previous reading, starting at 0 and not saved by Trigger.Save, so the first reading is
        /// compared against 0: a RISING condition trips on a first reading of 5 because 5 &gt; 0.
        /// </summary>
        private double _lastValue = 0;
        bool _Changed;
        bool _Delete;
        ModeEnum _Mode;
        DeltaModeEnum _DeltaMode;
        Utils.Enums.ValueTypeEnum _ValueType;
        double _Min;
        double _Max;
        double _Value;
        string _MeterKey;

        #region Public Get Set
        public bool Changed { get => _Changed; set => _Changed = value; }
        public bool Delete { get => _Delete; set => _Delete = value; }
        public ModeEnum Mode { get => _Mode; set => _Mode = value; }
        public DeltaModeEnum DeltaMode { get => _DeltaMode; set => _DeltaMode = value; }
        public Utils.Enums.ValueTypeEnum ValueType { get => _ValueType; set => _ValueType = value; }
        public double Min { get => _Min; set => _Min = value; }
        public double Max { get => _Max; set => _Max = value; }
        public double Value { get => _Value; set => _Value = value; }
        public string MeterKey { get => _MeterKey; set => _MeterKey = value; }

        #endregion
        #region Logic
        public bool? IsTriggered(Meter m)
        {
            if (m == null || m.Key != MeterKey) return null; // Not the right meter.

            // A null value returns before the stored previous reading is updated.
            var val = m.GetValue(ValueType);
            if (val == null) return null; // no value

            var newValue = val.Value;

            bool result = false;

            switch (Mode)
            {
                case ModeEnum.EQUAL:
                    // Exact floating-point equality, so the reading must match Value exactly; 0.1
                    // + 0.2 does not equal 0.3.
                    result = Value == newValue;
                    break;
                case ModeEnum.EQUAL_OR_LESS:
                    // Value sits on the left, so the reading must be at or below Value; Value 10
                    // and reading 10 gives true.
                    result = Value >= newValue;
                    break;
                case ModeEnum.EQUAL_OR_GREATER:
                    result = Value <= newValue;
                    break;
                case ModeEnum.GREATER:
                    result = newValue > Value;
                    break;
                case ModeEnum.LESS:
                    result = newValue < Value;
                    break;
                case ModeEnum.IN_RANGE:
                    result = (newValue <= Max && newValue >= Min);
                    break;
                case ModeEnum.OUT_RANGE:
                    // The bounds themselves count as inside, as for IN_RANGE.
                    result = (newValue > Max || newValue < Min);
                    break;
                case ModeEnum.RISING:
                    result = newValue > _lastValue;
                    break;
                case ModeEnum.FALLING:
                    result = newValue < _lastValue;
                    break;
                case ModeEnum.DELTA:

                    // In PERCENT mode Value is a ratio of new to previous magnitude, not a
                    // difference: previous 10 and new 25 give 2.5, which trips when Value is below
                    // 2.5. If DeltaMode holds neither value, the result stays false.
                    if (DeltaMode == DeltaModeEnum.PERCENT)
                    {
                        if (_lastValue == newValue && _lastValue == 0)
                            result = false;  // Divide by zero avoidance.
                        else if (_lastValue != 0)
                            result = ((Math.Abs(newValue) / Math.Abs(_lastValue)) > Value);
                        else
                            result = ((Math.Abs(_lastValue) / Math.Abs(newValue)) > Value);
                    }
                    else if (DeltaMode== DeltaModeEnum.VALUE)
                    {
                        // A change in magnitude beyond Value trips, either way. For example, last
                        // 10 and new 4, or last 4 and new 10, both give 6.
                        result = Math.Abs(Math.Abs(_lastValue) - Math.Abs(newValue)) > Value;
                    }
                    break;
            }

            // Stored for every matched reading whatever the mode, so changing Mode later compares
            // against the last reading seen.
            _lastValue = newValue;

            return result;
        }
        #endregion

        #region Object Stuff
        /// <summary>
        /// For example, a GREATER rule with Value 50 on a meter named Pump whose type description
        /// is "Average" reads "Pump Average Value is greater than 50". The meter is looked up on
        /// every call, so renames show at once, and "Unknown Meter" appears when none is found.
        /// </summary>
        public override string ToString()
        {
            string meterName ="Unknown Meter";

            var meter = MeterManager.Get(MeterKey);
            if (meter != null)
                meterName = meter.Name;

            var valTypeStr = Common.GetEnumDescription(ValueType);
            // Avoids doubled wording when the description already contains "Value"; a description
            // of "Peak Value" stays as is.
            if (!valTypeStr.Contains("Value"))
                valTypeStr += " Value";

            var result = meterName + " " + valTypeStr + " ";

            switch (Mode)
            {
                case ModeEnum.EQUAL:

                    result += string.Format("is equal to {0}", Value);
                    break;
  
                case ModeEnum.DELTA:
                    result += "changed by more than ";
                    // The P format multiplies by 100, so a Value of 1.5 appears as 150 percent,
                    // with decimals and spacing set by the current culture.
                    if (DeltaMode == DeltaModeEnum.PERCENT)
                        result += string.Format("{0:P}", Value);
                    else
                        result += string.Format("{0}", Value);
                    break;
                case ModeEnum.RISING:
                    result += "increased ";
                    break;
                case ModeEnum.OUT_RANGE:
                    result += string.Format("is not between {0} and {1} ", Min, Max);
                    break;
                case ModeEnum.IN_RANGE:
                    result += string.Format("is between {0} and {1} ", Min, Max);
                    break;
                case ModeEnum.LESS:
                    result += string.Format("is less than {0}", Value);
                    break;
                case ModeEnum.GREATER:
                    result += string.Format("is greater than {0}", Value);
                    break;
                case ModeEnum.EQUAL_OR_LESS:
                    result += string.Format("is less than or equals to {0}", Value);
                    break;
                case ModeEnum.EQUAL_OR_GREATER:
                    result += string.Format("is greater than or equals to {0}", Value);
                    break;
                case ModeEnum.FALLING:
                    result += "decreased ";
                    break;
               
            }
            return result;
        }
        #endregion
    }
}

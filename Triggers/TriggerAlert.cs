/*
 * Holds the settings of one alert attached to a Trigger: delivery mode, sound file and looping,
 * start, end and play frequencies, a custom message and a colour, plus Changed and Delete flags
 * that callers set and clear. Trigger.Load and Trigger.Save persist every setting except PlayFreq
 * and Delete.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Triggers
{
    [Serializable]
    public class TriggerAlert
    {
        /// <summary>
        /// The Description texts are display labels; ToString returns its own wording rather than
        /// reading them.
        /// </summary>
        public enum ModeEnum
        {
            [Description("Audio & Show Popup")]AUDIO_VISUAL,
            [Description("Show Popup")]VISUAL,
            [Description("Add to Log")]LOG,
        }

        bool _Changed;
        bool _Delete;
        ModeEnum _Mode;
        string _SoundFile;
        double _StartFreq;
        double _EndFreq;
        double _PlayFreq;
        bool _Loop;
        string _CustomMessage;
        Color _AlertColor;


        public bool Changed { get => _Changed; set => _Changed = value; }
        public bool Delete { get => _Delete; set => _Delete = value; }
        public ModeEnum Mode { get => _Mode; set => _Mode = value; }
        public string SoundFile { get => _SoundFile; set => _SoundFile = value; }
        public double StartFreq { get => _StartFreq; set => _StartFreq = value; }
        public double EndFreq { get => _EndFreq; set => _EndFreq = value; }
        public double PlayFreq { get => _PlayFreq; set => _PlayFreq = value; }
        public bool Loop { get => _Loop; set => _Loop = value; }
        public string CustomMessage { get => _CustomMessage; set => _CustomMessage = value; }
        public Color AlertColor { get => _AlertColor; set => _AlertColor = value; }

        /// <summary>
        /// For example, AUDIO_VISUAL with SoundFile "beep.wav" and Loop true gives "Show Alert and
        /// Play File: beep.wav (Looped)"; an integer cast outside the enum yields an empty string.
        /// </summary>
        public override string ToString()
        {
            switch (Mode)
            {
                case ModeEnum.LOG:
                    return "Add to Log";
                case ModeEnum.AUDIO_VISUAL:
                    return string.Format("Show Alert and Play File: {0} {1}", SoundFile, Loop ? "(Looped)" : "") ;
                case ModeEnum.VISUAL:
                    return "Show Alert";
                default:
                    return string.Empty;
            }
        }

    }
}

using System;
using System.IO;

namespace Utils
{
    public static class Constants
    {
        /// <summary>
        /// The Sounds folder beside the program, holding the .wav files that alerts can play.
        /// </summary>
        public static readonly string SOUND_PATH = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sounds");
    }

    /// <summary>
    /// A list entry showing its text and carrying a value.
    /// </summary>
    public class ComboItem
    {
        public object Value { get; private set; }
        private readonly string _text;

        public ComboItem(string text, object value)
        {
            _text = text;
            Value = value;
        }

        public override string ToString()
        {
            return _text;
        }
    }
}

using System;
using System.Windows.Forms;
using CommonForms;

namespace CommonControls
{
    /// <summary>
    /// A text box holding a number. Double-clicking it opens the Calculate Value dialog, whose
    /// result replaces the number on OK.
    /// </summary>
    public class ValueTextBox : TextBox
    {
        public delegate void ValueChanged(object sender);

        public event ValueChanged OnValueChanged;

        private double? _lastValue;

        /// <summary>
        /// Null when the box is empty or does not hold a number. Setting it writes the text.
        /// </summary>
        public double? Value
        {
            get
            {
                double val;
                return double.TryParse(Text, out val) ? val : (double?)null;
            }
            set
            {
                Text = value.HasValue ? value.Value.ToString() : string.Empty;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Raised only when the number itself changes, not for every keystroke.
            var value = Value;
            if (value == _lastValue)
                return;
            _lastValue = value;
            if (OnValueChanged != null)
                OnValueChanged(this);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            using (var frm = new frmGetValue())
            {
                if (frm.ShowDialog(this) == DialogResult.OK && frm.Value.HasValue)
                    Value = frm.Value;
            }
        }
    }
}

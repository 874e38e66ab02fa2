// Stand-in for the commercial WinForms control suite's editors (namespace
// Infragistics.Win.UltraWinEditors) used by the forms. They work for real: UltraCheckEditor and
// UltraTrackBar are the WinForms CheckBox and TrackBar; UltraColorPicker is a button that shows
// its colour and opens a colour dialog to pick another.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>
    /// A WinForms check box.
    /// </summary>
    public class UltraCheckEditor : CheckBox, ISupportInitialize
    {
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    /// <summary>
    /// A WinForms track bar whose MaxValue is its Maximum.
    /// </summary>
    public class UltraTrackBar : TrackBar
    {
        public int MaxValue
        {
            get { return Maximum; }
            set { Maximum = value; }
        }
    }

    /// <summary>
    /// A button filled with the chosen colour and captioned with its name; a click opens a colour
    /// dialog to pick another. Until a colour is picked or set, Color is DefaultColor.
    /// </summary>
    public class UltraColorPicker : Button, ISupportInitialize
    {
        private Color _color;
        private Color _defaultColor;

        public Color Color
        {
            get { return _color.IsEmpty ? _defaultColor : _color; }
            set
            {
                _color = value;
                ShowColor();
            }
        }

        public Color DefaultColor
        {
            get { return _defaultColor; }
            set
            {
                _defaultColor = value;
                ShowColor();
            }
        }

        private void ShowColor()
        {
            BackColor = Color.IsEmpty ? SystemColors.Control : Color;
            Text = Color.IsEmpty ? "" : Color.Name;
        }

        protected override void OnClick(EventArgs e)
        {
            using (var dialog = new ColorDialog { Color = Color })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    Color = dialog.Color;
            }
            base.OnClick(e);
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}

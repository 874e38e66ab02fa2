// Stand-in for the commercial WinForms control suite's basic controls (namespace
// Infragistics.Win.Misc) used by the forms. They work for real: UltraLabel, UltraGroupBox and
// UltraButton are the WinForms Label, GroupBox and Button (the button shows its Appearance.Image,
// scaled to ImageSize); UltraTilePanel lays its tiles' controls out in a grid. The tile settings,
// NormalModeDimensions and DropAreaBorderStyle are only kept.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>
    /// A WinForms label.
    /// </summary>
    public class UltraLabel : Label
    {
    }

    /// <summary>
    /// A WinForms group box.
    /// </summary>
    public class UltraGroupBox : GroupBox, ISupportInitialize
    {
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    /// <summary>
    /// A WinForms button that shows the image of its Appearance, scaled to ImageSize.
    /// </summary>
    public class UltraButton : Button
    {
        private Appearance _appearance;
        private Size _imageSize;

        public Appearance Appearance
        {
            get { return _appearance; }
            set
            {
                _appearance = value;
                ShowImage();
            }
        }

        /// <summary>
        /// Size the image is drawn at; an empty size keeps the image's own size.
        /// </summary>
        public Size ImageSize
        {
            get { return _imageSize; }
            set
            {
                _imageSize = value;
                ShowImage();
            }
        }

        private void ShowImage()
        {
            var image = _appearance == null ? null : _appearance.Image as Image;
            if (image != null && !_imageSize.IsEmpty && image.Size != _imageSize)
                image = new Bitmap(image, _imageSize);
            Image = image;
        }
    }

    /// <summary>
    /// A panel that lays out the controls of its tiles in a grid: as many columns as tiles, kept
    /// between MinimumColumns and MaximumColumns (0 means no maximum), and at least MinimumRows
    /// rows, each cell the same size.
    /// </summary>
    public class UltraTilePanel : Panel, ISupportInitialize
    {
        public UltraTilePanel()
        {
            Tiles = new TileCollection(this);
        }

        public TileCollection Tiles { get; private set; }

        public int MaximumColumns { get; set; }
        public int MinimumColumns { get; set; }
        public int MinimumRows { get; set; }

        public UIElementBorderStyle DropAreaBorderStyle { get; set; }
        public Size NormalModeDimensions { get; set; }

        /// <summary>
        /// Places each tile's control in its cell, row by row, in the order the tiles were added.
        /// This runs after the usual layout, so the cell also wins over a tile control's Dock.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);

            var tiles = new List<UltraTile>(Tiles);
            if (tiles.Count == 0)
                return;

            var columns = MaximumColumns > 0 ? Math.Min(tiles.Count, MaximumColumns) : tiles.Count;
            columns = Math.Max(columns, Math.Max(MinimumColumns, 1));
            var rows = Math.Max((tiles.Count + columns - 1) / columns, MinimumRows);
            var client = DisplayRectangle;
            var width = client.Width / columns;
            var height = client.Height / rows;

            for (var i = 0; i < tiles.Count; i++)
            {
                if (tiles[i].Control != null)
                    tiles[i].Control.Bounds = new Rectangle(client.X + i % columns * width,
                        client.Y + i / columns * height, width, height);
            }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    /// <summary>
    /// The tiles of an UltraTilePanel. Adding a tile puts its control on the panel, removing it
    /// takes the control off, and the panel lays out again.
    /// </summary>
    public class TileCollection : IEnumerable<UltraTile>
    {
        private readonly UltraTilePanel _panel;
        private readonly List<UltraTile> _tiles = new List<UltraTile>();

        internal TileCollection(UltraTilePanel panel)
        {
            _panel = panel;
        }

        public void Add(UltraTile tile)
        {
            _tiles.Add(tile);
            if (tile.Control != null)
                _panel.Controls.Add(tile.Control);
            _panel.PerformLayout();
        }

        public void Remove(UltraTile tile)
        {
            if (_tiles.Remove(tile) && tile.Control != null)
                _panel.Controls.Remove(tile.Control);
            _panel.PerformLayout();
        }

        public IEnumerator<UltraTile> GetEnumerator()
        {
            return _tiles.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// One tile of an UltraTilePanel, holding the control it shows.
    /// </summary>
    public class UltraTile
    {
        public Control Control { get; set; }

        public TileSettings Settings { get; } = new TileSettings();
    }

    /// <summary>
    /// Which buttons a tile's header shows; kept only, as the panel draws no headers.
    /// </summary>
    public class TileSettings
    {
        public DefaultableBoolean ShowStateChangeButton { get; set; }
        public DefaultableBoolean ShowCloseButton { get; set; }
    }
}

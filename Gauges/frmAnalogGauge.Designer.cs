namespace Gauges
{
    partial class frmAnalogGauge
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.UltraGauge.Resources.BoxAnnotation boxAnnotation1 = new Infragistics.UltraGauge.Resources.BoxAnnotation();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement11 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement12 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.BoxAnnotation boxAnnotation2 = new Infragistics.UltraGauge.Resources.BoxAnnotation();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement13 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement14 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.RadialGauge radialGauge1 = new Infragistics.UltraGauge.Resources.RadialGauge();
            Infragistics.UltraGauge.Resources.BrushElementGroup brushElementGroup1 = new Infragistics.UltraGauge.Resources.BrushElementGroup();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement15 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.MultiStopLinearGradientBrushElement multiStopLinearGradientBrushElement1 = new Infragistics.UltraGauge.Resources.MultiStopLinearGradientBrushElement();
            Infragistics.UltraGauge.Resources.ColorStop colorStop1 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop2 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop3 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop4 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop5 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop6 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop7 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop8 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.MultiStopLinearGradientBrushElement multiStopLinearGradientBrushElement2 = new Infragistics.UltraGauge.Resources.MultiStopLinearGradientBrushElement();
            Infragistics.UltraGauge.Resources.ColorStop colorStop9 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop10 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop11 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop12 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.RadialGaugeScale radialGaugeScale1 = new Infragistics.UltraGauge.Resources.RadialGaugeScale();
            Infragistics.UltraGauge.Resources.NumericAxis numericAxis1 = new Infragistics.UltraGauge.Resources.NumericAxis();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement16 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement17 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.RadialGaugeNeedle radialGaugeNeedle1 = new Infragistics.UltraGauge.Resources.RadialGaugeNeedle();
            Infragistics.UltraGauge.Resources.SimpleGradientBrushElement simpleGradientBrushElement1 = new Infragistics.UltraGauge.Resources.SimpleGradientBrushElement();
            Infragistics.UltraGauge.Resources.RadialGradientBrushElement radialGradientBrushElement1 = new Infragistics.UltraGauge.Resources.RadialGradientBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement18 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.RadialGaugeNeedle radialGaugeNeedle2 = new Infragistics.UltraGauge.Resources.RadialGaugeNeedle();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement19 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.RadialGaugeNeedle radialGaugeNeedle3 = new Infragistics.UltraGauge.Resources.RadialGaugeNeedle();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement20 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement21 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement22 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAnalogGauge));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOptions = new Infragistics.Win.Misc.UltraButton();
            this.ug1 = new Infragistics.Win.UltraWinGauge.UltraGauge();
            this.btnReset = new Infragistics.Win.Misc.UltraButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnReset);
            this.panel1.Controls.Add(this.btnOptions);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 259);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(270, 24);
            this.panel1.TabIndex = 1;
            // 
            // btnOptions
            // 
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.btnOptions.Appearance = appearance2;
            this.btnOptions.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOptions.ImageSize = new System.Drawing.Size(18, 18);
            this.btnOptions.Location = new System.Drawing.Point(245, 0);
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.Size = new System.Drawing.Size(25, 24);
            this.btnOptions.TabIndex = 1;
            this.toolTip1.SetToolTip(this.btnOptions, "Options");
            this.btnOptions.Click += new System.EventHandler(this.btnOptions_Click);
            // 
            // ug1
            // 
            boxAnnotation1.Bounds = new System.Drawing.Rectangle(32, 76, 37, 0);
            boxAnnotation1.BoundsMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            solidFillBrushElement11.Color = System.Drawing.Color.Transparent;
            boxAnnotation1.BrushElements.Add(solidFillBrushElement11);
            solidFillBrushElement12.Color = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            boxAnnotation1.Label.BrushElements.Add(solidFillBrushElement12);
            boxAnnotation1.Label.Font = new System.Drawing.Font("Arial", 26F, System.Drawing.FontStyle.Bold);
            boxAnnotation1.Label.FormatString = "mV";
            boxAnnotation2.Bounds = new System.Drawing.Rectangle(117, 199, 37, 0);
            solidFillBrushElement13.Color = System.Drawing.Color.Transparent;
            boxAnnotation2.BrushElements.Add(solidFillBrushElement13);
            solidFillBrushElement14.Color = System.Drawing.Color.White;
            boxAnnotation2.Label.BrushElements.Add(solidFillBrushElement14);
            boxAnnotation2.Label.Font = new System.Drawing.Font("Arial", 25F, System.Drawing.FontStyle.Bold);
            boxAnnotation2.Label.FormatString = "mV";
            this.ug1.Annotations.Add(boxAnnotation1);
            this.ug1.Annotations.Add(boxAnnotation2);
            this.ug1.BackColor = System.Drawing.Color.Transparent;
            this.ug1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ug1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.ug1.Location = new System.Drawing.Point(0, 0);
            solidFillBrushElement15.Color = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            brushElementGroup1.BrushElements.Add(solidFillBrushElement15);
            radialGauge1.Dial.BrushElements.Add(brushElementGroup1);
            radialGauge1.Dial.CornerExtent = 10;
            radialGauge1.Dial.CornerSplineTension = 0;
            radialGauge1.Dial.Expansion = 0;
            radialGauge1.Dial.InnerExtent = 0;
            radialGauge1.Dial.Shape = Infragistics.UltraGauge.Resources.DialShape.OctagonalBorderless;
            radialGauge1.Dial.StartAngle = 180;
            multiStopLinearGradientBrushElement1.Angle = 225F;
            colorStop1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            colorStop2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(178)))), ((int)(((byte)(178)))));
            colorStop2.Stop = 0.2310345F;
            colorStop3.Color = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(203)))), ((int)(((byte)(203)))));
            colorStop3.Stop = 0.2793103F;
            colorStop4.Color = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            colorStop4.Stop = 0.4586207F;
            colorStop5.Color = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            colorStop5.Stop = 0.5F;
            colorStop6.Color = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            colorStop6.Stop = 0.7758621F;
            colorStop7.Color = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            colorStop7.Stop = 0.8482758F;
            colorStop8.Color = System.Drawing.Color.Silver;
            colorStop8.Stop = 1F;
            multiStopLinearGradientBrushElement1.ColorStops.Add(colorStop1);
            multiStopLinearGradientBrushElement1.ColorStops.Add(colorStop2);
            multiStopLinearGradientBrushElement1.ColorStops.Add(colorStop3);
            multiStopLinearGradientBrushElement1.ColorStops.Add(colorStop4);
            multiStopLinearGradientBrushElement1.ColorStops.Add(colorStop5);
            multiStopLinearGradientBrushElement1.ColorStops.Add(colorStop6);
            multiStopLinearGradientBrushElement1.ColorStops.Add(colorStop7);
            multiStopLinearGradientBrushElement1.ColorStops.Add(colorStop8);
            radialGauge1.Dial.StrokeElement.BrushElements.Add(multiStopLinearGradientBrushElement1);
            radialGauge1.Dial.StrokeElement.Thickness = 16;
            radialGauge1.OverDial.BoundsMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            multiStopLinearGradientBrushElement2.Angle = 255F;
            colorStop9.Color = System.Drawing.Color.Transparent;
            colorStop10.Color = System.Drawing.Color.Transparent;
            colorStop10.Stop = 0.5965517F;
            colorStop11.Color = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            colorStop11.Stop = 0.6068966F;
            colorStop12.Color = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            colorStop12.Stop = 1F;
            multiStopLinearGradientBrushElement2.ColorStops.Add(colorStop9);
            multiStopLinearGradientBrushElement2.ColorStops.Add(colorStop10);
            multiStopLinearGradientBrushElement2.ColorStops.Add(colorStop11);
            multiStopLinearGradientBrushElement2.ColorStops.Add(colorStop12);
            multiStopLinearGradientBrushElement2.RelativeBounds = new System.Drawing.Rectangle(4, 4, 92, 92);
            multiStopLinearGradientBrushElement2.RelativeBoundsMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            radialGauge1.OverDial.BrushElements.Add(multiStopLinearGradientBrushElement2);
            radialGauge1.OverDial.CornerExtent = 3;
            radialGauge1.OverDial.Shape = Infragistics.UltraGauge.Resources.DialShape.OctagonalBorderless;
            numericAxis1.EndValue = 100;
            numericAxis1.StartValue = -100;
            radialGaugeScale1.Axes.Add(numericAxis1);
            radialGaugeScale1.EndAngle = 405;
            solidFillBrushElement16.Color = System.Drawing.Color.White;
            radialGaugeScale1.Labels.BrushElements.Add(solidFillBrushElement16);
            radialGaugeScale1.Labels.Extent = 80;
            radialGaugeScale1.Labels.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            radialGaugeScale1.Labels.Frequency = 10;
            radialGaugeScale1.Labels.Orientation = Infragistics.UltraGauge.Resources.RadialLabelOrientation.None;
            radialGaugeScale1.Labels.SpanMaximum = 18;
            solidFillBrushElement17.Color = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(189)))), ((int)(((byte)(189)))));
            radialGaugeScale1.MajorTickmarks.BrushElements.Add(solidFillBrushElement17);
            radialGaugeScale1.MajorTickmarks.EndExtent = 70;
            radialGaugeScale1.MajorTickmarks.EndWidth = 3;
            radialGaugeScale1.MajorTickmarks.Frequency = 10;
            radialGaugeScale1.MajorTickmarks.StartExtent = 60;
            radialGaugeScale1.MajorTickmarks.StartWidth = 3;
            radialGaugeNeedle1.AllowDrag = true;
            simpleGradientBrushElement1.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            simpleGradientBrushElement1.GradientStyle = Infragistics.UltraGauge.Resources.Gradient.LeftToRight;
            simpleGradientBrushElement1.StartColor = System.Drawing.Color.Gainsboro;
            radialGaugeNeedle1.Anchor.BrushElements.Add(simpleGradientBrushElement1);
            radialGaugeNeedle1.Anchor.Radius = 6;
            radialGaugeNeedle1.Anchor.RadiusMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            radialGradientBrushElement1.CenterColor = System.Drawing.Color.WhiteSmoke;
            radialGradientBrushElement1.CenterPoint = ((System.Drawing.PointF)(resources.GetObject("radialGradientBrushElement1.CenterPoint")));
            radialGradientBrushElement1.FocusScales = ((System.Drawing.PointF)(resources.GetObject("radialGradientBrushElement1.FocusScales")));
            radialGradientBrushElement1.SurroundColor = System.Drawing.Color.Gray;
            radialGaugeNeedle1.Anchor.StrokeElement.BrushElements.Add(radialGradientBrushElement1);
            radialGaugeNeedle1.Anchor.StrokeElement.Thickness = 2;
            solidFillBrushElement18.Color = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(183)))), ((int)(((byte)(226)))));
            radialGaugeNeedle1.BrushElements.Add(solidFillBrushElement18);
            radialGaugeNeedle1.EndExtent = 62;
            radialGaugeNeedle1.EndWidth = 1;
            radialGaugeNeedle1.MidExtent = 0;
            radialGaugeNeedle1.MidWidth = 3;
            radialGaugeNeedle1.Precision = 1D;
            radialGaugeNeedle1.StartWidth = 3;
            radialGaugeNeedle1.StrokeElement.Thickness = 0;
            radialGaugeNeedle1.Value = 0D;
            radialGaugeNeedle1.WidthMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            solidFillBrushElement19.Color = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(0)))), ((int)(((byte)(23)))));
            radialGaugeNeedle2.BrushElements.Add(solidFillBrushElement19);
            radialGaugeNeedle2.EndExtent = 70;
            radialGaugeNeedle2.MidExtent = 60;
            radialGaugeNeedle2.MidWidth = 4;
            radialGaugeNeedle2.Precision = 0D;
            radialGaugeNeedle2.Shadow.Angle = 0;
            radialGaugeNeedle2.StartExtent = 60;
            radialGaugeNeedle2.StartWidth = 17;
            radialGaugeNeedle2.Value = -100D;
            radialGaugeNeedle2.WidthMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            solidFillBrushElement20.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(19)))));
            radialGaugeNeedle3.BrushElements.Add(solidFillBrushElement20);
            radialGaugeNeedle3.EndExtent = 70;
            radialGaugeNeedle3.MidExtent = 60;
            radialGaugeNeedle3.MidWidth = 4;
            radialGaugeNeedle3.Precision = 0D;
            radialGaugeNeedle3.StartExtent = 60;
            radialGaugeNeedle3.StartWidth = 17;
            radialGaugeNeedle3.Value = 100D;
            radialGaugeNeedle3.WidthMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            radialGaugeScale1.Markers.Add(radialGaugeNeedle1);
            radialGaugeScale1.Markers.Add(radialGaugeNeedle2);
            radialGaugeScale1.Markers.Add(radialGaugeNeedle3);
            solidFillBrushElement21.Color = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            radialGaugeScale1.MinorTickmarks.BrushElements.Add(solidFillBrushElement21);
            radialGaugeScale1.MinorTickmarks.EndExtent = 69;
            radialGaugeScale1.MinorTickmarks.EndWidth = 1;
            radialGaugeScale1.MinorTickmarks.Frequency = 5;
            radialGaugeScale1.MinorTickmarks.StartExtent = 61;
            solidFillBrushElement22.Color = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(135)))), ((int)(((byte)(135)))));
            radialGaugeScale1.MinorTickmarks.StrokeElement.BrushElements.Add(solidFillBrushElement22);
            radialGaugeScale1.StartAngle = 135;
            radialGauge1.Scales.Add(radialGaugeScale1);
            this.ug1.Gauges.Add(radialGauge1);
            this.ug1.Name = "ug1";
            this.ug1.Size = new System.Drawing.Size(270, 259);
            this.ug1.TabIndex = 2;
            // 
            // btnReset
            // 
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            this.btnReset.Appearance = appearance1;
            this.btnReset.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnReset.ImageSize = new System.Drawing.Size(18, 18);
            this.btnReset.Location = new System.Drawing.Point(220, 0);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 24);
            this.btnReset.TabIndex = 2;
            this.toolTip1.SetToolTip(this.btnReset, "Reset Gauge");
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // frmAnalogGauge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(270, 283);
            this.Controls.Add(this.ug1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAnalogGauge";
            this.Text = "frmAnalogGauge";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAnalogGauge_FormClosing);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinGauge.UltraGauge ug1;
        private Infragistics.Win.Misc.UltraButton btnOptions;
        private Infragistics.Win.Misc.UltraButton btnReset;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}

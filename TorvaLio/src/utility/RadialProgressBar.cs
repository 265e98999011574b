using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace TorvaLio.utility
{
    /// <summary>
    /// A ProgressBar drawn as a circle: a grey ring with an arc over it whose angle comes from
    /// ProgressToAngleConverter.
    /// </summary>
    public class RadialProgressBar : ProgressBar
    {
        private const double RingThickness = 10;
        private readonly ProgressToAngleConverter _progressToAngleConverter = new ProgressToAngleConverter();

        public RadialProgressBar()
        {
            // No theme template, so the ring drawn in OnRender is all that shows.
            OverridesDefaultStyle = true;
        }

        protected override void OnValueChanged(double oldValue, double newValue)
        {
            base.OnValueChanged(oldValue, newValue);
            InvalidateVisual();
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            double radius = (Math.Min(ActualWidth, ActualHeight) - RingThickness) / 2;
            if (radius <= 0)
            {
                return;
            }

            Point center = new Point(ActualWidth / 2, ActualHeight / 2);
            drawingContext.DrawEllipse(null, new Pen(Brushes.LightGray, RingThickness), center, radius, radius);

            double angle = (double)_progressToAngleConverter.Convert(new object[] { Value, this }, typeof(double), null, CultureInfo.CurrentCulture);
            double radians = angle * Math.PI / 180;
            StreamGeometry arc = new StreamGeometry();
            using (StreamGeometryContext context = arc.Open())
            {
                // The arc starts at the top and runs clockwise.
                context.BeginFigure(new Point(center.X, center.Y - radius), false, false);
                context.ArcTo(new Point(center.X + radius * Math.Sin(radians), center.Y - radius * Math.Cos(radians)),
                    new Size(radius, radius), 0, angle > 180, SweepDirection.Clockwise, true, false);
            }
            drawingContext.DrawGeometry(null, new Pen(Brushes.DarkCyan, RingThickness), arc);
        }
    }
}

using System;
using System.Drawing;
using ProgressBar;
using Xunit;

namespace Tests {
    public class CircularProgressBarTests {
        // Draws the control as a form would paint it.
        private static Bitmap draw(CircularProgressBar bar) {
            var bitmap = new Bitmap(bar.Width, bar.Height);
            bar.DrawToBitmap(bitmap, new Rectangle(0, 0, bar.Width, bar.Height));
            return bitmap;
        }

        // The pixel at the given angle (clockwise from the positive x-axis) and radius around (cx, cy).
        private static Color at(Bitmap bitmap, float cx, float cy, double radius, double degrees) {
            double r = degrees * Math.PI / 180;
            return bitmap.GetPixel((int)Math.Floor(cx + radius * Math.Cos(r)), (int)Math.Floor(cy + radius * Math.Sin(r)));
        }

        private static void same(Color expected, Color actual) {
            Assert.Equal(expected.ToArgb(), actual.ToArgb());
        }

        // A default 100x100 control: radius (100-5)/2 = 47, ellipse from 5 to 94, so the stroke's
        // middle lies 44.5 from (49.5, 49.5). The arc starts at 0°, so its pixel is read just below.
        [Fact]
        public void PaintsArcOverRingWithDefaults() {
            var bar = new CircularProgressBar { Size = new Size(100, 100) };
            var bitmap = draw(bar);
            same(Color.Red, at(bitmap, 49.5f, 49.5f, 44.5, 1));
            same(Color.Blue, at(bitmap, 49.5f, 49.5f, 44.5, 180));
            Color centre = bitmap.GetPixel(50, 50);
            Assert.NotEqual(Color.Red.ToArgb(), centre.ToArgb());
            Assert.NotEqual(Color.Blue.ToArgb(), centre.ToArgb());
        }

        [Fact]
        public void ProgressAngleIsSweepFromStartAngle() {
            var bar = new CircularProgressBar { Size = new Size(100, 100), StartAngle = 180, ProgressAngle = -90 };
            var bitmap = draw(bar);
            same(Color.Red, at(bitmap, 49.5f, 49.5f, 44.5, 135));
            same(Color.Blue, at(bitmap, 49.5f, 49.5f, 44.5, 45));
            same(Color.Blue, at(bitmap, 49.5f, 49.5f, 44.5, 270));

            // ProgressInDegree sets the same sweep: 270° from 180° reaches 45°.
            bar.ProgressInDegree = 270;
            same(Color.Red, at(draw(bar), 49.5f, 49.5f, 44.5, 45));
        }

        // At 60x100: radius (60-5)/2 = 27, ellipse from (5, 25), 49 wide, so the stroke's middle lies 24.5 from (29.5, 49.5).
        [Fact]
        public void AutoRadiusFollowsSize() {
            var bar = new CircularProgressBar { Size = new Size(100, 100) };
            same(Color.Blue, at(draw(bar), 49.5f, 49.5f, 44.5, 135));
            bar.ProgressRadius = 10;
            bar.Size = new Size(60, 100);
            var bitmap = draw(bar);
            Assert.Equal(27, bar.ProgressRadius);
            same(Color.Red, at(bitmap, 29.5f, 49.5f, 24.5, 45));
            same(Color.Blue, at(bitmap, 29.5f, 49.5f, 24.5, 135));
            Assert.NotEqual(Color.Blue.ToArgb(), at(bitmap, 49.5f, 49.5f, 44.5, 135).ToArgb());
        }

        // Path: radius 45, width 10, stroke 35 to 45 from (50, 50). Arc: radius 30, width 4, stroke 26 to 30.
        // Set after a first paint, as a form does, so the next paint must take the new values.
        [Fact]
        public void ManualRadiiAndWidths() {
            var bar = new CircularProgressBar { Size = new Size(100, 100) };
            draw(bar);
            bar.RadiusCalculation = RadiusCalculation.Manual;
            bar.PathRadius = 45;
            bar.ProgressRadius = 30;
            bar.PathWidth = 10;
            bar.ProgressWidth = 4;
            bar.ProgressAngle = 360;
            var bitmap = draw(bar);
            same(Color.Red, at(bitmap, 50, 50, 28, 0));
            same(Color.Red, at(bitmap, 50, 50, 28, 180));
            same(Color.Blue, at(bitmap, 50, 50, 40, 180));
            same(Color.Blue, at(bitmap, 50, 50, 43.5, 180));
            Color outsideArc = at(bitmap, 50, 50, 32.5, 180);
            Assert.NotEqual(Color.Red.ToArgb(), outsideArc.ToArgb());
            Assert.NotEqual(Color.Blue.ToArgb(), outsideArc.ToArgb());
        }

        [Fact]
        public void ColoursAndAlpha() {
            var bar = new CircularProgressBar { Size = new Size(100, 100), ProgressColor = Color.Green, PathColor = Color.Yellow };
            var bitmap = draw(bar);
            same(Color.Green, at(bitmap, 49.5f, 49.5f, 44.5, 45));
            same(Color.Yellow, at(bitmap, 49.5f, 49.5f, 44.5, 180));

            // The arc lies on the ring, so its half-transparent colour blends with the yellow beneath.
            bar.ProgressAlpha = 128;
            Color blended = at(draw(bar), 49.5f, 49.5f, 44.5, 45);
            Assert.InRange(blended.R, 124, 130);
            Assert.InRange(blended.G, 188, 194);
            Assert.Equal(0, blended.B);

            Assert.Throws<ArgumentException>(() => bar.PathAlpha = 300);
        }
    }
}

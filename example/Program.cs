/*
 * Opens a window holding two circular progress bars side by side. The left one sizes its radii
 * from its 150x150 bounds and sweeps 270° from the top. The right one sets its radii, stroke
 * widths, colours and arc alpha by hand. Both are added before the message loop starts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ProgressBar;

namespace Example {
    static class Program {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on its UI thread.
        /// </summary>
        [STAThread]
        static void Main() {
            var form = new Form { Text = "CircularProgressBar", ClientSize = new Size(320, 170) };
            // Auto: both radii follow the control's size.
            var auto = new CircularProgressBar {
                Location = new Point(10, 10),
                Size = new Size(150, 150),
                StartAngle = -90,
                ProgressAngle = 270
            };
            // Manual: radii, widths and colours set by hand; the alpha goes after the colour.
            var manual = new CircularProgressBar {
                Location = new Point(160, 10),
                Size = new Size(150, 150),
                RadiusCalculation = RadiusCalculation.Manual,
                PathRadius = 70,
                ProgressRadius = 55,
                PathWidth = 12,
                ProgressWidth = 8,
                PathColor = Color.LightGray,
                ProgressColor = Color.Green,
                ProgressAlpha = 180
            };
            form.Controls.Add(auto);
            form.Controls.Add(manual);
            // Shows the form and blocks until it closes.
            Application.Run(form);
        }
    }
}

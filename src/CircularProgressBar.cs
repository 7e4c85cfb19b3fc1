/*
 * Draws a circular progress indicator: a full ellipse as the track, with an arc over it for the
 * progress, each with its own color, alpha, pen width and radius. Property setters store the value
 * and call Invalidate, so the change appears on the next OnPaint. OnPaint and OnResize both run
 * resizeCircle first, which recomputes the centre and the two bounding rectangles from the current
 * size. In Auto mode resizeCircle rewrites both radii, so set radii only take effect in Manual
 * mode. drawCircle creates the two pens on first use, then only updates their width and color.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ProgressBar {
    public partial class CircularProgressBar : UserControl {
        private Point centre;
        private int progressRadius;
        private int pathRadius;
        private Color progressColor;
        private Color pathColor;
        private int pathAlpha;
        private int progressAlpha;
        /// <summary>
        /// Only read back by the ProgressInDegree getter; drawing uses progressAngle.
        /// </summary>
        private float progressInDegree;
        private Rectangle progressRect;
        private Rectangle pathRect;
        private int pathWidth;
        private int progressWidth;
        private int startAngle;
        private int progressAngle;
        private Rectangle rect;
        private Pen progressPen;
        private Pen pathPen;

        /// <summary>
        /// Degrees, measured clockwise from the positive x-axis as GDI+ DrawArc does, so 0 starts
        /// the arc at three o'clock.
        /// </summary>
        public int StartAngle {
            get { return startAngle; }
            set {
                startAngle = value;
                base.Invalidate();
            }
        }
        public int ProgressAngle {
            get { return progressAngle; }
            set {
                progressAngle = value;
                base.Invalidate();
            }
        }
        /// <summary>
        /// Its setter does not invalidate, so a change shows on the next paint; it defaults to
        /// Auto, the enum's first value.
        /// </summary>
        public RadiusCalculation RadiusCalculation { get; set; }

        /// <summary>
        /// In Auto mode resizeCircle overwrites this on every paint and resize.
        /// </summary>
        public int ProgressRadius {
            get { return progressRadius; }
            set {
                progressRadius = value;
                base.Invalidate();
            }
        }
        public int PathRadius {
            get { return pathRadius; }
            set {
                pathRadius = value;
                base.Invalidate();
            }
        }
        public Color PathColor {
            get { return pathColor; }
            set {
                pathColor = value;
                base.Invalidate();
            }

        }
        public Color ProgressColor {
            get { return progressColor; }
            set {
                progressColor = value;
                base.Invalidate();
            }
        }

        /// <summary>
        /// Replaces the alpha of the current color, so a ProgressColor set later brings its own
        /// alpha; set the color first, then the alpha.
        /// </summary>
        public int ProgressAlpha {
            get { return progressAlpha; }
            set {
                progressAlpha = value;
                progressColor = setColorAlpha(progressAlpha, progressColor);
                base.Invalidate();
            }
        }
        /// <summary>
        /// The constructor sets pathAlpha to 0 without applying it to pathColor, so the track stays
        /// opaque until this is assigned.
        /// </summary>
        public int PathAlpha {
            get { return pathAlpha; }
            set {
                pathAlpha = value;
                pathColor = setColorAlpha(pathAlpha, pathColor);
                base.Invalidate();
            }
        }

        /// <summary>
        /// Sets the arc's sweep, as ProgressAngle does, cut to whole degrees.
        /// </summary>
        public float ProgressInDegree {
            get { return progressInDegree; }
            set {
                progressInDegree = value;
                // The cast truncates toward zero: 90.7 gives 90 and -10.5 gives -10.
                progressAngle = (int)value;
                base.Invalidate();
            }
        }

        public int PathWidth {
            get { return pathWidth; }
            set {
                pathWidth = value;
                base.Invalidate();
            }
        }
        public int ProgressWidth {
            get { return progressWidth; }
            set {
                progressWidth = value;
                base.Invalidate();
            }
        }

        public CircularProgressBar() {
            InitializeComponent();
            progressInDegree = 180;
            progressColor = Color.Red;
            progressAlpha = 150;
            pathAlpha = 0;
            pathColor = Color.Blue;
            progressWidth = 5;
            pathWidth = 5;
            startAngle = 0;
            // This is set separately from progressInDegree, so at first ProgressInDegree reports
            // 180 while the arc sweeps 100 degrees.
            progressAngle = 100;
        }

        private void CircularProgressBar_Load(object sender, EventArgs e) {
            resizeCircle();
        }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            // Recomputing here keeps the rectangles in step with width and radius changes that
            // arrive without a resize.
            resizeCircle();
            drawCircle(e.Graphics);
        }

        protected override void OnResize(EventArgs e) {
            base.OnResize(e);
            resizeCircle();
            base.Invalidate();
        }

        private void resizeCircle() {
            // Integer division: an 88 by 73 control gives a centre of (44, 36).
            centre = new Point(this.Width / 2, this.Height / 2);
            //calculationg radius of circle depending on the width/height of the usercontrol
            switch (RadiusCalculation) {
                case RadiusCalculation.Auto:
                    int minimum = Math.Min(Width, Height);
                    // Example for 88 by 73 with width 5: minimum is 73, radius is (73 - 5) / 2 =
                    // 34, X is 44 - 34 + 2 = 12, Y is 36 - 34 + 2 = 4, and the side is 68 - 5 =
                    // 63.
                    pathRadius = (minimum - 5) / 2;
                    progressRadius = (minimum - 5) / 2;
                    //rectangle which will be drawed calculated by last radius and widht method 
                    pathRect.X = (centre.X - pathRadius + pathWidth / 2);
                    pathRect.Y = (centre.Y - pathRadius + pathWidth / 2);
                    pathRect.Width = (pathRadius * 2 - pathWidth);
                    pathRect.Height = (pathRadius * 2 - pathWidth);
                    // The arc reuses the track rectangle, so progressWidth does not move it.
                    progressRect = pathRect;
                    break;
                case RadiusCalculation.Manual:
                // Also catches any undefined value cast to RadiusCalculation.
                default:
                    pathRect.X = (centre.X - pathRadius + pathWidth / 2);
                    pathRect.Y = (centre.Y - pathRadius + pathWidth / 2);
                    pathRect.Width = (pathRadius * 2 - pathWidth);
                    pathRect.Height = (pathRadius * 2 - pathWidth);
                    progressRect.X = (centre.X - progressRadius + progressWidth / 2);
                    progressRect.Y = (centre.Y - progressRadius + progressWidth / 2);
                    progressRect.Width = (progressRadius * 2 - progressWidth);
                    progressRect.Height = (progressRadius * 2 - progressWidth);
                    break;
            }
        }

        private void drawCircle(Graphics g) {
            //drawing the circle with its color and width
            if (pathPen == null) {
                pathPen = new Pen(pathColor, pathWidth);
            } else {
                pathPen.Width = pathWidth;
                pathPen.Color = pathColor;
            }
            g.DrawEllipse(pathPen, pathRect);
            if (progressPen == null) {
                progressPen = new Pen(progressColor, progressWidth);
            } else {
                progressPen.Width = progressWidth;
                progressPen.Color = progressColor;
            }
            // A negative sweep runs counterclockwise.
            g.DrawArc(progressPen, progressRect, startAngle, progressAngle);
        }

        private Color setColorAlpha(int alpha, Color color) {
            // Keeps the RGB of color; Color.FromArgb throws ArgumentException for an alpha outside
            // 0 to 255.
            return Color.FromArgb(alpha, color);
        }
    }
}

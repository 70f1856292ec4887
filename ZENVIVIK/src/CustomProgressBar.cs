/*
 * Paints a percentage bar on a panel: a track made of left, tiled middle and right images, a
 * filled bar of the same three-part form drawn over it, and the percentage text centred on top.
 * The constructor and the SizeChanged handler compute the track layout,
 * computeTheProgressBarParameters computes the bar layout from the current Width and progress, and
 * OnPaint only reads these fields. Setting Progress recomputes the bar layout and forces a
 * repaint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZENVIVIK.Properties;
namespace ZENVIVIK {
  class CustomProgressBar : Panel {
    private const string FONT_NAME = "Arial";
    private static readonly Color TEXT_COLOR = Color.FromArgb(220, 220, 220);
    private const string PROGRESS_TEMPLATE = "{0}%";
    private const int FONT_SIZE = 11;
    private int progress;
    public int Progress {
      get { return progress; }
      set {
        // Out-of-range values are clamped: -5 becomes 0, and 150 first becomes 150 and is then
        // replaced by 100 below.
        progress = value < 0 ? 0 : value;
        if (value > 100) {
          progress = 100;
        } //if
        computeTheProgressBarParameters();
        Invalidate();
      } //setter
    } //Progress property
    /// <summary>
    /// The sum of the track's two end-cap widths; OnPaint draws the bar only when its width reaches
    /// this value.
    /// </summary>
    private int threshold;
    private int widthOfTheProgressBar;
    private int barHeightDisplacement;
    private int startOfRightTrack;
    private int startOfMidTrack;
    private int widthOfMidTrack;
    private int startOfRightBar;
    private int startOfMidBar;
    private int widthOfMidBar;
    private Brush percentageBrush;
    private Font font;
    public CustomProgressBar() {
      SetStyle(ControlStyles.UserPaint |
        ControlStyles.AllPaintingInWmPaint |
        ControlStyles.OptimizedDoubleBuffer, true);
      DoubleBuffered = true;
      Height = Resources.progress_track_mid.Size.Height;
      Width = Height * 4;
      font = new Font(FONT_NAME, FONT_SIZE, GraphicsUnit.Pixel);
      percentageBrush = new SolidBrush(TEXT_COLOR);
      // Vertical offset that centres the thinner bar images inside the track; OnPaint applies it
      // as a translation.
      barHeightDisplacement = (Height - Resources.progress_bar_left.Height) / 2;
      startOfMidTrack = Resources.progress_track_left.Width;
      startOfMidBar = Resources.progress_bar_left.Width;
      threshold = Resources.progress_track_left.Width + Resources.progress_track_right.Width;
      SizeChanged += (sender, e) => {
        Height = Resources.progress_track_left.Height;
        startOfRightTrack = Width - Resources.progress_track_right.Width;
        widthOfMidTrack = startOfRightTrack - startOfMidTrack;
        computeTheProgressBarParameters();
      }; //SizeChanged
      // Raises SizeChanged once so the track and bar fields are set before the first paint.
      OnSizeChanged(null);
    } //constructor
    protected override void OnPaint(PaintEventArgs e) {
      drawProgressBar(e.Graphics, Resources.progress_track_left, Resources.progress_track_mid, Resources.progress_track_right, startOfMidTrack, startOfRightTrack, widthOfMidTrack);
      if (widthOfTheProgressBar >= threshold) {
        e.Graphics.TranslateTransform(0, barHeightDisplacement);
        drawProgressBar(e.Graphics, Resources.progress_bar_left, Resources.progress_bar_mid, Resources.progress_bar_right, startOfMidBar, startOfRightBar, widthOfMidBar);
        // Undoes the shift so the percentage text is placed relative to the track, not the bar.
        e.Graphics.TranslateTransform(0, -barHeightDisplacement);
      } //if
      string percentage = string.Format(PROGRESS_TEMPLATE, progress);
      SizeF strWidth = e.Graphics.MeasureString(percentage, font);
      e.Graphics.DrawString(
        percentage,
        font,
        percentageBrush, //text color
        (Width - strWidth.Width) / 2,
        (Resources.progress_track_left.Height - strWidth.Height) / 2
        );
    } //OnPaint
    private void computeTheProgressBarParameters() {
      // Multiplies before dividing so integer division keeps precision: a Width of 200 at 45 gives
      // 90.
      widthOfTheProgressBar = Width * progress / 100;
      startOfRightBar = widthOfTheProgressBar - Resources.progress_bar_right.Width;
      widthOfMidBar = startOfRightBar - startOfMidBar;
    } //method
    private void drawProgressBar(Graphics graphic, Image left, Image mid, Image right, int startOfMid, int startOfRight, int widthOfMid) {
      graphic.DrawImage(left, 0, 0);
      // Tiles the middle image across the middle span; the brush is disposed after each fill.
      TextureBrush b = new TextureBrush(mid);
      graphic.FillRectangle(b, startOfMid, 0, widthOfMid, mid.Height);
      b.Dispose();
      graphic.DrawImage(right, startOfRight, 0);
    } //drawProgressBar
  } //class
} //namespace

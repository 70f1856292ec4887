/*
 * A grid cell that draws its value as a progress bar from bitmap pieces, with a percentage label.
 * Each paint recomputes the track geometry from the cell width, reads Value as a whole percentage,
 * moves the drawing origin into the cell, draws the track, then the filled bar when it is wide
 * enough, then the label, and undoes the moves in reverse order. Both track and bar are built the
 * same way: left cap, tiled middle, right cap. The size fields are per cell and only hold the
 * numbers from the most recent paint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace ZENVIVIK
{
    public class ProgressCell : CustomDrawingCell
    {
        /// <summary>
        /// Values that depend only on the bitmaps are fixed once: the track height, the bar's
        /// vertical offset to center it in the track, where each middle section starts, and the
        /// minimum bar width.
        /// </summary>
        public ProgressCell()
        {
            this.progress = 0;
            this.height = Properties.Resources.progress_track_left.Height;
            this.barHeightDisplacement = (height - Properties.Resources.progress_bar_left.Height) / 2;

            this.startOfMidTrack = Properties.Resources.progress_track_left.Width;
            this.startOfMidBar = Properties.Resources.progress_bar_left.Width;

            // Threshold is the width of the track's two end caps together; narrower bars are not
            // drawn.
            this.threshold = Properties.Resources.progress_track_left.Width + Properties.Resources.progress_track_right.Width;
        }


        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            CellRenderer.paintBackgroundAndBorder(graphics, clipBounds, cellBounds, ColumnIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);


            // Usable width leaves 16 pixels for the side margins (9 on the left from the move
            // below) and one more pixel, for example a 217-pixel cell gives 200.
            int width = cellBounds.Width - 16 - 1;
            this.startOfRightTrack = width - Properties.Resources.progress_track_right.Width;
            this.widthOfMidTrack = startOfRightTrack - startOfMidTrack;

            try
            {
                // Reads the cell's stored value; Convert.ToInt32 turns null into 0, values above
                // 100 are cut to 100, and values that can't convert become 0.
                this.progress = System.Convert.ToInt32(Value);
                if (this.progress > 100)
                {
                    progress = 100;
                }
            }
            catch (Exception)
            {
                this.progress = 0;
            }

            // Draws from here on use coordinates relative to the cell's top-left corner.
            graphics.TranslateTransform(cellBounds.X, cellBounds.Y);
            // Moves 9 pixels right and down by half the spare height, so the track is centered
            // vertically.
            graphics.TranslateTransform(9, (cellBounds.Height - height) / 2);

            drawProgressBar(graphics,
                            Properties.Resources.progress_track_left,
                            Properties.Resources.progress_track_mid,
                            Properties.Resources.progress_track_right,
                            this.startOfMidTrack,
                            this.startOfRightTrack,
                            this.widthOfMidTrack);

            // Must run after progress is read, since the bar width comes from it.
            computeTheProgressBarParameters(width);

            // For example, with width 200 and progress 45 the bar is 90 pixels wide and is drawn
            // only if 90 reaches the threshold.
            if (this.widthOfTheProgressBar >= threshold)
            {
                // set Y axe
                graphics.TranslateTransform(0, barHeightDisplacement);

                // Bar pieces are drawn over the track, shifted down by the displacement set in the
                // constructor.
                drawProgressBar(graphics,
                            Properties.Resources.progress_bar_left,
                            Properties.Resources.progress_bar_mid,
                            Properties.Resources.progress_bar_right,
                            this.startOfMidBar,
                            this.startOfRightBar,
                            this.widthOfMidBar);

                // Undoes the vertical shift so the label is placed relative to the track.
                graphics.TranslateTransform(0, -barHeightDisplacement);
            }

            // For example, progress 45 shows as "45%".
            string textValue = string.Format(PROGRESS_TEMPLATE, this.progress);
            SizeF textSize = graphics.MeasureString(textValue, FONT_TEXT);
            // Centered across the usable width and within the track's height, in the static light
            // gray brush.
            graphics.DrawString(textValue, FONT_TEXT, BRUSH_TEXT, (width - textSize.Width) / 2, (Properties.Resources.progress_track_left.Height - textSize.Height) / 2);

            // Undoing both moves keeps later drawing with the same Graphics at the grid's
            // coordinates.
            graphics.TranslateTransform(-9, -(cellBounds.Height - height) / 2);
            graphics.TranslateTransform(-cellBounds.X, -cellBounds.Y);
        }


        /// <summary>
        /// Draws at the current origin: left cap at 0, middle tiled from startOfMid for widthOfMid
        /// pixels at the middle image's height, right cap at startOfRight.
        /// </summary>
        private void drawProgressBar(Graphics graphic, Image left, Image mid, Image right, int startOfMid, int startOfRight, int widthOfMid)
        {
            graphic.DrawImage(left, 0, 0);

            TextureBrush brush = new TextureBrush(mid);
            graphic.FillRectangle(brush, startOfMid, 0, widthOfMid, mid.Height);
            brush.Dispose();

            graphic.DrawImage(right, startOfRight, 0);
        }

        /// <summary>
        /// The current width of the progress bar is dependent upon the percentage of progress to accomplish.
        /// </summary>
        /// <param name="width">progress bar container's width</param>
        private void computeTheProgressBarParameters(int width)
        {
            // Integer math multiplies before dividing, so 200 × 45 / 100 gives 90 without losing
            // the fraction early.
            this.widthOfTheProgressBar = width * this.progress / 100;
            // Right cap of the bar ends at the bar width, and the middle fills between the two
            // caps.
            this.startOfRightBar = this.widthOfTheProgressBar - Properties.Resources.progress_bar_right.Width;
            this.widthOfMidBar = startOfRightBar - startOfMidBar;
        }


        private const string PROGRESS_TEMPLATE = "{0}%";

        private static readonly Color TEXT_COLOR = Color.FromArgb(220, 220, 220);
        private static readonly Font FONT_TEXT = new Font("Arial", 11F, GraphicsUnit.Pixel);
        private static readonly Brush BRUSH_TEXT = new SolidBrush(TEXT_COLOR);

        // progress is capped at 100
        private int height;
        /// <summary>
        /// Whole percentage from the last paint, 100 at most.
        /// </summary>
        private int progress;
        private int threshold;

        // declare the progress bar dimensions
        private int widthOfTheProgressBar;
        /// <summary>
        /// Half the height difference between the track and bar bitmaps.
        /// </summary>
        private int barHeightDisplacement;

        private int startOfRightTrack;
        private int startOfMidTrack;
        private int widthOfMidTrack;

        private int startOfRightBar;
        private int startOfMidBar;
        private int widthOfMidBar;
    }
}

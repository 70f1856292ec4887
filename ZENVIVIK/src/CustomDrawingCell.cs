/*
 * Base for image cells that paint themselves: the formatted value is always one shared 1×1 blank
 * bitmap, so the image cell base has no real image to show.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace ZENVIVIK
{
    public class CustomDrawingCell : DataGridViewImageCell
    {
        private static Image emptyImage = new Bitmap(1, 1, PixelFormat.Format32bppArgb);


        /// <summary>
        /// Ignores the value and context, and subclasses draw the value in their own Paint.
        /// </summary>
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            return CustomDrawingCell.emptyImage;
        }
    }
}

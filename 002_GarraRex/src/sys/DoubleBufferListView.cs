/*
 * A ListView set up with a caption-coloured background, a bold 12-point font and single selection,
 * with double-buffered painting so redraws happen off screen.
 */
using System.Windows.Forms;
using System.Drawing;

namespace GarraRex.sys
{
    class DoubleBufferListView : ListView
    {
        public DoubleBufferListView()
        {
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.Font = new Font("宋体", 12, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            UseCompatibleStateImageBehavior = false;
            MultiSelect = false;

            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles(); //强制更新样式
        }
    }
}

// 资源: 图片为空白占位图, normal 为提示音
using System.Drawing;
using System.IO;

namespace GarraRex.Properties
{
    /// <summary>
    /// Supplies the forms' images and the prompt sound; every image property hands back a blank
    /// 72×72 bitmap.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Each call builds a new Bitmap, so two reads never share an object and each caller owns,
        /// and may dispose, the one it gets.
        /// </summary>
        private static Bitmap blank()
        {
            return new Bitmap(72, 72);
        }

        /// <summary>
        /// Each read opens a new stream over the embedded wave file that the caller should dispose;
        /// it is null when the assembly holds no resource by that name.
        /// </summary>
        internal static Stream normal { get { return typeof(Resources).Assembly.GetManifestResourceStream("GarraRex.Resources.normal.wav"); } }

        /// <summary>
        /// This property and all that follow return blank() and differ only in name.
        /// </summary>
        internal static Bitmap card_72px { get { return blank(); } }
        internal static Bitmap delete { get { return blank(); } }
        internal static Bitmap delete_file_72px { get { return blank(); } }
        internal static Bitmap document_print { get { return blank(); } }
        internal static Bitmap find_72px { get { return blank(); } }
        internal static Bitmap food_72px { get { return blank(); } }
        internal static Bitmap guqing { get { return blank(); } }
        internal static Bitmap huoguo_72px2 { get { return blank(); } }
        internal static Bitmap id_card_72px { get { return blank(); } }
        internal static Bitmap lannelia108 { get { return blank(); } }
        internal static Bitmap maindevice_72px { get { return blank(); } }
        internal static Bitmap message_72px { get { return blank(); } }
        internal static Bitmap minus { get { return blank(); } }
        internal static Bitmap notepad { get { return blank(); } }
        internal static Bitmap pan_72px { get { return blank(); } }
        internal static Bitmap password_72px { get { return blank(); } }
        internal static Bitmap pay_72px { get { return blank(); } }
        internal static Bitmap paytype2 { get { return blank(); } }
        internal static Bitmap peoples2 { get { return blank(); } }
        internal static Bitmap persions { get { return blank(); } }
        internal static Bitmap plus { get { return blank(); } }
        internal static Bitmap print22_w { get { return blank(); } }
        internal static Bitmap printer_72px2 { get { return blank(); } }
        internal static Bitmap printnote { get { return blank(); } }
        internal static Bitmap qrcode { get { return blank(); } }
        internal static Bitmap quit72_2 { get { return blank(); } }
        internal static Bitmap report_72px { get { return blank(); } }
        internal static Bitmap seat_72px { get { return blank(); } }
        internal static Bitmap settings_72px { get { return blank(); } }
        internal static Bitmap shop { get { return blank(); } }
        internal static Bitmap stock { get { return blank(); } }
    }
}

/*
 * Renders text as a QR code bitmap of the given pixel size with ZXing.
 */
using System.Drawing;
using ZXing;
using ZXing.QrCode;

namespace GarraRex.util
{
    //二维码生成
    public static class BarcodeHelper
    {
        public static Bitmap Generate(string text, int width, int height)
        {
            BarcodeWriter writer = new BarcodeWriter();
            writer.Format = BarcodeFormat.QR_CODE;
            // UTF-8 lets Chinese text be encoded, and Margin 1 keeps a narrow quiet zone around
            // the code.
            writer.Options = new QrCodeEncodingOptions
            {
                CharacterSet = "UTF-8",
                Width = width,
                Height = height,
                Margin = 1
            };
            return writer.Write(text);
        }
    }
}

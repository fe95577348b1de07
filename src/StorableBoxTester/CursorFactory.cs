/*
 * Builds a Cursor by writing a 32-bit .cur file into memory and loading it through the Cursor
 * stream constructor. The image is first scaled into a bitmap of the requested size, and its
 * pixels follow the headers. The hotspot coordinates go into the directory entry.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace StorableBox_Test
{
    public static class CursorFactory
    {
        /// <summary>
        /// 由 .cur 数据生成光标，不用 user32，Mono 下也可用
        /// </summary>
        public static Cursor CreateCursor(Image image, Size size, int xHotSpot, int yHotSpot)
        {
            using (Bitmap bitmap = new Bitmap(size.Width, size.Height))
            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.DrawImage(image, 0, 0, size.Width, size.Height);
                }
                // AND-mask bytes: each row holds 1 bit per pixel, padded to 4 bytes. For example,
                // 32x32 gives 4 * 32 = 128.
                int maskSize = (size.Width + 31) / 32 * 4 * size.Height;
                // ICONDIR、ICONDIRENTRY（含热点）、BITMAPINFOHEADER（高度含掩码）
                writer.Write((short)0);
                writer.Write((short)2);
                writer.Write((short)1);
                writer.Write((byte)size.Width);
                writer.Write((byte)size.Height);
                writer.Write((short)0);
                writer.Write((short)xHotSpot);
                writer.Write((short)yHotSpot);
                writer.Write(40 + size.Width * size.Height * 4 + maskSize);
                // Offset of the image data: the 6-byte ICONDIR plus one 16-byte entry.
                writer.Write(22);
                writer.Write(40);
                writer.Write(size.Width);
                writer.Write(size.Height * 2);
                writer.Write((short)1);
                writer.Write((short)32);
                writer.Write(new byte[24]);
                // 自下而上的 BGRA 像素，再接全 0 的掩码
                for (int y = size.Height - 1; y >= 0; y--)
                {
                    for (int x = 0; x < size.Width; x++)
                    {
                        // BinaryWriter is little-endian, so each ToArgb int lands as B, G, R, A
                        // bytes.
                        writer.Write(bitmap.GetPixel(x, y).ToArgb());
                    }
                }
                writer.Write(new byte[maskSize]);
                // Rewinds so that Cursor reads the file from its first byte.
                stream.Position = 0;
                return new Cursor(stream);
            }
        }
    }
}

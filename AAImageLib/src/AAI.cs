/*
 * SaveAAI locks a bitmap as 32bpp ARGB, copies its pixels after an 8-byte width and height header
 * into one buffer, and writes that buffer to a file. OpenAAI parses the same header, allocates a
 * bitmap of that size and copies the bytes back row by row, honouring each row's stride.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace AAImageLib
{
    /// <summary>
    /// Writes and reads a raw format: an 8-byte size header, then 4 bytes per pixel with no row
    /// padding.
    /// </summary>
    public static class AAI
    {
        public unsafe static void SaveAAI(Image imgToSave, string strPath)
        {
            // The cast throws InvalidCastException when the Image is not a Bitmap.
            Bitmap Bmp32 = (Bitmap)imgToSave;
            // For example, a 2x3 image needs 2*3*4 + 8 = 32 bytes.
            byte[] outPutArray = new byte[imgToSave.Width * imgToSave.Height * 4 + 4 + 4];
            byte[] tmpWidth, tmpHeight;
            // BitConverter uses the machine's byte order, and OpenAAI reads the header back with
            // the same converter.
            tmpWidth = BitConverter.GetBytes(imgToSave.Width);
            tmpHeight = BitConverter.GetBytes(imgToSave.Height);
            outPutArray[0] = tmpWidth[0];
            outPutArray[1] = tmpWidth[1];
            outPutArray[2] = tmpWidth[2];
            outPutArray[3] = tmpWidth[3];
            outPutArray[4] = tmpHeight[0];
            outPutArray[5] = tmpHeight[1];
            outPutArray[6] = tmpHeight[2];
            outPutArray[7] = tmpHeight[3];
            // In memory each pixel's bytes come in the order blue, green, red, alpha.
            BitmapData BmpData32 = Bmp32.LockBits(new Rectangle(0, 0, imgToSave.Width, imgToSave.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            int pixelSize32 = 4;
            int outArrayPos = 8;
            for (int y = 0; y < Bmp32.Height; ++y)
            {
                // Rows are addressed through Stride rather than Width*4, so any row padding is
                // skipped.
                byte* row32 = (byte*)BmpData32.Scan0 + (y * BmpData32.Stride);
                for (int x = 0; x < Bmp32.Width; ++x)
                {
                    if (outArrayPos + 4 > outPutArray.Length)
                        break;
                    outPutArray[outArrayPos] = row32[(x * pixelSize32)];
                    outPutArray[outArrayPos + 1] = row32[(x * pixelSize32) + 1];
                    outPutArray[outArrayPos + 2] = row32[(x * pixelSize32) + 2];
                    // Alpha 255 is stored as 254, and every other alpha value is kept as is.
                    outPutArray[outArrayPos + 3] = row32[(x * pixelSize32) + 3] != 255 ? row32[(x * pixelSize32) + 3] : (byte)254;
                    outArrayPos += pixelSize32;
                }
            }
            Bmp32.UnlockBits(BmpData32);
            // FileMode.Create replaces any existing file at the path.
            FileStream fs = new FileStream(strPath, FileMode.Create, FileAccess.Write);
            fs.Write(outPutArray, 0, outPutArray.Length);
            fs.Close();
        }

        /// <summary>
        /// Reads what SaveAAI writes back into a 32bpp ARGB bitmap.
        /// </summary>
        public unsafe static Bitmap OpenAAI(string strPath)
        {
            byte[] inPutArray = File.ReadAllBytes(strPath);
            int width = BitConverter.ToInt32(inPutArray, 0);
            int height = BitConverter.ToInt32(inPutArray, 4);
            Bitmap Bmp32 = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            BitmapData BmpData32 = Bmp32.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            int inArrayPos = 8;
            for (int y = 0; y < height; ++y)
            {
                byte* row32 = (byte*)BmpData32.Scan0 + (y * BmpData32.Stride);
                // Here x counts bytes, not pixels, and the loop stops when the file data runs out,
                // so the pixels of a short file are left unwritten.
                for (int x = 0; x < width * 4 && inArrayPos < inPutArray.Length; ++x)
                    row32[x] = inPutArray[inArrayPos++];
            }
            Bmp32.UnlockBits(BmpData32);
            return Bmp32;
        }
    }
}

/*
 * Saves a 3 by 2 bitmap with AAI.SaveAAI to a temporary .aai file, opens it again with
 * AAI.OpenAAI, and checks the size and two pixels: one opaque and one partly transparent.
 */
using System.Drawing;
using System.IO;
using AAImageLib;
using Xunit;

namespace DuneExplorer.Tests
{
    public class AAITests
    {
        [Fact]
        public void SavedPictureReadsBackWithSizeAndPixels()
        {
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".aai");
            using (var bmp = new Bitmap(3, 2))
            {
                bmp.SetPixel(0, 0, Color.FromArgb(255, 10, 20, 30));
                bmp.SetPixel(2, 1, Color.FromArgb(100, 200, 150, 50));
                AAI.SaveAAI(bmp, path);
            }
            using (var read = AAI.OpenAAI(path))
            {
                Assert.Equal(new Size(3, 2), read.Size);
                // The opaque pixel is saved with alpha 255 and is expected back with alpha 254.
                // The alpha 100 pixel below must come back unchanged.
                Assert.Equal(Color.FromArgb(254, 10, 20, 30).ToArgb(), read.GetPixel(0, 0).ToArgb());
                Assert.Equal(Color.FromArgb(100, 200, 150, 50).ToArgb(), read.GetPixel(2, 1).ToArgb());
            }
            File.Delete(path);
        }
    }
}

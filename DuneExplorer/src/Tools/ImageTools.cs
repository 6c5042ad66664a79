using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using AAImageLib;
using Dune_Explorer.Forms;
using Dune_Explorer.Properties;

namespace Dune_Explorer.Tools
{
    internal static class ImageTools
    {
        /// <summary>
        /// Get an image file path
        /// </summary>
        /// <remarks>
        /// This function only opens a dialog to select the file.
        /// </remarks>
        /// <returns>A <see cref="string"/> object containing the image path</returns>
        public static string GetImageFilename()
        {
            var pathFolder = Environment.GetFolderPath( Environment.SpecialFolder.Personal );
            var fod = new OpenFileDialog
                          {
                              InitialDirectory = pathFolder,
                              Filter = Messages.ImageFileFilter,
                              FilterIndex = 1,
                              RestoreDirectory = true
                          };
            // Returns null when the dialog is cancelled or closed, so callers must handle a
            // missing path.
            return ( fod.ShowDialog() == DialogResult.OK ) ? fod.FileName : null;
        }

        /// <summary>
        /// Try to get a bitmap in the clipboard.
        /// </summary>
        /// <returns>An <see cref="Image"/> object loaded from clipboard</returns>
        public static Image GetImageFromClipboard()
        {
            Image img = null;

            // A bitmap on the clipboard takes priority over a copied file list. The method returns
            // null when neither is present.
            if ( Clipboard.ContainsImage() )
                img = Clipboard.GetImage();
            else
                if ( Clipboard.ContainsFileDropList() )
                {
                    StringCollection files = Clipboard.GetFileDropList();
                    // Only the first file of a multi-file copy is loaded. The others are ignored.
                    if ( files.Count >= 1 )
                        img = LoadBitmap( files[ 0 ] );
                }

            return img;
        }

        /// <summary>
        /// Create an instance of <see cref="Bitmap"/> from the file path given in parameter.
        /// Implement also AAI management
        /// </summary>
        /// <param name="strpath">The path to the image file</param>
        /// <returns>Iuput image file stored in a <see cref="Bitmap"/> object</returns>
        public static Bitmap LoadBitmap( string strpath )
        {
            Bitmap bmp;

            // The match is on the bare text "aai" with no dot, so any path ending in those
            // letters, case-insensitive, goes to the AAI reader.
            if ( strpath.EndsWith( "aai", StringComparison.OrdinalIgnoreCase ) )
                bmp = AAI.OpenAAI( strpath );
            else
            {
                // The file is drawn into a fresh bitmap and the loaded one is disposed. A Bitmap
                // built from a path keeps the file locked until disposal, so the copy leaves the
                // file free to be overwritten or deleted. The copy uses the default 32bpp ARGB
                // format, whatever the source format was.
                var loadedBmp = new Bitmap( strpath );
                bmp = new Bitmap( loadedBmp.Width, loadedBmp.Height );

                var g = Graphics.FromImage( bmp );
                g.DrawImage( loadedBmp,
                             new Rectangle( 0, 0, bmp.Width, bmp.Height ),
                             0, 0, loadedBmp.Width, loadedBmp.Height,
                             GraphicsUnit.Pixel );
                g.Dispose();
                loadedBmp.Dispose();
            }

            return bmp;
        }

        /// <summary>
        /// Duplicate an <see cref="Image"/> object inside a new <see cref="Bitmap"/> object
        /// </summary>
        /// <param name="imgToDuplicate">The <see cref="Image"/> object (can be <see cref="Bitmap"/>)</param>
        /// <returns>The duplicated image stored in a <see cref="Bitmap"/> object</returns>
        public static Image DuplicateImage( this Image imgToDuplicate )
        {
            // Duplicate
            var bmp = new Bitmap( imgToDuplicate.Width, imgToDuplicate.Height );
            // The returned bitmap is independent of the source, so the caller owns it and may
            // dispose the source afterwards.
            var g = Graphics.FromImage( bmp );

            g.DrawImage( imgToDuplicate,
                         new Rectangle( 0, 0, imgToDuplicate.Width, imgToDuplicate.Height ),
                         0, 0, imgToDuplicate.Width, imgToDuplicate.Height,
                         GraphicsUnit.Pixel );
            g.Dispose();

            return bmp;
        }

        /// <summary>
        /// When we have an alpha icon, we want the full alpha icon without crop
        /// GDI+ Take the first pixel and try to crop all image with the same color.
        /// With this method, the 32bits is preserver
        /// </summary>
        /// <param name="strImgPath">the icon filename</param>
        /// <returns>Icon in Bitmap object</returns>
        private static Bitmap OpenAlphaBMP( string strImgPath )
        {
            return new Bitmap( strImgPath );
        }

        /// <summary>
        /// Image overlayed with picture box.
        /// This function produce an image whith 300x300 resolution, and with power factor
        /// if necessary.
        /// </summary>
        /// <param name="imgPochette">The original image who will be overlaid on frame</param>
        /// <param name="imgTemplate">Frame <see cref="Bitmap"/> object</param>
        /// <param name="intX">X of overlayed image in frame</param>
        /// <param name="intY">Y of overlayed image in frame</param>
        /// <param name="intL">Width of overlayed image in frame</param>
        /// <param name="intH">Height of overlayed image in frame</param>
        /// <returns>The overlaid image</returns>
        /// <seealso cref="http://stackoverflow.com/questions/3212032/merge-two-pictures-where-the-2nd-contains-some-transparency"/>
        public static Image OverlayImage( Image imgPochette, Bitmap imgTemplate, int intX, int intY, int intL, int intH )
        {
            // The frame is rendered at 300x300 unless the configured icon size is 200.
            var resoX = 300;
            var resoY = 300;
            if ( Settings.Default.UserDefautIconSize == 200 )
            {
                // Manage Xbox360 GOD 200x200
                intX = (int)( intX / 1.5 );
                // Every coordinate and the canvas are divided by 1.5 and truncated, so 300 becomes
                // 200 and an X of 45 becomes 30. Odd values lose a fraction, e.g. 100 becomes 66.
                intY = (int)( intY / 1.5 );
                intL = (int)( intL / 1.5 );
                intH = (int)( intH / 1.5 );
                resoX = (int)( resoX / 1.5 );
                resoY = (int)( resoY / 1.5 );
            }
            var result = new Bitmap( resoX, resoY );

            using ( var g = Graphics.FromImage( result ) )
            {
                // The artwork is drawn before the template so the frame lies on top and shows the
                // artwork only through its transparent areas. Swapping the two draws would hide
                // the frame. A null artwork yields the bare frame.
                if ( imgPochette != null )
                    g.DrawImage( imgPochette, intX, intY, intL, intH );

                // The template is stretched to the full canvas, whatever its own size.
                g.DrawImage( imgTemplate, 0, 0, resoX, resoY );
            }

            return result;
        }

        /// <summary>
        /// Save an image from a picture box
        /// </summary>
        /// <param name="pb">Picturebox</param>
        /// <param name="sFile">Filename</param>
        /// <param name="quality">Image quality</param>
        public static void SaveImage( this PictureBox pb, string sFile, long quality )
        {
            SaveImage( pb.Image, sFile, quality );
        }

        /// <summary>
        /// Save an image to a file
        /// </summary>
        /// <param name="img">The image</param>
        /// <param name="sFile">The file</param>
        /// <param name="quality">Picture quality</param>
        public static void SaveImage( this Image img, string sFile, long quality )
        {
            // Drawing into a 32bpp ARGB bitmap gives every saved image an alpha channel, whatever
            // the source pixel format. The source and destination have equal sizes, so the source
            // rectangle taken from bmpFinal covers the whole image.
            var bmp = new Bitmap( img );

            // Add a transparency layer
            var bmpFinal = new Bitmap( bmp.Width, bmp.Height, PixelFormat.Format32bppArgb );
            var gdest = Graphics.FromImage( bmpFinal );
            gdest.DrawImage( bmp,
                             new Rectangle( 0, 0, bmp.Width, bmp.Height ),
                             0, 0, bmpFinal.Width, bmpFinal.Height,
                             GraphicsUnit.Pixel );
            bmp.Dispose();
            gdest.Dispose();

            // The ".aai" match ignores case. Every other extension goes through a GDI+ codec
            // chosen by GetImageFormat.
            if ( PathHasExtension( sFile, ".aai" ) )
                AAI.SaveAAI( bmpFinal, sFile );
            else
                bmpFinal.Save( sFile, GetEncoder( sFile ), GetEncoderParameters( quality ) );
            bmpFinal.Dispose();
        }

        /// <summary>
        /// Compare two <see cref="Bitmap"/> objects
        /// </summary>
        /// <param name="bmp1">The first image</param>
        /// <param name="bmp2">The second image</param>
        /// <returns>True if the two images are identical</returns>
        /// <seealso cref="http://stackoverflow.com/questions/563436/how-do-i-compare-two-bmp-bitmap-images-in-c-sharp"/>
        public static bool CompareImages( this Bitmap bmp1, Bitmap bmp2 )
        {
            bool equals;

            // Undefined pixel format
            if ( bmp1.PixelFormat == PixelFormat.Undefined )
                equals = false;
            else
                // Image dimensions comparison
                if ( bmp1.Size != bmp2.Size )
                    equals = false;
                else
                {
                    // ImageConverter turns each bitmap into an encoded byte array. The images are
                    // then compared by the SHA-256 hashes of those bytes rather than pixel by
                    // pixel.
                    var ic = new ImageConverter();

                    // First image
                    var btImg1 = (byte[])ic.ConvertTo( bmp1, typeof( byte[] ) );

                    // Second image
                    var btImg2 = (byte[])ic.ConvertTo( bmp2, typeof( byte[] ) );

                    var shaym = new SHA256Managed();
                    var hash1 = shaym.ComputeHash( btImg1 );
                    var hash2 = shaym.ComputeHash( btImg2 );

                    var res = true;
                    // The loop does not stop at the first mismatch, so the result is false if any
                    // byte differs.
                    for ( var i = 0; ( i < hash1.Length ) && ( i < hash2.Length ); i++ )
                        if ( hash1[ i ] != hash2[ i ] )
                            res = false;

                    equals = res;
                }

            return equals;
        }

        /// <summary>
        /// Check file for extension
        /// </summary>
        /// <param name="path">File path name</param>
        /// <param name="ext">Extension</param>
        /// <returns>True if the extension is good</returns>
        public static bool PathHasExtension( string path, string ext )
        {
            // The comparison ignores case, and the extension is matched as given. Callers pass it
            // with its dot, as in ".png".
            var lowerPath = path.ToLower();
            var lowerExt = ext.ToLower();
            return lowerPath.EndsWith( lowerExt );
        }

        /// <summary>
        /// Get image format for a given image file
        /// </summary>
        /// <param name="sFile">An image file</param>
        /// <returns>An <see cref="ImageFormat"/> value</returns>
        public static ImageFormat GetImageFormat( string sFile )
        {
            ImageFormat format;

            // ".jpg" and ".jpeg" both map to JPEG.
            if ( PathHasExtension( sFile, ".jpg" ) || PathHasExtension( sFile, ".jpeg" ) )
                format = ImageFormat.Jpeg;
            else if ( PathHasExtension( sFile, ".png" ) )
                format = ImageFormat.Png;
            else if ( PathHasExtension( sFile, ".aai" ) )
                format = ImageFormat.Bmp;
            else
                format = ImageFormat.Bmp;

            return format;
        }

        /// <summary>
        /// Get image codec
        /// </summary>
        /// <param name="sFile">An image file</param>
        /// <returns>An codec information</returns>
        private static ImageCodecInfo GetEncoder( string sFile )
        {
            return GetEncoder( GetImageFormat( sFile ) );
        }

        /// <summary>
        /// Get a codec for a given type
        /// </summary>
        /// <param name="format">An image format</param>
        /// <returns>An image codec</returns>
        private static ImageCodecInfo GetEncoder( ImageFormat format )
        {
            var codecs = ImageCodecInfo.GetImageEncoders();
            // Returns null when no codec's FormatID matches the format's Guid.
            return codecs.FirstOrDefault( codec => codec.FormatID == format.Guid );
        }

        /// <summary>
        /// Set encoder parameters
        /// </summary>
        /// <param name="quality">The image quality</param>
        /// <returns>Encoder parameters</returns>
        private static EncoderParameters GetEncoderParameters( long quality )
        {
            var eparam = new EncoderParameters( 1 );
            // A single quality parameter is sent to the encoder.
            eparam.Param[ 0 ] = new EncoderParameter( Encoder.Quality, quality );
            return eparam;
        }
    }
}

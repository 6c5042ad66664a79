/*
 * Renders a synopsis picture. The template says where each element goes, the synopsis supplies the
 * texts, and the poster and fan art come in as bitmaps. ApplySynopsis paints layer by layer on one
 * 1920x1080 canvas, so anything drawn later covers what came before. It hands each element to
 * DrawText, DrawImage or DrawCustomImage, which skip an element whose place or content is missing.
 * The caller owns the new bitmap.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dune_Explorer.Properties;
using Dune_Explorer.Tools;

namespace Dune_Explorer.Class
{
    static partial class SynopsisExtension
    {
        /// <summary>
        /// Draws the template at 1920x1080 with the poster, the fan art and the synopsis's texts.
        /// jacket, background and syno may each be null: their places stay empty.
        /// </summary>
        public static Image ApplySynopsis(DuneSyno synoTemplate, Bitmap jacket, Bitmap background, Synopsis syno)
        {
            // The canvas size is fixed, and template positions are used as pixels in this frame
            // without scaling.
            var bmp = new Bitmap(1920, 1080);
            using (var g = Graphics.FromImage(bmp))
            {
                // Parts of the canvas that no layer covers stay opaque black rather than
                // transparent.
                g.Clear(Color.Black);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;

                // The layers go from back to front: background image, fan art, rectangles, lines,
                // poster and reflection, texts, then the foreground image, which covers all else.
                DrawCustomImage(g, synoTemplate.BackgroundCustomImage);
                DrawImage(g, background, synoTemplate.FanArt, 1f);

                // A template with no rectangles or lines may leave these lists null, and the empty
                // sequence then draws nothing.
                foreach (var rect in synoTemplate.Rectangles ?? Enumerable.Empty<ImageRectangle>())
                    using (var brush = new SolidBrush(rect.Color.Color))
                        g.FillRectangle(brush, rect.PositionX, rect.PositionY, rect.PositionWidth, rect.PositionHeight);

                foreach (var line in synoTemplate.Lines ?? Enumerable.Empty<ImageLine>())
                    using (var pen = new Pen(line.Color.Color, line.Width))
                        g.DrawLine(pen, line.X1, line.Y1, line.X2, line.Y2);

                DrawImage(g, jacket, synoTemplate.Poster, 1f);
                // The reflection needs both a poster and a place for it, so without a poster
                // neither spot is drawn.
                if (jacket != null && synoTemplate.PosterReflection != null)
                {
                    // The reflection is the poster upside down, faded.
                    using (var flipped = (Bitmap)jacket.Clone())
                    {
                        // The clone is flipped so that the caller's jacket, and the poster already
                        // drawn from it, stay upright.
                        flipped.RotateFlip(RotateFlipType.RotateNoneFlipY);
                        // 0.3 scales the alpha, so the reflection shows at 30% over what lies
                        // beneath it.
                        DrawImage(g, flipped, synoTemplate.PosterReflection, 0.3f);
                    }
                }

                // Without a synopsis, only the template's own pictures, shapes and free texts
                // appear.
                if (syno != null)
                {
                    DrawText(g, synoTemplate.Title, syno.Title, syno.TitleFont);
                    DrawText(g, synoTemplate.OriginalTitle, syno.OriginalTitle, syno.OriginalTitleFont);
                    DrawText(g, synoTemplate.Year, syno.Year, syno.YearFont);
                    DrawText(g, synoTemplate.Plot, syno.Plot, syno.PlotFont);
                    DrawText(g, synoTemplate.Genre, syno.Genres, syno.GenresFont);
                    DrawText(g, synoTemplate.Cast, syno.Cast, syno.CastFont);
                    DrawText(g, synoTemplate.Director, syno.Director, syno.DirectorFont);
                    DrawText(g, synoTemplate.Duration, syno.Duration, syno.DurationFont);
                    DrawText(g, synoTemplate.Specs, syno.Specs, syno.SpecsFont);
                    DrawText(g, synoTemplate.CustomField, syno.Custom, syno.CustomFont);

                    var video = syno.VideoInfo;
                    if (video != null)
                    {
                        DrawText(g, synoTemplate.VideoFormat, video.VideoFormat, video.VideoFormatFont);
                        DrawText(g, synoTemplate.VideoSize, video.VideoSize, video.VideoSizeFont);
                        // Each track becomes its language then its format, trimmed. A track with
                        // no format gives "English", and two tracks give "English DTS, French
                        // AC3".
                        if (video.AudioLanguages != null)
                            DrawText(g, synoTemplate.AudioFormatLanguage,
                                     string.Join(", ", video.AudioLanguages.Select(audio => (audio.Language + " " + audio.AudioFormat).Trim())),
                                     video.AudioLanguagesFont);
                        if (video.SubtitlesLanguage != null)
                            DrawText(g, synoTemplate.SubtitleLanguages, string.Join(", ", video.SubtitlesLanguage.Language),
                                     video.SubtitlesLanguageFont);
                    }
                }

                // Free texts pass no font of their own, so each uses the template's font.
                foreach (var text in synoTemplate.Texts ?? Enumerable.Empty<FreeText>())
                    DrawText(g, text, text.Text, null);

                DrawCustomImage(g, synoTemplate.ForegroundCustomImage);
            }
            return bmp;
        }

        /// <summary>
        /// The synopsis's own font for the field wins over the template's.
        /// </summary>
        private static void DrawText(Graphics g, SynopsisText place, string text, SynopsisFont ownFont)
        {
            if (place == null || string.IsNullOrEmpty(text))
                return;

            // The box always comes from the template, and only the font and colour may come from
            // the synopsis.
            var synoFont = ownFont ?? place;
            using (var font = synoFont.GetFontInPoints())
            using (var brush = new SolidBrush(synoFont.FontColor.Color))
                g.DrawString(text, font, brush, new RectangleF(place.PositionX, place.PositionY, place.PositionWidth, place.PositionHeight));
        }

        private static void DrawImage(Graphics g, Image img, SynopsisImage place, float opacity)
        {
            if (img == null || place == null)
                return;

            var attributes = new ImageAttributes();
            // A default ColorMatrix is the identity, and Matrix33 scales alpha, so 1 draws the
            // picture as it is.
            attributes.SetColorMatrix(new ColorMatrix { Matrix33 = opacity });
            g.DrawImage(img, new Rectangle(place.PositionX, place.PositionY, place.PositionWidth, place.PositionHeight),
                        0, 0, img.Width, img.Height, GraphicsUnit.Pixel, attributes);
        }

        private static void DrawCustomImage(Graphics g, CustomImage customImage)
        {
            if (customImage == null || string.IsNullOrEmpty(customImage.ImageFilename))
                return;

            // The file name is relative to the template folder setting under the program's start
            // folder, and the loaded bitmap is disposed once drawn.
            using (var img = ImageTools.LoadBitmap(Path.Combine(Application.StartupPath, Settings.Default.SynopsisTemplateFolder, customImage.ImageFilename)))
                DrawImage(g, img, customImage, 1f);
        }
    }
}

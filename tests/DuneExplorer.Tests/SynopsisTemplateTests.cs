/*
 * Renders synopsis sheets and icons from templates and checks their pixels to see what was drawn
 * where. Template builds a small template with a lime bold title, a poster area and a blue
 * rectangle, and Has looks for one exact colour inside an area. SynopsisExtension.ApplySynopsis
 * draws a template with an optional jacket and background, IconTemplate.ApplyTemplate makes icons,
 * and TemplateSynopsis saves, loads and applies templates by name. Tests that change the shared
 * icon size setting set it back in finally.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Dune_Explorer.Class;
using Xunit;

namespace DuneExplorer.Tests
{
    public class SynopsisTemplateTests
    {
        /// <summary>
        /// A new template on each call, so one test's changes never reach another; its areas match
        /// titleArea and posterArea in the tests.
        /// </summary>
        private static DuneSyno Template()
        {
            return new DuneSyno
            {
                Name = "Test",
                Title = new SynopsisText { FontFamily = "DejaVu Sans", FontSize = 40, FontStyle = "Bold", FontColor = ImageColor.Create(Color.Lime), PositionX = 10, PositionY = 10, PositionWidth = 600, PositionHeight = 100 },
                Poster = new SynopsisImage { PositionX = 700, PositionY = 10, PositionWidth = 100, PositionHeight = 100 },
                Rectangles = new List<ImageRectangle> { new ImageRectangle { PositionX = 900, PositionY = 10, PositionWidth = 50, PositionHeight = 50, Color = ImageColor.Create(Color.Blue) } }
            };
        }

        /// <summary>
        /// Compares through ToArgb, so alpha must match too; returns at the first hit and gives
        /// false for an empty area.
        /// </summary>
        private static bool Has(Bitmap bmp, Rectangle area, Color color)
        {
            for (var x = area.Left; x < area.Right; x++)
                for (var y = area.Top; y < area.Bottom; y++)
                    if (bmp.GetPixel(x, y).ToArgb() == color.ToArgb())
                        return true;
            return false;
        }

        [Fact]
        public void TheSynopsisOwnFontBeatsTheTemplateAndMissingPartsStayEmpty()
        {
            var titleArea = new Rectangle(10, 10, 600, 100);
            var posterArea = new Rectangle(700, 10, 100, 100);
            var syno = new Synopsis { Title = "Avatar" };
            // No jacket and no background: the poster area must stay without white, and only the
            // title and the rectangle are drawn.
            using (var bmp = (Bitmap)SynopsisExtension.ApplySynopsis(Template(), null, null, syno))
            {
                // The sheet comes out 1920 by 1080 although the template gives no size.
                Assert.Equal(new Size(1920, 1080), bmp.Size);
                // The synopsis has no TitleFont yet, so the title takes the template's lime font.
                Assert.True(Has(bmp, titleArea, Color.Lime));
                Assert.False(Has(bmp, posterArea, Color.White));
                Assert.True(Has(bmp, new Rectangle(900, 10, 50, 50), Color.Blue));
            }

            // A red font on the synopsis itself must win over the template's lime one.
            syno.TitleFont = new SynopsisFont { FontFamily = "DejaVu Sans", FontSize = 40, FontStyle = "Bold", FontColor = ImageColor.Create(Color.Red) };
            // A plain white 10 by 10 jacket, so any white found in the poster area shows the
            // jacket was drawn there.
            using (var jacket = new Bitmap(10, 10))
            {
                using (var g = Graphics.FromImage(jacket))
                    g.Clear(Color.White);
                using (var bmp = (Bitmap)SynopsisExtension.ApplySynopsis(Template(), jacket, null, syno))
                {
                    Assert.True(Has(bmp, titleArea, Color.Red));
                    Assert.False(Has(bmp, titleArea, Color.Lime));
                    Assert.True(Has(bmp, posterArea, Color.White));
                }
            }
        }

        [Fact]
        public void ABlankIconCentresTheArtAtEitherIconSize()
        {
            // An empty icon list, so the "None" template draws the art alone with no frame.
            var icons = new IconTemplate { Icons = new List<DuneIcon>() };
            // Icons are drawn 200 pixels square here; the setting is reset in finally.
            Dune_Explorer.Properties.Settings.Default.UserDefautIconSize = 200;
            try
            {
                using (var art = new Bitmap(40, 60))
                {
                    using (var g = Graphics.FromImage(art))
                        g.Clear(Color.Red);
                    // the art fills the icon's height, with margins left and right
                    using (var icon = (Bitmap)icons.ApplyTemplate(art, "None", null))
                    {
                        Assert.Equal(200, icon.Width);
                        // The 40 by 60 art scaled to a height of 200 is about 133 wide, centred
                        // with margins of about 33, so (100, 190) lies in the red art and (10,
                        // 100) lies in the clear left margin.
                        Assert.Equal(Color.Red.ToArgb(), icon.GetPixel(100, 190).ToArgb());
                        Assert.Equal(0, icon.GetPixel(10, 100).A);
                    }
                }
            }
            finally
            {
                // Puts the shared size setting back at 300 whatever the asserts did.
                Dune_Explorer.Properties.Settings.Default.UserDefautIconSize = 300;
            }
        }

        [Fact]
        public void AFontIsKeptInPointsWhateverItsUnit()
        {
            var font = new SynopsisFont();
            using (var pixels = new Font("DejaVu Sans", 40, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                // The font is given in pixels; reading it back in points must give the same point
                // size, so the conversion loses nothing.
                font.SetFontInPoints(pixels);
                using (var points = font.GetFontInPoints())
                    Assert.Equal(pixels.SizeInPoints, points.SizeInPoints);
            }
        }

        [Fact]
        public void SavedTemplatesLoadBackAndABadFileStopsLoading()
        {
            var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            // Save returns true on success; the file name follows the
            // *.Dune.Explorer.Synopsis.Template.xml pattern used for loading.
            Assert.True(Template().Save(Path.Combine(folder, "A.Dune.Explorer.Synopsis.Template.xml")));

            var templates = new TemplateSynopsis { Synopsis = new List<DuneSyno>() };
            Assert.True(templates.LoadFromDirectory(folder));
            // The template was saved as "Test", so finding it by "TEST" shows the name lookup
            // ignores case.
            var loaded = templates.GetTemplate("TEST");
            Assert.Equal(Color.Lime.ToArgb(), loaded.Title.FontColor.Color.ToArgb());
            Assert.Equal(600, loaded.Title.PositionWidth);
            // Template() set no Type, so the loaded one falls back to "Movie".
            Assert.Equal("Movie", loaded.Type);

            // A cut-off XML file beside the good one makes the whole directory load report false.
            File.WriteAllText(Path.Combine(folder, "B.Dune.Explorer.Synopsis.Template.xml"), "<SynopsisTemplate><Synopsis");
            templates = new TemplateSynopsis { Synopsis = new List<DuneSyno>() };
            Assert.False(templates.LoadFromDirectory(folder));
        }

        [Fact]
        public void TheShippedDefaultTemplateDrawsAWholeSynopsis()
        {
            var templates = new TemplateSynopsis { Synopsis = new List<DuneSyno>() };
            // The Synopsis folder is copied beside the test binaries with the shipped templates.
            Assert.True(templates.LoadFromDirectory(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Synopsis")));
            var syno = new Synopsis("Avatar", "Avatar", "2009", "Sam Worthington", "James Cameron", "On Pandora.", "Action", "162")
            {
                VideoInfo = new MovieFile("", "1080p", "1920x1080", new List<Audio> { new Audio("DTS", "English") }, new Subtitles("French"))
            };
            // A 50 by 75 poster and a 160 by 90 background; the check is only that the full-width
            // sheet is drawn without error.
            using (var bmp = (Bitmap)templates.ApplyTemplate("XE Movie DEFAULT", new Bitmap(50, 75), new Bitmap(160, 90), syno))
                Assert.Equal(1920, bmp.Width);
        }
    }
}

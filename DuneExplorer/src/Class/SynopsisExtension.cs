/*
 * Helpers for synopsis templates, their fonts and their XML files. ApplyTemplate picks a named
 * template and hands it, with the jacket and background bitmaps and the synopsis data, to
 * ApplySynopsis. Fonts move between the stored family, size and style fields and a Font measured
 * in points. Files are read and written with XmlSerializer, and save and load report any failure
 * as false or null instead of throwing. A single DuneSyno is saved wrapped in a TemplateSynopsis,
 * so it has the shape LoadFromDirectory reads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Xml.Serialization;
using AAImageLib;
using Dune_Explorer.Properties;

namespace Dune_Explorer.Class
{
    static partial class SynopsisExtension
    {
        #region Public Methods

        public static Image ApplyTemplate(this TemplateSynopsis synopsis, string strTemplate, Bitmap bitJacket, Bitmap bitBackground, Synopsis syno)
        {
            var synoTemplate = synopsis.GetTemplate(strTemplate);
            return ApplySynopsis(synoTemplate, bitJacket, bitBackground, syno);
        }

        public static void UpdateFont(this SynopsisFont synoFont, SynopsisFont newFont)
        {
            // Only colour, family, size and style are copied; other members of the target keep
            // their values.
            synoFont.FontColor = newFont.FontColor;
            synoFont.FontFamily = newFont.FontFamily;
            synoFont.FontSize = newFont.FontSize;
            synoFont.FontStyle = newFont.FontStyle;
        }

        public static Font GetFontInPoints(this SynopsisFont synopsisFont)
        {
            // Parsing ignores case and accepts comma-separated names such as "Bold, Italic"; an
            // unknown name throws ArgumentException.
            var fontStyle = (FontStyle)Enum.Parse(typeof(FontStyle), synopsisFont.FontStyle, true);
            return new Font(synopsisFont.FontFamily, synopsisFont.FontSize, fontStyle, GraphicsUnit.Point);
        }

        public static void SetFontInPoints(this SynopsisFont synopsisFont, Font font)
        {
            var fontFamily = font.FontFamily;
            // SizeInPoints converts from the font's own unit, so a 16-pixel font on a 96 DPI
            // screen gives 12 points.
            var fontSize = font.SizeInPoints;
            var fontStyle = font.Style;
            
            // Stored in points, as GetFontInPoints reads it back.
            synopsisFont.Font = new Font(fontFamily, fontSize, fontStyle, GraphicsUnit.Point);
        }

        public static bool SaveXml<T>(this T obj, string strFilename)
        {
            try
            {
                // Replaces any existing file; any exception while opening or serializing yields
                // false.
                using (TextWriter writer = new StreamWriter(strFilename))
                {
                    var serializer = new XmlSerializer(typeof(T));
                    serializer.Serialize(writer, obj);
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public static T LoadXml<T>(string strFilename) where T : class
        {
            // Callers get null both for a missing file and for an unreadable or invalid one, and
            // cannot tell the two apart.
            if (!File.Exists(strFilename))
            {
                return null;
            }

            try
            {
                using (TextReader reader = new StreamReader(strFilename))
                {
                    var serializer = new XmlSerializer(typeof(T));
                    return (T)serializer.Deserialize(reader);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static bool LoadFromDirectory(this TemplateSynopsis synopsis, string strSynoTemplateDir)
        {
            try
            {
                var dirs = new DirectoryInfo(strSynoTemplateDir);
                // Every file whose name ends with the configured suffix is deserialized and its
                // synopses appended. A missing directory or the first bad file ends the loop with
                // false, while synopses from files read before it stay in the list. Calling this
                // twice appends duplicates.
                foreach (var file in dirs.GetFiles("*" + Settings.Default.SynopsisTemplateXML))
                {
                    using (TextReader readerTemp = new StreamReader(file.FullName))
                    {
                        var serializerTemp = new XmlSerializer(typeof(TemplateSynopsis));
                        var temp = (TemplateSynopsis)serializerTemp.Deserialize(readerTemp);
                        synopsis.Synopsis.AddRange(temp.Synopsis);
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public static bool Save(this DuneSyno synopsis, string strFilename)
        {
            var temp = new TemplateSynopsis { Synopsis = new List<DuneSyno> { synopsis } };
            return temp.SaveXml(strFilename);
        }
        #endregion Public Methods
    }
}

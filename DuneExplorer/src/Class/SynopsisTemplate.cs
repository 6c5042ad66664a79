using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml.Serialization;

namespace Dune_Explorer.Class
{
    /// <summary>
    /// A colour as XmlSerializer can store it: alpha, red, green and blue as attributes.
    /// </summary>
    public class ImageColor
    {
        [XmlAttribute(AttributeName = "A")]
        public int A = 255;

        [XmlAttribute(AttributeName = "R")]
        public int R;

        [XmlAttribute(AttributeName = "G")]
        public int G;

        [XmlAttribute(AttributeName = "B")]
        public int B;

        [XmlIgnore]
        public Color Color
        {
            get { return Color.FromArgb(A, R, G, B); }
        }

        public static ImageColor Create(Color color)
        {
            return new ImageColor { A = color.A, R = color.R, G = color.G, B = color.B };
        }
    }

    /// <summary>
    /// A font as stored in templates and synopsis files. FontStyle holds FontStyle names, for
    /// example "Bold, Italic".
    /// </summary>
    public class SynopsisFont
    {
        [XmlElement(ElementName = "FontFamily")]
        public string FontFamily;

        [XmlElement(ElementName = "FontSize")]
        public float FontSize;

        [XmlElement(ElementName = "FontStyle")]
        public string FontStyle = "Regular";

        [XmlElement(ElementName = "FontColor")]
        public ImageColor FontColor;

        [XmlIgnore]
        public Font Font
        {
            set
            {
                FontFamily = value.FontFamily.Name;
                FontSize = value.Size;
                FontStyle = value.Style.ToString();
            }
        }

        public static SynopsisFont Create(SynopsisFont font)
        {
            return new SynopsisFont
            {
                FontFamily = font.FontFamily,
                FontSize = font.FontSize,
                FontStyle = font.FontStyle,
                FontColor = ImageColor.Create(font.FontColor.Color)
            };
        }
    }

    /// <summary>
    /// A text field of a template: its default font and the box it is drawn in.
    /// </summary>
    public class SynopsisText : SynopsisFont
    {
        [XmlElement(ElementName = "PositionX")]
        public Int32 PositionX;

        [XmlElement(ElementName = "PositionY")]
        public Int32 PositionY;

        [XmlElement(ElementName = "PositionWidth")]
        public Int32 PositionWidth;

        [XmlElement(ElementName = "PositionHeight")]
        public Int32 PositionHeight;
    }

    /// <summary>
    /// A text of the template itself, drawn as it stands.
    /// </summary>
    public class FreeText : SynopsisText
    {
        [XmlElement(ElementName = "Text")]
        public string Text;
    }

    /// <summary>
    /// Where a picture (poster, its reflection, fan art) is drawn.
    /// </summary>
    public class SynopsisImage
    {
        [XmlElement(ElementName = "PositionX")]
        public Int32 PositionX;

        [XmlElement(ElementName = "PositionY")]
        public Int32 PositionY;

        [XmlElement(ElementName = "PositionWidth")]
        public Int32 PositionWidth;

        [XmlElement(ElementName = "PositionHeight")]
        public Int32 PositionHeight;
    }

    /// <summary>
    /// A picture file of the template, resolved against the synopsis template folder.
    /// </summary>
    public class CustomImage : SynopsisImage
    {
        [XmlElement(ElementName = "ImageFilename")]
        public string ImageFilename;
    }

    public class ImageRectangle : SynopsisImage
    {
        [XmlElement(ElementName = "Color")]
        public ImageColor Color;
    }

    public class ImageLine
    {
        [XmlElement(ElementName = "X1")]
        public Int32 X1;

        [XmlElement(ElementName = "Y1")]
        public Int32 Y1;

        [XmlElement(ElementName = "X2")]
        public Int32 X2;

        [XmlElement(ElementName = "Y2")]
        public Int32 Y2;

        [XmlElement(ElementName = "Width")]
        public float Width = 1;

        [XmlElement(ElementName = "Color")]
        public ImageColor Color;
    }

    /// <summary>
    /// The synopsis templates of one or more template files.
    /// </summary>
    [XmlRoot(ElementName = "SynopsisTemplate")]
    public class TemplateSynopsis
    {
        [XmlElement(ElementName = "Synopsis")]
        public List<DuneSyno> Synopsis;

        /// <summary>
        /// The name match ignores case; null when no template has that name.
        /// </summary>
        public DuneSyno GetTemplate(string strName)
        {
            return Synopsis.FirstOrDefault(syno => syno.Name.Equals(strName, StringComparison.OrdinalIgnoreCase));
        }
    }
}

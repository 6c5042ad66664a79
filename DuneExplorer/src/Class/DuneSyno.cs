/*
 * A data model that XmlSerializer maps to and from a synopsis XML element. Name and Type are read
 * as attributes, and each text, image and custom-image field is one child element. The repeated
 * Line, Rectangle and FreeText elements are gathered into lists.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Dune_Explorer.Class
{
    public class DuneSyno
    {
        [XmlAttribute(AttributeName = "name")]
        public string Name;

        /// <summary>
        /// The XML name comes from ElementName, not the field name. Renaming a field keeps the
        /// format, but editing ElementName breaks reading existing files.
        /// </summary>
        [XmlElement(ElementName = "AudioFormatsLanguages")]
        public SynopsisText AudioFormatLanguage;

        [XmlElement(ElementName = "BackgroundCustomImage")]
        public CustomImage BackgroundCustomImage;

        [XmlElement(ElementName = "Cast")]
        public SynopsisText Cast;

        [XmlElement(ElementName = "CustomField")]
        public SynopsisText CustomField;

        [XmlElement(ElementName = "Director")]
        public SynopsisText Director;

        [XmlElement(ElementName = "Duration")]
        public SynopsisText Duration;

        [XmlElement(ElementName = "FanArt")]
        public SynopsisImage FanArt;

        [XmlElement(ElementName = "ForegroundCustomImage")]
        public CustomImage ForegroundCustomImage;

        [XmlElement(ElementName = "Genre")]
        public SynopsisText Genre;

        /// <summary>
        /// XmlElement on a List collects every Line child directly, in document order, with no
        /// wrapping list element.
        /// </summary>
        [XmlElement(ElementName = "Line")]
        public List<ImageLine> Lines;

        [XmlElement(ElementName = "OriginalTitle")]
        public SynopsisText OriginalTitle;

        [XmlElement(ElementName = "Plot")]
        public SynopsisText Plot;

        [XmlElement(ElementName = "Poster")]
        public SynopsisImage Poster;

        [XmlElement(ElementName = "PosterReflection")]
        public SynopsisImage PosterReflection;

        [XmlElement(ElementName = "Rectangle")]
        public List<ImageRectangle> Rectangles;

        [XmlElement(ElementName = "Specs")]
        public SynopsisText Specs;

        [XmlElement(ElementName = "SubtitleLanguages")]
        public SynopsisText SubtitleLanguages;

        [XmlElement(ElementName = "FreeText")]
        public List<FreeText> Texts;

        [XmlElement(ElementName = "Title")]
        public SynopsisText Title;

        [XmlElement(ElementName = "VideoFormat")]
        public SynopsisText VideoFormat;

        [XmlElement(ElementName = "VideoSize")]
        public SynopsisText VideoSize;

        [XmlElement(ElementName = "Year")]
        public SynopsisText Year;

        /// <summary>
        /// Stored as a plain string element, unlike the text fields that use the SynopsisText type.
        /// </summary>
        [XmlElement(ElementName = "DuneFolder")]
        public string DuneFolder;

        /// <summary>
        /// The initializer runs when the serializer constructs the object, so an element without a
        /// type attribute keeps "Movie".
        /// </summary>
        [XmlAttribute(AttributeName = "type")]
        public string Type = "Movie";
    }
}

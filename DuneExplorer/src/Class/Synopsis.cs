/*
 * Holds the text of each synopsis field of a video, with a font setting kept next to each field,
 * plus the video's file info, its folder and its template names. Every public field carries an
 * XmlElement name equal to its own name, so XmlSerializer writes and reads one element per field.
 * VideoType marks whether an entry is a single file or a folder.
 */
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Dune_Explorer.Class
{
    /// <summary>
    /// The numbers are set explicitly, so a stored value keeps its meaning if the members are
    /// reordered.
    /// </summary>
    public enum VideoType
    {
        File = 0,
        Folder = 1
    }

    public class Synopsis
    {
        [XmlElement(ElementName = "Cast")]
        public string Cast;

        [XmlElement(ElementName = "CastFont")]
        public SynopsisFont CastFont;

        [XmlElement(ElementName = "Custom")]
        public string Custom;

        [XmlElement(ElementName = "CustomFont")]
        public SynopsisFont CustomFont;

        [XmlElement(ElementName = "Director")]
        public string Director;

        [XmlElement(ElementName = "DirectorFont")]
        public SynopsisFont DirectorFont;

        [XmlElement(ElementName = "Duration")]
        public string Duration;

        [XmlElement(ElementName = "DurationFont")]
        public SynopsisFont DurationFont;

        [XmlElement(ElementName = "Genres")]
        public string Genres;

        [XmlElement(ElementName = "GenresFont")]
        public SynopsisFont GenresFont;

        [XmlElement(ElementName = "OriginalTitle")]
        public string OriginalTitle;

        [XmlElement(ElementName = "OriginalTitleFont")]
        public SynopsisFont OriginalTitleFont;

        [XmlElement(ElementName = "Plot")]
        public string Plot;

        [XmlElement(ElementName = "PlotFont")]
        public SynopsisFont PlotFont;

        [XmlElement(ElementName = "Specs")]
        public string Specs;

        [XmlElement(ElementName = "SpecsFont")]
        public SynopsisFont SpecsFont;

        [XmlElement(ElementName = "Title")]
        public string Title;

        [XmlElement(ElementName = "TitleFont")]
        public SynopsisFont TitleFont;

        [XmlElement(ElementName = "Year")]
        public string Year;

        [XmlElement(ElementName = "YearFont")]
        public SynopsisFont YearFont;

        [XmlElement(ElementName = "VideoInfo")]
        public MovieFile VideoInfo;

        [XmlElement(ElementName = "DuneFolder")]
        public string DuneFolder;

        [XmlElement(ElementName = "SynopsisTemplate")]
        public string SynopsisTemplate;

        [XmlElement(ElementName = "IconTemplate")]
        public string IconTemplate;

        /// <summary>
        /// XmlSerializer needs this parameterless constructor. Text fields start as empty strings
        /// and Duration starts as "0", so text is never null before loading. Fonts, DuneFolder and
        /// the templates stay null.
        /// </summary>
        public Synopsis()
        {
            Title = "";
            OriginalTitle = "";
            Year = "";
            Cast = "";
            Director = "";
            Plot = "";
            Genres = "";
            Duration = "0";
            Specs = "";
            Custom = "";
            VideoInfo = null;
        }

        /// <summary>
        /// The given values are stored as passed, with null kept as null. Specs and Custom are
        /// cleared, and the fonts, VideoInfo, DuneFolder and templates are left at null.
        /// </summary>
        public Synopsis(string title, string originalTitle, string year, string cast, string director, string plot,
                        string genres, string duration)
        {
            Title = title;
            OriginalTitle = originalTitle;
            Year = year;
            Cast = cast;
            Director = director;
            Plot = plot;
            Genres = genres;
            Duration = duration;
            Specs = "";
            Custom = "";
        }
    }
}

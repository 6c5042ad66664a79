/*
 * Describes one movie information source as an object graph that XmlSerializer maps to and from
 * XML. The XML has an importmovie root with name, language, homepage, maxresult and ratingrate
 * attributes, a series of regular-expression and flag elements, and repeated search elements, each
 * read into a Search. Two encoding names are stored as strings in the XML but held as Encoding
 * objects. The string property setter turns the name into an Encoding, its getter turns it back
 * into a name, and a separate XmlIgnore property hands the Encoding itself to callers. Both
 * constructors create their lists, so a document lacking those elements still yields empty,
 * non-null lists.
 */
#region MovingPictures Configuration
#region Using
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
#endregion

namespace Dune_Explorer.Class
{
    #region Search Class
    /// <summary>
    /// Maps one search element: its enabled, maxresult and nextpage attributes, its own text as
    /// Url, any number of movieplotlink children and one regexp child.
    /// </summary>
    [XmlRoot("search")]
    [System.Serializable]
    public class Search
    {
        public Search()
        {
            // XmlSerializer needs this public parameterless constructor, and it creates the object
            // before reading any child element into the list.
            MoviePlotLink = new List<string>();
        }

        [XmlAttribute("enabled")]
        public bool Enabled;

        /// <summary>
        /// XmlText means the URL is the element's own text content, not an attribute or a child
        /// element.
        /// </summary>
        [XmlText()]
        public string Url;

        /// <summary>
        /// XmlElement on a list reads repeated movieplotlink siblings directly, with no wrapping
        /// element around them.
        /// </summary>
        [XmlElement("movieplotlink")]
        public List<string> MoviePlotLink;

        [XmlElement("regexp", typeof(string))]
        public string RegExp;

        /// <summary>
        /// Keeps 15 when the attribute is absent, because the serializer only assigns members it
        /// finds in the XML.
        /// </summary>
        [XmlAttribute("maxresult")]
        public int MaxResult = 15;

        [XmlAttribute("nextpage")]
        public string NextPage = "";

    }
    #endregion

    /// <summary>
    /// Root type: XmlSerializer reads into this class only a document whose top element is
    /// importmovie.
    /// </summary>
    [XmlRoot("importmovie")]
    [System.Serializable]
    public class MyMPConfig
    {
        #region Configuration variables

        public MyMPConfig()
        {
            SearchUrls = new List<Search>();
            RegExp_Rating = new List<string>();
        }

        [XmlAttribute("name")]
        public string Name;

        [XmlAttribute("language")]
        public string Language;

        [XmlAttribute("homepage")]
        public string HomePage;

        //--- Title
        [XmlElement("regexp_title", typeof(string))]
        public string RegExp_Title;

        /// <summary>
        /// Encoding.Default until TitleEncoding is set, also when no titleencoding element was read.
        /// </summary>
        private Encoding o_TitleEncoding = Encoding.Default;
        /// <summary>
        /// Get the encoding of the Title
        /// </summary>
        [XmlIgnore()]
        public Encoding Title_Encoding
        {
            get { return o_TitleEncoding; }
        }

        /// <summary>
        /// Serialized as the titleencoding element because it has both accessors. The setter
        /// lower-cases the text, so UTF-8 and utf-8 both select Encoding.UTF8, and any other name,
        /// including "Default", falls back to Encoding.Default.
        /// </summary>
        [XmlElement("titleencoding")]
        public string TitleEncoding
        {
            set
            {
                switch (value.ToLower())
                {
                    case "utf-8":
                        o_TitleEncoding = Encoding.UTF8;
                        break;
                    default:
                        o_TitleEncoding = Encoding.Default;
                        break;
                }
            }
            get
            {
                // Writing "Default" for the fallback lets the value survive a save and reload,
                // because the setter sends it back to its default branch.
                if (o_TitleEncoding.Equals(Encoding.Default))
                {
                    return "Default";
                }
                else
                {
                    return o_TitleEncoding.BodyName;
                }
            }
        }

        /// <summary>
        /// Members without an XML attribute are still serialized by XmlSerializer, as elements
        /// named exactly like the member, such as Cover_MultipleMatches.
        /// </summary>
        public bool Cover_MultipleMatches;
        //--- Cover
        public string RegExp_HowGotoCoverUrl;
        [XmlElement("regexp_coverlinkfront", typeof(string))]
        public string RegExp_CoverLinkFront;
        [XmlElement("regexp_coverlinkfront2", typeof(string))]
        public string RegExp_CoverLinkFront2;
        [XmlElement("regexp_coverurl", typeof(string))]
        public string RegExp_CoverUrl;

        //--- Plot
        //Remove LF ?
        [XmlElement("replacelfbyspacebeforeregexpplot", typeof(bool))]
        public bool ReplaceLFbySpaceBeforeRegExpPlot;
        //Remove CR ?
        [XmlElement("replacecrbyspacebeforeregexpplot", typeof(bool))]
        public bool ReplaceCRbySpaceBeforeRegExpPlot;
        //Remove TAB ?
        [XmlElement("replacetbbyspacebeforeregexpplot", typeof(bool))]
        public bool ReplaceTBbySpaceBeforeRegExpPlot;
        //--- The pages where to find the movies
        [XmlElement("search", typeof(Search))]
        public List<Search> SearchUrls;

        //--- Languages
        private Encoding o_ContentEncoding = Encoding.Default;
        // Get the encoding of the Content
        [XmlIgnore()]
        public Encoding Content_Encoding
        {
            get { return o_ContentEncoding; }
        }

        [XmlElement("contentencoding")]
        public string ContentEncoding
        {
            set
            {
                // Like TitleEncoding the match ignores case. Only utf-8 and windows-1251 are
                // recognised.
                switch (value.ToLower())
                {
                    case "utf-8":
                        o_ContentEncoding = Encoding.UTF8;
                        break;
                    case "windows-1251":  // Russian with Cyrillic and CP1251 encoding
                        o_ContentEncoding = Encoding.GetEncoding("windows-1251");
                        break;
                    default:
                        o_ContentEncoding = Encoding.Default;
                        break;
                }
            }
            get
            {
                // The web name is the one the setter reads back, e.g. "windows-1251".
                if (o_ContentEncoding.Equals(Encoding.Default))
                {
                    return "Default";
                }
                else
                {
                    return o_ContentEncoding.WebName;
                }
            }
        }

        //--- Actors and Directors
        public bool Actors_MultipleMatches;
        /// <summary>
        /// The separators default to the empty string rather than null when their element is
        /// missing from the XML.
        /// </summary>
        public string Actors_Separator = "";

        public bool Directors_MultipleMatches;
        public string Directors_Separator = "";
        public bool Genres_MultipleMatches;
        [XmlElement("genres_separator", typeof(string))]
        public string Genres_Separator = "";

        //--- Background
        public bool Background_MultipleMatches;
        [XmlElement("regexp_backgroundlink", typeof(string))]
        public string RegExp_BackgroundLink;

        //--- Other stuffs
        [XmlAttribute("maxresult")]
        public int MaxResult = 15;

        [XmlElement("regexp_originaltitle", typeof(string))]
        public string RegExp_OriginalTitle;

        [XmlElement("regexp_plot", typeof(string))]
        public string RegExp_Plot;

        [XmlElement("regexp_year", typeof(string))]
        public string RegExp_Year;

        [XmlElement("regexp_runtime", typeof(string))]
        public string RegExp_Runtime;
        /// <summary>
        /// Each repeated regexp_rating element adds one string to this list; typeof(string) gives
        /// the item type.
        /// </summary>
        [XmlElement("regexp_rating", typeof(string))]
        public List<string> RegExp_Rating;
        /// <summary>
        /// ratingrate is an attribute of the root element; the value 2 stays when the attribute is
        /// absent.
        /// </summary>
        [XmlAttribute("ratingrate")]
        public float RatingRate = 2;

        [XmlElement("regexp_genres", typeof(string))]
        public string RegExp_Genres;

        [XmlElement("regexp_actors", typeof(string))]
        public string RegExp_Actors;

        [XmlElement("regexp_directors", typeof(string))]
        public string RegExp_Directors;

        /// <summary>
        /// Each supports flag stays false when its element is absent from the XML.
        /// </summary>
        [XmlElement("supportscover", typeof(bool))]
        public bool SupportsCover;

        [XmlElement("supportsplot", typeof(bool))]
        public bool SupportsPlot;

        [XmlElement("supportscastanddirector", typeof(bool))]
        public bool SupportsCastAndDirector;

        [XmlElement("supportsbackground", typeof(bool))]
        public bool SupportsBackground;

        [XmlElement("supportsrating", typeof(bool))]
        public bool SupportsRating;

        [XmlElement("debug", typeof(bool))]
        public bool Debug;
        #endregion
    }
    #endregion
}

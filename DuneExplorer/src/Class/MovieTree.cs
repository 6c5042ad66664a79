/*
 * Builds a tree of movie folders by scanning the disk and answers path lookups on it. The scanning
 * MovieTree constructor makes one MovieFolder for each non-excluded top-level directory. Each
 * MovieFolder in turn collects video files, treats directories named in VideoFolders as single
 * movies, and recurses into the other non-excluded directories, so the whole tree is built up
 * front. Where a folder holds the DuneFolderFilename file, its icon and background paths are
 * copied onto the node. Lookups walk the tree depth-first, compare paths ignoring case and stop at
 * the first match. The Xml attributes fix the element and attribute names used when the tree is
 * saved to or read from XML.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace Dune_Explorer.Class
{
    [XmlRootAttribute(ElementName = "MovieTree")]
    public class MovieTree
    {
        /// <summary>
        /// Leaves an empty tree for XML deserialization to fill in; RootPath starts as "" so the
        /// path comparisons below have a string to call Equals on.
        /// </summary>
        public MovieTree()
        {
            RootPath = "";
            LastUpdate = DateTime.Now;
            RootFolders = new List<MovieFolder>();
        }
        /// <summary>
        /// Only the immediate subdirectories are read here; each MovieFolder constructor scans its
        /// own contents recursively, so this call touches the entire directory tree below strPath.
        /// </summary>
        public MovieTree(string strPath)
        {
            var dirInfo = new DirectoryInfo(strPath);
            RootFolders = new List<MovieFolder>();
            RootPath = strPath;
            LastUpdate = DateTime.Now;
            // Without the folder settings file, IconFilename and BackgroundFilename stay null.
            if (File.Exists(Path.Combine(strPath, Properties.Settings.Default.DuneFolderFilename)))
            {
                var dune = new DuneFolder(Path.Combine(strPath, Properties.Settings.Default.DuneFolderFilename));
                IconFilename = dune.icon_path;
                BackgroundFilename = dune.background_path;
            }
            foreach (var dir in dirInfo.GetDirectories())
            {
                // The directory name is uppercased before the lookup, so it is matched against the
                // setting in upper case whatever its case on disk.
                if (!Properties.Settings.Default.ScanExcludeFolders.Contains(dir.Name.ToUpper()))
                {
                    var movie = new MovieFolder(dir.FullName);
                    RootFolders.Add(movie);
                }
            }
        }

        #region variables
        [XmlElement(ElementName = "BackgroundFilename")]
        public string BackgroundFilename;
        [XmlElement(ElementName = "IconFilename")]
        public string IconFilename;
        [XmlElement(ElementName = "LastUpdate")]
        public DateTime LastUpdate;
        [XmlElement(ElementName = "RootFolder")]
        public List<MovieFolder> RootFolders;
        [XmlElement(ElementName = "RootPath")]
        public string RootPath;
        #endregion

        #region methods

        /// <summary>
        /// If strPath is the root itself (for example "c:\movies" against RootPath "C:\Movies"),
        /// the tree's own icon is returned; otherwise the root folders are searched depth-first,
        /// and null comes back when nothing matches.
        /// </summary>
        public string FindIconFilename(string strPath)
        {
            string result = null;
            if (RootPath.Equals(strPath, StringComparison.OrdinalIgnoreCase)) return IconFilename;
            if (RootFolders != null)
                result = RootFolders.FindIconFilename(strPath);
            return result;
        }
        /// <summary>
        /// Works like FindIconFilename, but returns the background path of the root or of the
        /// matching folder.
        /// </summary>
        public string FindBackgroundFilename(string strPath)
        {
            string result = null;
            if (RootPath.Equals(strPath, StringComparison.OrdinalIgnoreCase)) return BackgroundFilename;
            if (RootFolders != null)
                result = RootFolders.FindBackgroundFilename(strPath);
            return result;
        }
        /// <summary>
        /// An empty or null name leaves the stored value unchanged, so with both names empty there
        /// is nothing to do. Each root folder is checked before its own subtree, and the walk ends
        /// at the first folder whose path matches.
        /// </summary>
        public void UpdateMovieFolder(string strPath, string strIconName, string strBackgroundName)
        {
            if (string.IsNullOrEmpty(strIconName) && string.IsNullOrEmpty(strBackgroundName))
                return;
            foreach (var rootFolder in RootFolders)
            {
                // Check current folder
                if (rootFolder.Path != null && rootFolder.Path.Equals(strPath, StringComparison.OrdinalIgnoreCase))
                {
                    if (!string.IsNullOrEmpty(strIconName))
                        rootFolder.IconFilename = strIconName;
                    // The loop ends on a match whether or not a background was given, so no later
                    // folder is examined.
                    if (string.IsNullOrEmpty(strBackgroundName))
                        break;
                    rootFolder.BackgroundFilename = strBackgroundName;
                    break;
                }
                // Check sub folder.
                if (rootFolder.SubFolders != null && rootFolder.SubFolders.UpdateMovieFolder(strPath, strIconName, strBackgroundName)) break;
            }
        }
        /// <summary>
        /// Gives the number of movie entries held directly by the folder at strPath. The root
        /// itself always reports 0. Because the search only stops on a positive count, a matching
        /// folder with no movies lets it go on into later siblings, and the result stays 0 unless a
        /// later folder also matches.
        /// </summary>
        public int MovieCount(string strPath)
        {
            int result = 0;
            if (RootPath.Equals(strPath, StringComparison.OrdinalIgnoreCase)) return 0;
            foreach (var rootFolder in RootFolders)
            {
                result = rootFolder.MovieCount(strPath);
                if (result > 0)
                    break;
            }
            return result;
        }
        /// <summary>
        /// Returns the node for strPath, or null when no folder in the tree matches. The root path
        /// itself is not a node, so asking for it gives null.
        /// </summary>
        public MovieFolder GetMovieFolder(string strPath)
        {
            MovieFolder result = null;
            // Check each root folder
            foreach (var rootFolder in RootFolders)
            {
                if (rootFolder.Path.Equals(strPath, StringComparison.OrdinalIgnoreCase))
                {
                    result = rootFolder;
                    break;
                }
                result = rootFolder.GetMovieFolder(strPath);
                if (result != null) break;
            }
            return result;
        }
        /// <summary>
        /// Counts every folder below the root but not the root itself. For example, two root
        /// folders, the first holding three subfolders with nothing deeper, give 2 + 3 + 0 + 0 = 5.
        /// </summary>
        public int CountFolders()
        {
            int result = 0;
            if (RootFolders != null)
            {
                result = RootFolders.Count;
                foreach (var rootFolder in RootFolders)
                {
                    result += rootFolder.CountFolders();
                }
            }
            return result;
        }
        #endregion
    }

    /// <summary>
    /// Recursive depth-first searches over a list of folders and their SubFolders. These back the
    /// lookups of MovieTree.
    /// </summary>
    public static class MovieFoldersExtension
    {
        public static string FindIconFilename(this List<MovieFolder> list, string strPath)
        {
            string result = null;
            foreach (var movieFolder in list)
            {
                // On a path match the stored icon is taken even if it is empty, and this level's
                // loop ends.
                if (movieFolder.Path.Equals(strPath, StringComparison.OrdinalIgnoreCase)) { result = movieFolder.IconFilename; break; }
                if (movieFolder.SubFolders != null)
                    result = FindIconFilename(movieFolder.SubFolders, strPath);
                // The loop stops only on a non-empty result. A matching folder with an empty icon
                // therefore does not end the outer loops, and the search keeps going through the
                // remaining siblings.
                if (!String.IsNullOrEmpty(result)) break;
            }
            return result;
        }

        public static string FindBackgroundFilename(this List<MovieFolder> list, string strPath)
        {
            string result = null;
            foreach (var movieFolder in list)
            {
                if (movieFolder.Path.Equals(strPath, StringComparison.OrdinalIgnoreCase)) { result = movieFolder.BackgroundFilename; break; }
                if (movieFolder.SubFolders != null)
                    result = FindBackgroundFilename(movieFolder.SubFolders, strPath);
                if (!String.IsNullOrEmpty(result)) break;
            }
            return result;
        }
        /// <summary>
        /// Returns true when some folder in the list or below it has the given path, even if
        /// neither name was applied. The caller relies on this value to stop its own loop.
        /// </summary>
        public static bool UpdateMovieFolder(this List<MovieFolder> list, string strPath, string strIconName, string strBackgroundName)
        {
            bool result = false;

            for (int i = 0; i < list.Count; i++)
            {
                // Check if current movie is the one.
                if (list[i].Path != null && list[i].Path.Equals(strPath, StringComparison.OrdinalIgnoreCase))
                {
                    if (!string.IsNullOrEmpty(strIconName))
                        list[i].IconFilename = strIconName;
                    if (!string.IsNullOrEmpty(strBackgroundName))
                        list[i].BackgroundFilename = strBackgroundName;
                    result = true;
                    break;
                }
                // Current movie is not the one and we could check for next level sub folders.
                if (list[i].SubFolders != null)
                    result = UpdateMovieFolder(list[i].SubFolders, strPath, strIconName, strBackgroundName);
                // A hit found in a subtree ends the loop at this level, and the true result passes
                // up through each level of the recursion.
                if (result) break;
            }
            return result;
        }
    }
    /// <summary>
    /// One directory node: its movies, its optional Dune icon and background, and its child
    /// directories. SubFolders is null rather than empty when the directory has no child folders,
    /// and every method here checks for that.
    /// </summary>
    public class MovieFolder
    {
        /// <summary>
        /// XML deserialization starts from this state: empty strings, no movies and a null
        /// SubFolders.
        /// </summary>
        public MovieFolder()
        {
            Path = "";
            IconFilename = "";
            BackgroundFilename = "";
            Movies = new List<MovieFile>();
            SubFolders = null;
        }
        /// <summary>
        /// Builds the node eagerly from disk. Files are checked first, then each directory becomes
        /// either a movie entry or a recursively scanned child node.
        /// </summary>
        public MovieFolder(string strPath)
        {
            Path = strPath;
            Movies = new List<MovieFile>();
            var Folder = new DirectoryInfo(strPath);
            if (File.Exists(System.IO.Path.Combine(strPath, Properties.Settings.Default.DuneFolderFilename)))
            {
                var dune = new DuneFolder(System.IO.Path.Combine(strPath, Properties.Settings.Default.DuneFolderFilename));
                IconFilename = dune.icon_path;
                BackgroundFilename = dune.background_path;
            }
            foreach (var file in Folder.GetFiles())
            {
                // Both the last three and the last four characters are checked, so "avi" and "mkv"
                // match as well as "m2ts". A name shorter than four characters is no film.
                if (file.Name.Length >= 4 && (Properties.Settings.Default.VideoFileExtensions.Contains(file.Name.Substring(file.Name.Length - 3).ToLower()) || Properties.Settings.Default.VideoFileExtensions.Contains(file.Name.Substring(file.Name.Length - 4).ToLower())))
                {
                    var movie = new MovieFile(file.FullName, VideoType.File);
                    Movies.Add(movie);
                }
            }
            foreach (var dir in Folder.GetDirectories())
            {
                // A directory named in VideoFolders is stored as one movie and is not scanned
                // further. This check runs before the exclusion list, so a name found in both
                // lists still becomes a movie.
                if (Properties.Settings.Default.VideoFolders.Contains(dir.Name.ToUpper()))
                {
                    var movie = new MovieFile(dir.FullName, VideoType.Folder);
                    Movies.Add(movie);
                }
                else if (!Properties.Settings.Default.ScanExcludeFolders.Contains(dir.Name.ToUpper()))
                {
                    var folder = new MovieFolder(dir.FullName);
                    // The list is created only when the first child folder turns up, which keeps
                    // SubFolders null for leaf directories.
                    if (SubFolders == null) SubFolders = new List<MovieFolder>();
                    SubFolders.Add(folder);
                }
            }
        }

        #region variables
        [XmlElement(ElementName = "BackgroundFilename")]
        public string BackgroundFilename;
        [XmlElement(ElementName = "IconFilename")]
        public string IconFilename;
        /// <summary>
        /// The list carries XmlElement, so each movie is written as a repeated Movie element
        /// directly inside the folder, with no wrapping element.
        /// </summary>
        [XmlElement(ElementName = "Movie")]
        public List<MovieFile> Movies;
        /// <summary>
        /// The path is written as an attribute of the folder element, not as a child element.
        /// </summary>
        [XmlAttribute(AttributeName = "Path")]
        public string Path;
        [XmlElement(ElementName = "SubFolder")]
        public List<MovieFolder> SubFolders;
        #endregion
        #region methods
        /// <summary>
        /// Only the movies stored directly in the matching folder are counted, not those in its
        /// subfolders. The result is 0 when no folder in this subtree has the path.
        /// </summary>
        public int MovieCount(string strPath)
        {
            int result = 0;
            if (Path != null && Path.Equals(strPath, StringComparison.OrdinalIgnoreCase))
            {
                if (Movies == null) return 0;
                return Movies.Count;
            }
            if (SubFolders != null)
            {
                foreach (var movieFolder in SubFolders)
                {
                    result = movieFolder.MovieCount(strPath);
                    if (result > 0) break;
                }
            }
            return result;
        }
        /// <summary>
        /// Returns this node on a match; otherwise it returns the first hit from the children in
        /// order, or null.
        /// </summary>
        public MovieFolder GetMovieFolder(string strPath)
        {
            MovieFolder result = null;
            if (Path.Equals(strPath, StringComparison.OrdinalIgnoreCase))
                result = this;
            else if (SubFolders != null)
            {
                foreach (var movieFolder in SubFolders)
                {
                    result = movieFolder.GetMovieFolder(strPath);
                    if (result != null) break;
                }
            }
            return result;
        }
        /// <summary>
        /// Counts all descendant folders, excluding this node itself; a leaf gives 0.
        /// </summary>
        public int CountFolders()
        {
            int result = 0;

            if (SubFolders != null)
            {
                result = SubFolders.Count;
                foreach (var subFolder in SubFolders)
                {
                    result += subFolder.CountFolders();
                }
            }
            return result;
        }
        #endregion
    }
    /// <summary>
    /// One movie entry together with its optional stream details and display fonts. Every field is
    /// public so it can be written to XML.
    /// </summary>
    public class MovieFile
    {
        public MovieFile()
        {
            FileName = null;
            VideoFormat = null;
            VideoSize = null;
            AudioLanguages = null;
            SubtitlesLanguage = null;
        }
        public MovieFile(string fileName, String videoFormat, string videoSize, List<Audio> languages, Subtitles subtitles)
        {
            FileName = fileName;
            VideoFormat = videoFormat;
            VideoSize = videoSize;
            AudioLanguages = languages;
            SubtitlesLanguage = subtitles;
        }

        /// <summary>
        /// Keeps only the last path component. For example, "D:\Films\Alien.mkv" gives "Alien.mkv",
        /// and a folder "D:\Films\Alien\Disc" gives "Disc". All other fields remain unset.
        /// </summary>
        public MovieFile(string moviePath, VideoType vidType)
        {
            FileName = ((vidType == VideoType.File) ? (new FileInfo(moviePath)).Name : new DirectoryInfo(moviePath).Name);
        }
        #region variables
        /// <summary>
        /// Each audio track is written as a repeated Audio element.
        /// </summary>
        [XmlElement(ElementName = "Audio")]
        public List<Audio> AudioLanguages;
        [XmlElement(ElementName = "AudioLanguagesFont")]
        public SynopsisFont AudioLanguagesFont;
        [XmlElement(ElementName = "FileName")]
        public string FileName;
        [XmlElement(ElementName = "Subtitles")]
        public Subtitles SubtitlesLanguage;
        [XmlElement(ElementName = "SubtitleLanguagesFont")]
        public SynopsisFont SubtitlesLanguageFont;
        [XmlElement(ElementName = "VideoFormat")]
        public string VideoFormat;
        [XmlElement(ElementName = "VideoFormatFont")]
        public SynopsisFont VideoFormatFont;
        [XmlElement(ElementName = "VideoSize")]
        public string VideoSize;
        [XmlElement(ElementName = "VideoSizeFont")]
        public SynopsisFont VideoSizeFont;
        #endregion
    }
    /// <summary>
    /// An audio track, described by its format and its language.
    /// </summary>
    public class Audio
    {
        public Audio()
        {
            Language = "";
            AudioFormat = "";
        }
        /// <summary>
        /// The arguments come in the order format, then language, which is the reverse of how the
        /// parameterless constructor assigns them.
        /// </summary>
        public Audio(string audioFormat, string language)
        {
            AudioFormat = audioFormat;
            Language = language;
        }
        #region variables
        [XmlElement(ElementName = "AudioFormat")]
        public string AudioFormat;
        [XmlElement(ElementName = "Language")]
        public string Language;
        #endregion
    }

    /// <summary>
    /// Holds the subtitle languages of a movie; each entry is written as a repeated Language
    /// element.
    /// </summary>
    public class Subtitles
    {
        public Subtitles()
        {
            Language = new List<string>();
        }
        public Subtitles(string language)
        {
            Language = new List<string> { language };
        }
        /// <summary>
        /// Stores the given list itself, so later changes the caller makes to that list show up
        /// here.
        /// </summary>
        public Subtitles(List<string> language)
        {
            Language = language;
        }
        #region variables
        [XmlElement(ElementName = "Language")]
        public List<string> Language;
        #endregion
    }
}

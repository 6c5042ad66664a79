/*
 * Parses and writes a folder's key=value settings file and generates such files for a whole tree
 * of folders. The constructors and LoadText pass a reader to Load, which fills nullable properties
 * line by line. Save writes back every property that is set, in a fixed order, to the settings
 * file named in Settings.Default inside a given directory. GenererDuneFolders walks a TreeNode
 * tree depth-first, handling subfolders before their parent. For each folder it loads or creates a
 * DuneFolder, lays it out from the file count, background images and user settings, saves it, and
 * reports a grid size upward through its ref parameters.
 */
using System;
using System.Linq;
using System.IO;
using Dune_Explorer.Tools;
using System.Windows.Forms;
using Dune_Explorer.Properties;
using System.Drawing;

namespace Dune_Explorer.Class
{
    /// <summary>
    /// Holds one folder's settings file as key=value properties; empty strings and nulls mean "not
    /// set" and are left out when saving.
    /// </summary>
    class DuneFolder
    {


        /// <summary>
        /// Constructeur vide
        /// </summary>
        public DuneFolder()
        {
            // Only four of these defaults are non-empty strings, so saving a fresh instance writes
            // exactly four lines: icon_valign=top, use_icon_view=yes, caption_font_size=normal and
            // content_box_font_size=small. Every empty string and null is skipped by Save.
            icon_path = "";
            icon_valign = "top";
            // Null numeric properties mean the key is absent; a 0 here would instead be written
            // out as key=0.
            icon_dx = null;
            icon_dy = null;
            icon_scale_factor = null;

            use_icon_view = "yes";
            num_cols = null;
            num_rows = null;
            icon_top = null;
            icon_bottom = null;
            caption_font_size = "normal";
            media_url = "";
            background_path = "";
            background_x = null;
            background_y = null;
            background_width = null;
            background_height = null;

            // The paint flags start empty rather than "no", so a new file leaves those keys out
            // altogether.
            paint_captions = "";
            paint_path_box = "";
            paint_scrollbar = "";
            paint_help_line = "";
            paint_icon_selection_box = "";
            paint_content_box_background = "";
            paint_icons = "";
            background_order = "";

            content_box_font_size = "small";
        }

        /// <summary>
        /// Constructeur avec import depuis fichier
        /// </summary>
        public DuneFolder(string strPath)
        {
            // A missing file leaves every property null, unlike the empty constructor, which fills
            // in defaults.
            if (File.Exists(strPath))
            {
                // Load reads to the end of the file before the using block disposes the reader,
                // and assigns only keys present in the file.
                using (StreamReader stream = File.OpenText(strPath))
                    Load(stream);
            }
        }

        /// <summary>
        /// Import depuis texte
        /// </summary>
        public void LoadText(string text)
        {
            // Unlike the path constructor, this parses into an existing instance, so keys missing
            // from the text keep whatever values the object already had, including constructor
            // defaults.
            using (StringReader stream = new StringReader(text))
                Load(stream);
        }

        /// <summary>
        /// Load from stream
        /// </summary>
        private void Load(TextReader re)
        {
            // Each line is tested against every key in turn, with no break after a match, so if a
            // key appears twice the later line wins.
            string readLine;

            // Lines without '=' give IndexOf -1, so Substring(0) takes the whole line as the
            // value.
            while ((readLine = re.ReadLine()) != null)
            {
                // String values keep everything after the first '=', untrimmed: "media_url=a=b"
                // gives "a=b", and "icon_path=" gives an empty string, which Save then omits. A
                // key indented by a space matches nothing, since StartsWith compares from column
                // 0.
                if (readLine.StartsWith("icon_path"))
                    icon_path = readLine.Substring(readLine.IndexOf('=') + 1);

                // An icon_valign loaded here is later replaced by "center" in the file-folder
                // branch of GenererDuneFolders, whatever the file held.
                if (readLine.StartsWith("icon_valign"))
                    icon_valign = readLine.Substring(readLine.IndexOf('=') + 1);

                // StartsWith also matches longer keys with the same prefix, so every later check
                // still runs on each line; a bad number falls back to 0 instead of leaving the
                // property null.
                try { if (readLine.StartsWith("icon_dx")) icon_dx = Convert.ToInt32(readLine.Substring(readLine.IndexOf('=') + 1)); }
                catch (Exception) { icon_dx = 0; }

                // A key with nothing after '=' leaves an empty string, which Convert.ToInt32
                // rejects with a FormatException, so "icon_dy=" loads as 0, not null.
                try { if (readLine.StartsWith("icon_dy")) icon_dy = Convert.ToInt32(readLine.Substring(readLine.IndexOf('=') + 1)); }
                catch (Exception) { icon_dy = 0; }

                // Only whole numbers parse: "icon_scale_factor=1.5" throws and the property
                // becomes 0. The direct_children scale factors below are kept as raw strings and
                // accept any text.
                try { if (readLine.StartsWith("icon_scale_factor")) icon_scale_factor = Convert.ToInt32(readLine.Substring(readLine.IndexOf('=') + 1)); }
                catch (Exception) { icon_scale_factor = 0; }

                // Keys with a "direct_children." prefix never match the bare "icon_scale_factor"
                // check above, because StartsWith compares from the first character.
                if (readLine.StartsWith("direct_children.icon_scale_factor"))
                    direct_children_icon_scale_factor = readLine.Substring(readLine.IndexOf('=') + 1);

                // The longer "sel" key does not start with the direct_children icon_scale_factor
                // key above, so the two direct_children keys never overwrite each other.
                if (readLine.StartsWith("direct_children.icon_sel_scale_factor"))
                    direct_children_icon_sel_scale_factor = readLine.Substring(readLine.IndexOf('=') + 1);

                // use_icon_view is also forced later by GenererDuneFolders for folders holding
                // files, depending on the file count and the hide-interface setting.
                if (readLine.StartsWith("use_icon_view"))
                    use_icon_view = readLine.Substring(readLine.IndexOf('=') + 1);

                // num_cols and num_rows are integers here, while their all_children counterparts
                // further down are kept as text and never parsed.
                try { if (readLine.StartsWith("num_cols")) num_cols = Convert.ToInt32(readLine.Substring(readLine.IndexOf('=') + 1)); }
                catch (Exception) { num_cols = 0; }

                try { if (readLine.StartsWith("num_rows")) num_rows = Convert.ToInt32(readLine.Substring(readLine.IndexOf('=') + 1)); }
                catch (Exception) { num_rows = 0; }

                // icon_top and icon_bottom share only the "icon_" start, which is not itself a
                // key, so neither test catches the other.
                try { if (readLine.StartsWith("icon_top")) icon_top = Convert.ToInt32(readLine.Substring(readLine.IndexOf('=') + 1)); }
                catch (Exception) { icon_top = 0; }

                try { if (readLine.StartsWith("icon_bottom")) icon_bottom = Convert.ToInt32(readLine.Substring(readLine.IndexOf('=') + 1)); }
                catch (Exception) { icon_bottom = 0; }

                // animation_enabled has no constructor default, so it stays null unless a file
                // sets it, and Save omits it while null.
                if (readLine.StartsWith("animation_enabled"))
                    animation_enabled = readLine.Substring(readLine.IndexOf('=') + 1);

                if (readLine.StartsWith("caption_font_size"))
                    caption_font_size = readLine.Substring(readLine.IndexOf('=') + 1);

                // In a folder that holds files, GenererDuneFolders overwrites media_url with a
                // file name or an empty string, so a loaded value does not survive regeneration
                // there.
                if (readLine.StartsWith("media_url"))
                    media_url = readLine.Substring(readLine.IndexOf('=') + 1);

                // A background_path loaded here is kept by GenererDuneFolders, which searches for
                // a .Background image only when this is empty.
                if (readLine.StartsWith("background_path"))
                    background_path = readLine.Substring(readLine.IndexOf('=') + 1);

                // The four background numbers are parsed independently; a missing one stays null
                // and is omitted on save.
                try { if (readLine.StartsWith("background_x")) background_x = Convert.ToInt32(readLine.Substring(readLine.IndexOf('=') + 1)); }
                catch (Exception) { background_x = 0; }

                try { if (readLine.StartsWith("background_y")) background_y = Convert.ToInt32(readLine.Substring(readLine.IndexOf('=') + 1)); }
                catch (Exception) { background_y = 0; }

                // background_width and background_height are reset to 1920 and 1080 by
                // GenererDuneFolders whenever a background image is present.
                try { if (readLine.StartsWith("background_width")) background_width = Convert.ToInt32(readLine.Substring(readLine.IndexOf('=') + 1)); }
                catch (Exception) { background_width = 0; }

                try { if (readLine.StartsWith("background_height")) background_height = Convert.ToInt32(readLine.Substring(readLine.IndexOf('=') + 1)); }
                catch (Exception) { background_height = 0; }

                if (readLine.StartsWith("paint_captions"))
                    paint_captions = readLine.Substring(readLine.IndexOf('=') + 1);

                // paint_scrollbar is set to "no" only in the single-file layout of
                // GenererDuneFolders; the other layouts leave the loaded value in place.
                if (readLine.StartsWith("paint_scrollbar"))
                    paint_scrollbar = readLine.Substring(readLine.IndexOf('=') + 1);

                if (readLine.StartsWith("paint_path_box"))
                    paint_path_box = readLine.Substring(readLine.IndexOf('=') + 1);

                if (readLine.StartsWith("paint_help_line"))
                    paint_help_line = readLine.Substring(readLine.IndexOf('=') + 1);

                // "paint_icon_selection_box" and "paint_icons" differ right after "paint_icon", so
                // neither is a prefix of the other and each line sets only one of them.
                if (readLine.StartsWith("paint_icon_selection_box"))
                    paint_icon_selection_box = readLine.Substring(readLine.IndexOf('=') + 1);

                // A line whose key starts with another key still matches it, so the check order
                // matters: "icon_selection_box_dx" sets only this property, but the generic prefix
                // tests above would also catch any longer key sharing their prefix.
                try { if (readLine.StartsWith("icon_selection_box_dx")) icon_selection_box_dx = Convert.ToInt32(readLine.Substring(readLine.IndexOf('=') + 1)); }
                catch (Exception) { icon_selection_box_dx = 0; }

                try { if (readLine.StartsWith("icon_selection_box_dy")) icon_selection_box_dy = Convert.ToInt32(readLine.Substring(readLine.IndexOf('=') + 1)); }
                catch (Exception) { icon_selection_box_dy = 0; }

                try { if (readLine.StartsWith("icon_selection_box_height")) icon_selection_box_height = Convert.ToInt32(readLine.Substring(readLine.IndexOf('=') + 1)); }
                catch (Exception) { icon_selection_box_height = 0; }

                try { if (readLine.StartsWith("icon_selection_box_width")) icon_selection_box_width = Convert.ToInt32(readLine.Substring(readLine.IndexOf('=') + 1)); }
                catch (Exception) { icon_selection_box_width = 0; }

                // This key starts with "paint_", not "content_box", so it cannot match any of the
                // content_box tests below.
                if (readLine.StartsWith("paint_content_box_background"))
                    paint_content_box_background = readLine.Substring(readLine.IndexOf('=') + 1);

                // content_box_x and content_box_y end one letter past "content_box_", so keys such
                // as content_box_width or content_box_font_size never match them.
                try { if (readLine.StartsWith("content_box_x")) content_box_x = Convert.ToInt32(readLine.Substring(readLine.IndexOf('=') + 1)); }
                catch (Exception) { content_box_x = 0; }

                try { if (readLine.StartsWith("content_box_y")) content_box_y = Convert.ToInt32(readLine.Substring(readLine.IndexOf('=') + 1)); }
                catch (Exception) { content_box_y = 0; }

                // GenererDuneFolders writes into these four either 1918x1078 at 1,1 or all zeros,
                // depending on the hide-interface setting.
                try { if (readLine.StartsWith("content_box_width")) content_box_width = Convert.ToInt32(readLine.Substring(readLine.IndexOf('=') + 1)); }
                catch (Exception) { content_box_width = 0; }

                try { if (readLine.StartsWith("content_box_height")) content_box_height = Convert.ToInt32(readLine.Substring(readLine.IndexOf('=') + 1)); }
                catch (Exception) { content_box_height = 0; }

                // Each padding key is a distinct prefix of no other key, so a line sets exactly
                // one padding value.
                try { if (readLine.StartsWith("content_box_padding_left")) content_box_padding_left = Convert.ToInt32(readLine.Substring(readLine.IndexOf('=') + 1)); }
                catch (Exception) { content_box_padding_left = 0; }

                try { if (readLine.StartsWith("content_box_padding_right")) content_box_padding_right = Convert.ToInt32(readLine.Substring(readLine.IndexOf('=') + 1)); }
                catch (Exception) { content_box_padding_right = 0; }

                try { if (readLine.StartsWith("content_box_padding_top")) content_box_padding_top = Convert.ToInt32(readLine.Substring(readLine.IndexOf('=') + 1)); }
                catch (Exception) { content_box_padding_top = 0; }

                try { if (readLine.StartsWith("content_box_padding_bottom")) content_box_padding_bottom = Convert.ToInt32(readLine.Substring(readLine.IndexOf('=') + 1)); }
                catch (Exception) { content_box_padding_bottom = 0; }

                // "all_children.system_files" does not start with "system_files", so the two keys
                // stay separate.
                if (readLine.StartsWith("system_files"))
                    system_files = readLine.Substring(readLine.IndexOf('=') + 1);

                // The all_children keys keep the dot in the file but use an underscore in the
                // property names, a mapping that Save reverses.
                if (readLine.StartsWith("all_children.system_files"))
                    all_children_system_files = readLine.Substring(readLine.IndexOf('=') + 1);

                if (readLine.StartsWith("all_children.use_icon_view"))
                    all_children_use_icon_view = readLine.Substring(readLine.IndexOf('=') + 1);

                if (readLine.StartsWith("all_children.num_cols"))
                    all_children_num_cols = readLine.Substring(readLine.IndexOf('=') + 1);

                if (readLine.StartsWith("all_children.num_rows"))
                    all_children_num_rows = readLine.Substring(readLine.IndexOf('=') + 1);

                // media_action has no default and is never set by GenererDuneFolders, so it only
                // round-trips whatever a file held.
                if (readLine.StartsWith("media_action"))
                    media_action = readLine.Substring(readLine.IndexOf('=') + 1);

                // The default "small" for content_box_font_size applies only to the empty
                // constructor; a loaded file without this key leaves it null.
                if (readLine.StartsWith("content_box_font_size"))
                    content_box_font_size = readLine.Substring(readLine.IndexOf('=') + 1);

                if (readLine.StartsWith("paint_icons"))
                    paint_icons = readLine.Substring(readLine.IndexOf('=') + 1);

                // GenererDuneFolders sets background_order to "after_all" only in the single-file
                // background layout and to "before_all" in its other layouts.
                if (readLine.StartsWith("background_order"))
                    background_order = readLine.Substring(readLine.IndexOf('=') + 1);

                // The try wraps the prefix test as well, so any exception on the line, not only a
                // parse failure, resets text_bottom to 0.
                try { if (readLine.StartsWith("text_bottom")) text_bottom = Convert.ToInt32(readLine.Substring(readLine.IndexOf('=') + 1)); }
                catch (Exception) { text_bottom = 0; }
            }
        }

        /// <summary>
        /// Text settings: null or empty means the key is absent, and Save writes them only when
        /// non-empty.
        /// </summary>
        public string icon_path { get; set; }
        public string icon_valign { get; set; }
        /// <summary>
        /// Numeric settings: null means absent; Save writes any value that has one, including 0.
        /// </summary>
        public int? icon_dx { get; set; }
        public int? icon_dy { get; set; }
        public int? icon_scale_factor { get; set; }
        /// <summary>
        /// Kept as strings so any scale text round-trips unchanged; the file key uses
        /// "direct_children." where the name has an underscore.
        /// </summary>
        public string direct_children_icon_scale_factor { get; set; }
        public string direct_children_icon_sel_scale_factor { get; set; }

        public string use_icon_view { get; set; }
        public int? num_cols { get; set; }
        public int? num_rows { get; set; }
        public int? icon_top { get; set; }
        public int? icon_bottom { get; set; }
        public string animation_enabled { get; set; }

        public string caption_font_size { get; set; }
        public string media_url { get; set; }
        public string background_path { get; set; }
        public int? background_x { get; set; }
        public int? background_y { get; set; }
        public int? background_width { get; set; }
        public int? background_height { get; set; }

        public string paint_captions { get; set; }
        public string paint_scrollbar { get; set; }
        public string paint_path_box { get; set; }
        public string paint_help_line { get; set; }
        public string paint_icon_selection_box { get; set; }
        /// <summary>
        /// The selection box offsets and size are only read from and written to the file;
        /// GenererDuneFolders never assigns them.
        /// </summary>
        public int? icon_selection_box_dx { get; set; }
        public int? icon_selection_box_dy { get; set; }
        public int? icon_selection_box_height { get; set; }
        public int? icon_selection_box_width { get; set; }

        public string paint_content_box_background { get; set; }
        /// <summary>
        /// Content box geometry in pixels, which GenererDuneFolders fills either for a 1920x1080
        /// screen or with zeros.
        /// </summary>
        public int? content_box_x { get; set; }
        public int? content_box_y { get; set; }
        public int? content_box_width { get; set; }
        public int? content_box_height { get; set; }
        public int? content_box_padding_left { get; set; }
        public int? content_box_padding_right { get; set; }
        public int? content_box_padding_top { get; set; }
        public int? content_box_padding_bottom { get; set; }

        /// <summary>
        /// system_files and its all_children form are passed through as text; nothing here
        /// interprets them.
        /// </summary>
        public string system_files { get; set; }
        public string all_children_system_files { get; set; }
        public string all_children_use_icon_view { get; set; }
        public string all_children_num_cols { get; set; }
        public string all_children_num_rows { get; set; }
        public string media_action { get; set; }
        public string content_box_font_size { get; set; }
        public string paint_icons { get; set; }
        public string background_order { get; set; }

        /// <summary>
        /// text_bottom is the last key written by Save and has no constructor default.
        /// </summary>
        public int? text_bottom { get; set; }







        /// <summary>
        /// Save the file
        /// </summary>
        public void Save(string strPath)
        {
            // Writes the settings file inside the given folder; the path must be an existing
            // directory, not the file itself.
            if (!string.IsNullOrEmpty(strPath) && Directory.Exists(strPath))
            {
                // The try covers opening the file as well as every write, so a failure to open or
                // to write ends in the message box below.
                try
                {
                    // A StreamWriter built from a path alone replaces any existing file, so
                    // properties that are null or empty disappear from it instead of keeping older
                    // lines.
                    using (TextWriter writer = new StreamWriter(Path.Combine(strPath, Settings.Default.DuneFolderFilename)))
                    {
                        // Empty strings are treated like null: setting a property to "" is how
                        // GenererDuneFolders removes a key from the file.
                        if (!string.IsNullOrEmpty(icon_path))
                            writer.WriteLine("icon_path=" + icon_path);

                        if (!string.IsNullOrEmpty(icon_valign))
                            writer.WriteLine("icon_valign=" + icon_valign);

                        // Concatenating an int? uses its value, so an icon_dx of 0 is written as
                        // "icon_dx=0".
                        if (icon_dx.HasValue)
                            writer.WriteLine("icon_dx=" + icon_dx);

                        if (icon_dy.HasValue)
                            writer.WriteLine("icon_dy=" + icon_dy);

                        if (icon_scale_factor.HasValue)
                            writer.WriteLine("icon_scale_factor=" + icon_scale_factor);

                        // Dotted key names are rebuilt here from the underscored property names,
                        // matching the prefixes Load tests for.
                        if (!string.IsNullOrEmpty(direct_children_icon_scale_factor))
                            writer.WriteLine("direct_children.icon_scale_factor=" + direct_children_icon_scale_factor);

                        if (!string.IsNullOrEmpty(direct_children_icon_sel_scale_factor))
                            writer.WriteLine("direct_children.icon_sel_scale_factor=" + direct_children_icon_sel_scale_factor);

                        if (!string.IsNullOrEmpty(use_icon_view))
                            writer.WriteLine("use_icon_view=" + use_icon_view);

                        if (num_cols.HasValue)
                            writer.WriteLine("num_cols=" + num_cols);

                        if (num_rows.HasValue)
                            writer.WriteLine("num_rows=" + num_rows);

                        if (icon_top.HasValue)
                            writer.WriteLine("icon_top=" + icon_top);

                        if (icon_bottom.HasValue)
                            writer.WriteLine("icon_bottom=" + icon_bottom);

                        if (!string.IsNullOrEmpty(animation_enabled))
                            writer.WriteLine("animation_enabled=" + animation_enabled);

                        if (!string.IsNullOrEmpty(caption_font_size))
                            writer.WriteLine("caption_font_size=" + caption_font_size);

                        if (!string.IsNullOrEmpty(media_url))
                            writer.WriteLine("media_url=" + media_url);

                        if (!string.IsNullOrEmpty(background_path))
                            writer.WriteLine("background_path=" + background_path);

                        if (background_x.HasValue)
                            writer.WriteLine("background_x=" + background_x);

                        if (background_y.HasValue)
                            writer.WriteLine("background_y=" + background_y);

                        if (background_width.HasValue)
                            writer.WriteLine("background_width=" + background_width);

                        if (background_height.HasValue)
                            writer.WriteLine("background_height=" + background_height);

                        if (!string.IsNullOrEmpty(paint_captions))
                            writer.WriteLine("paint_captions=" + paint_captions);

                        if (!string.IsNullOrEmpty(paint_scrollbar))
                            writer.WriteLine("paint_scrollbar=" + paint_scrollbar);

                        if (!string.IsNullOrEmpty(paint_path_box))
                            writer.WriteLine("paint_path_box=" + paint_path_box);

                        if (!string.IsNullOrEmpty(paint_help_line))
                            writer.WriteLine("paint_help_line=" + paint_help_line);

                        if (!string.IsNullOrEmpty(paint_icon_selection_box))
                            writer.WriteLine("paint_icon_selection_box=" + paint_icon_selection_box);

                        if (icon_selection_box_dx.HasValue)
                            writer.WriteLine("icon_selection_box_dx=" + icon_selection_box_dx);

                        if (icon_selection_box_dy.HasValue)
                            writer.WriteLine("icon_selection_box_dy=" + icon_selection_box_dy);

                        if (icon_selection_box_height.HasValue)
                            writer.WriteLine("icon_selection_box_height=" + icon_selection_box_height);

                        if (icon_selection_box_width.HasValue)
                            writer.WriteLine("icon_selection_box_width=" + icon_selection_box_width);

                        if (!string.IsNullOrEmpty(paint_content_box_background))
                            writer.WriteLine("paint_content_box_background=" + paint_content_box_background);

                        if (content_box_x.HasValue)
                            writer.WriteLine("content_box_x=" + content_box_x);

                        if (content_box_y.HasValue)
                            writer.WriteLine("content_box_y=" + content_box_y);

                        if (content_box_width.HasValue)
                            writer.WriteLine("content_box_width=" + content_box_width);

                        if (content_box_height.HasValue)
                            writer.WriteLine("content_box_height=" + content_box_height);

                        if (content_box_padding_left.HasValue)
                            writer.WriteLine("content_box_padding_left=" + content_box_padding_left);

                        if (content_box_padding_right.HasValue)
                            writer.WriteLine("content_box_padding_right=" + content_box_padding_right);

                        if (content_box_padding_top.HasValue)
                            writer.WriteLine("content_box_padding_top=" + content_box_padding_top);

                        if (content_box_padding_bottom.HasValue)
                            writer.WriteLine("content_box_padding_bottom=" + content_box_padding_bottom);

                        if (!string.IsNullOrEmpty(system_files))
                            writer.WriteLine("system_files=" + system_files);

                        if (!string.IsNullOrEmpty(all_children_system_files))
                            writer.WriteLine("all_children.system_files=" + all_children_system_files);

                        if (!string.IsNullOrEmpty(all_children_use_icon_view))
                            writer.WriteLine("all_children.use_icon_view=" + all_children_use_icon_view);

                        if (!string.IsNullOrEmpty(all_children_num_cols))
                            writer.WriteLine("all_children.num_cols=" + all_children_num_cols);

                        if (!string.IsNullOrEmpty(all_children_num_rows))
                            writer.WriteLine("all_children.num_rows=" + all_children_num_rows);

                        if (!string.IsNullOrEmpty(media_action))
                            writer.WriteLine("media_action=" + media_action);

                        if (!string.IsNullOrEmpty(content_box_font_size))
                            writer.WriteLine("content_box_font_size=" + content_box_font_size);

                        if (!string.IsNullOrEmpty(paint_icons))
                            writer.WriteLine("paint_icons=" + paint_icons);

                        if (!string.IsNullOrEmpty(background_order))
                            writer.WriteLine("background_order=" + background_order);

                        if (text_bottom.HasValue)
                            writer.WriteLine("text_bottom=" + text_bottom);

                        // Close flushes the text and releases the file before the using block
                        // ends.
                        writer.Close();
                    }
                }
                catch (Exception ex)
                {
                    // Errors are shown to the user and not rethrown, so callers cannot tell if the
                    // save failed.
                    MessageBox.Show("Impossible de sauvegarder le fichier dune_folder.txt.\n\n Message d'erreur : \n" + ex.Message);
                }
            }
            else
            {
                // Reached for a null or empty path or one that is not an existing directory;
                // nothing is written and no exception reaches the caller.
                MessageBox.Show("Le chemin est invalide !");
            }
        }


        /// <summary>
        /// Génère les attributs dune_folder.txt
        /// </summary>
        public static string GenererDuneFolders(TreeNode tArbre, ref int cols, ref int rows)
        {
            // Counts child nodes treated as files; it chooses between the movie-folder branch and
            // the subfolder-only branch below.
            int nbFiles = 0;
            // Both counters are passed by ref to every folder child in turn, so each child starts
            // from the grid size the previous sibling left here and overwrites it on return.
            int nbFoldersX = 0;
            int nbFoldersY = 0;
            // Text of the last file node seen, used as a file name relative to the folder for
            // media_url.
            string radical = "";
            // Folder path of this node; both loop branches and the check after the loop set it to
            // tArbre.FullPath, which is then used as a directory on disk.
            string chemin = "";
            bool hasNotFiles = false;

            // Children are handled first, so every subfolder's settings file is saved before this
            // folder's own.
            foreach (TreeNode node in tArbre.Nodes)
            {
                // Nodes with a colour other than black or empty count as folders; every other node
                // counts as a file and is tallied in nbFiles.
                if (node.ForeColor != Color.Empty && node.ForeColor != Color.Black)
                { 
                    // The child's returned path is thrown away on the next line; only the grid
                    // sizes it reports back are kept.
                    chemin = GenererDuneFolders(node, ref nbFoldersX, ref nbFoldersY);
                    chemin = tArbre.FullPath;

                    // A child that reports 0 in either direction, such as one with no icon and no
                    // subfolders, is ignored for both; a report of 6 and 0 leaves cols and rows
                    // unchanged.
                    if (nbFoldersX != 0 && nbFoldersY != 0)
                    {
                        // Keeps the smallest non-zero size seen among children. Example: cols 0,
                        // then children give 6 and 5, so cols ends at 5.
                        cols = nbFoldersX < cols ? nbFoldersX : cols == 0 ? nbFoldersX : cols;
                        // The minimum is taken on this call's own ref parameters, so the caller's
                        // variables, which may already hold a sibling's result, take part in the
                        // comparison.
                        rows = nbFoldersY < rows ? nbFoldersY : rows == 0 ? nbFoldersY : rows;
                    }
                }
                else
                {
                    nbFiles++;
                    radical = node.Text;
                    chemin = tArbre.FullPath;
                }
            }

            // A node with no children leaves chemin empty after the loop; with children it was
            // already set to this same FullPath.
            if (string.IsNullOrEmpty(chemin))
                chemin = tArbre.FullPath;


            // A folder with at least one file, or with no children at all, is handled as a movie
            // folder; otherwise it only holds subfolders.
            if (nbFiles >= 1 || tArbre.Nodes.Count == 0)
            {
                DuneFolder dossier;

                // An existing settings file is reloaded so its values survive; icon lookup runs
                // only for a new file.
                if (File.Exists(Path.Combine(chemin, Settings.Default.DuneFolderFilename)))
                {
                    // Keys missing from the existing file stay null, because the path constructor
                    // sets no defaults, so they stay absent after the save below unless this
                    // method sets them.
                    dossier = new DuneFolder(Path.Combine(chemin, Settings.Default.DuneFolderFilename));
                }
                else
                {
                    // A new file starts from the empty constructor's defaults; icon_path stays ""
                    // if none of the four .Icon files exists, and is then left out on save.
                    dossier = new DuneFolder();

                    // The first image found wins, in the order aai, bmp, png, jpg; the background
                    // lookup below uses the same order.
                    if (File.Exists(Path.Combine(chemin, ".Icon.aai")))
                        dossier.icon_path = ".Icon.aai";
                    else if (File.Exists(Path.Combine(chemin, ".Icon.bmp")))
                        dossier.icon_path = ".Icon.bmp";
                    else if (File.Exists(Path.Combine(chemin, ".Icon.png")))
                        dossier.icon_path = ".Icon.png";
                    else if (File.Exists(Path.Combine(chemin, ".Icon.jpg")))
                        dossier.icon_path = ".Icon.jpg";
                }

                // The layout below needs a .Background image in any of the four formats; without
                // one, only icon_valign, use_icon_view and media_url change after the
                // load-or-create step.
                if (File.Exists(Path.Combine(chemin, ".Background.aai")) ||
                    File.Exists(Path.Combine(chemin, ".Background.bmp")) ||
                    File.Exists(Path.Combine(chemin, ".Background.png")) ||
                    File.Exists(Path.Combine(chemin, ".Background.jpg")))
                {
                    // A background_path already loaded from the file is kept, even if that image
                    // no longer exists.
                    if (string.IsNullOrEmpty(dossier.background_path))
                    {
                        if (File.Exists(Path.Combine(chemin, ".Background.aai")))
                            dossier.background_path = ".Background.aai";
                        else if (File.Exists(Path.Combine(chemin, ".Background.bmp")))
                            dossier.background_path = ".Background.bmp";
                        else if (File.Exists(Path.Combine(chemin, ".Background.png")))
                            dossier.background_path = ".Background.png";
                        else if (File.Exists(Path.Combine(chemin, ".Background.jpg")))
                            dossier.background_path = ".Background.jpg";
                    }

                    // The background is set to 1920x1080 whenever a background image exists, even
                    // when a loaded file had other values.
                    dossier.background_width = 1920;
                    dossier.background_height = 1080;

                    bool hasFolders = false;
                    foreach (TreeNode node in tArbre.Nodes)
                    {
                        // Image index 0 marks a folder node here, separate from the colour test
                        // used in the first loop.
                        if (node.ImageIndex == 0)
                        {
                            hasFolders = true;
                        }
                    }

                    // One file at most and no subfolders: the background fills the screen and all
                    // on-screen elements are hidden.
                    if (!hasFolders && nbFiles <= 1)
                    {
                        // The background is placed at 0,0, and every paint flag set below is
                        // turned off.
                        dossier.background_x = 0;
                        dossier.background_y = 0;

                        dossier.caption_font_size = "small";

                        // The grid is fixed at 1x1 here, whatever the children reported.
                        dossier.num_cols = 1;
                        dossier.num_rows = 1;

                        dossier.paint_captions = "no";
                        dossier.paint_content_box_background = "no";
                        dossier.paint_help_line = "no";
                        dossier.paint_icon_selection_box = "no";
                        dossier.paint_path_box = "no";
                        dossier.paint_scrollbar = "no";
                        dossier.paint_icons = "no";
                        dossier.background_order = "after_all";

                        // Writes a second settings file in a launcher subfolder whose media_url
                        // points one level up at the single file.
                        if (!Directory.Exists(Path.Combine(chemin, Settings.Default.MovieLauncherFolder)))
                            Directory.CreateDirectory(Path.Combine(chemin, Settings.Default.MovieLauncherFolder));

                        // The launcher file starts from the empty constructor's defaults, so
                        // besides media_url it also gets the four default lines.
                        DuneFolder border = new DuneFolder();
                        // radical holds the text of the last file node seen, which here is the
                        // only file.
                        border.media_url = "../" + radical;
                        // An exception from creating the launcher directory is not caught in this
                        // method and leaves GenererDuneFolders before this folder's own file is
                        // saved.
                        border.Save(Path.Combine(chemin, Settings.Default.MovieLauncherFolder));
                    }
                    else
                    {

                        // Reached when the folder has subfolders or more than one file; a folder
                        // with subfolders and at most one file gets this layout only when the
                        // interface is hidden.
                        if (Settings.Default.UserHideDuneInterface || nbFiles > 1)
                        {
                            // Several files give a fixed 6x3 grid; otherwise the grid is one
                            // larger than the children reported. Example: nbFoldersX 5, nbFoldersY
                            // 2 gives 6x3.
                            dossier.num_cols = nbFiles > 1 ? 6 : nbFoldersX + 1;
                            dossier.num_rows = nbFiles > 1 ? 3 : nbFoldersY + 1;

                            // Captions stay on for a grid of several files and are off when the
                            // grid comes from subfolders.
                            dossier.paint_captions = nbFiles>1 ?"yes":"no";
                            dossier.paint_help_line = "no";
                            dossier.paint_path_box = "no";
                            dossier.paint_content_box_background = "no";

                            // Worked numbers: after padding, the inner area is 1918-40-25 = 1853
                            // pixels wide and 1078-40-40 = 998 high.
                            dossier.content_box_x = 1;
                            dossier.content_box_y = 1;
                            // The content box is 2 pixels smaller in each direction than the
                            // 1920x1080 background, starting at 1,1.
                            dossier.content_box_width = 1918;
                            dossier.content_box_height = 1078;
                            dossier.content_box_padding_left = 40;
                            dossier.content_box_padding_right = 25;
                            dossier.content_box_padding_top = 40;
                            dossier.content_box_padding_bottom = 40;

                            dossier.background_order = "before_all";
                        }
                        else
                        {
                            // Empty strings remove these keys from the saved file, but the zeros
                            // below are still written as key=0, because Save skips "" yet keeps
                            // any int value.
                            dossier.paint_captions = "";
                            dossier.paint_help_line = "";
                            dossier.paint_path_box = "";
                            dossier.paint_content_box_background = "";

                            dossier.content_box_x = 0;
                            dossier.content_box_y = 0;
                            dossier.content_box_width = 0;
                            dossier.content_box_height = 0;
                            dossier.content_box_padding_left = 0;
                            dossier.content_box_padding_right = 0;
                            dossier.content_box_padding_top = 0;
                            dossier.content_box_padding_bottom = 0;

                            dossier.background_order = "before_all";
                        }
                    }
                }

                // Set the default icon view property
                dossier.icon_valign = "center";
                // The list view is used only when there are several files and the interface is not
                // hidden.
                dossier.use_icon_view = nbFiles <= 1 || Settings.Default.UserHideDuneInterface ? "yes" : "no";

                // Set the media_url if needed
                if (!File.Exists(Path.Combine(chemin, ".Background.aai")) && !File.Exists(Path.Combine(chemin, ".Background.bmp")) &&
                    !File.Exists(Path.Combine(chemin, ".Background.png")) && !File.Exists(Path.Combine(chemin, ".Background.jpg")))                     
                {
                    // Auto-launch is set only with exactly one file, no background image, and the
                    // setting turned on; any other case clears it.
                    dossier.media_url = nbFiles == 1 && Settings.Default.UserAutoLaunch ? radical : "";
                }
                else
                {
                    // With a background image the folder itself never auto-launches; in the
                    // single-file case the launcher subfolder's media_url points at the file
                    // instead.
                    dossier.media_url = "";
                }
                
                // Save checks that chemin is an existing directory; for a node whose path is not
                // one, it shows a message and the walk carries on.
                dossier.Save(chemin);
                dossier = null;
            }
            else
            {
                // Marks a folder holding only subfolders; the icon step below picks its grid size
                // from this flag.
                hasNotFiles = true;
                DuneFolder dossierToDune = null;

                // Same load-or-create step as in the file branch, including the icon lookup only
                // for a new file.
                if (File.Exists(Path.Combine(chemin, Settings.Default.DuneFolderFilename)))
                {
                    dossierToDune = new DuneFolder(Path.Combine(chemin, Settings.Default.DuneFolderFilename));
                }
                else
                {
                    dossierToDune = new DuneFolder();

                    if (File.Exists(Path.Combine(chemin, ".Icon.aai")))
                        dossierToDune.icon_path = ".Icon.aai";
                    else if (File.Exists(Path.Combine(chemin, ".Icon.bmp")))
                        dossierToDune.icon_path = ".Icon.bmp";
                    else if (File.Exists(Path.Combine(chemin, ".Icon.png")))
                        dossierToDune.icon_path = ".Icon.png";
                    else if (File.Exists(Path.Combine(chemin, ".Icon.jpg")))
                        dossierToDune.icon_path = ".Icon.jpg";
                }

                // Here a background only sets its path and the 1920x1080 size; the layout below is
                // chosen by the hide-interface setting alone.
                if (File.Exists(Path.Combine(chemin, ".Background.aai")) ||
                    File.Exists(Path.Combine(chemin, ".Background.bmp")) ||
                    File.Exists(Path.Combine(chemin, ".Background.png")) ||
                    File.Exists(Path.Combine(chemin, ".Background.jpg")))
                {
                    if (string.IsNullOrEmpty(dossierToDune.background_path))
                    {
                        if (File.Exists(Path.Combine(chemin, ".Background.aai")))
                            dossierToDune.background_path = ".Background.aai";
                        else if (File.Exists(Path.Combine(chemin, ".Background.bmp")))
                            dossierToDune.background_path = ".Background.bmp";
                        else if (File.Exists(Path.Combine(chemin, ".Background.png")))
                            dossierToDune.background_path = ".Background.png";
                        else if (File.Exists(Path.Combine(chemin, ".Background.jpg")))
                            dossierToDune.background_path = ".Background.jpg";
                    }

                    dossierToDune.background_width = 1920;
                    dossierToDune.background_height = 1080;
                }

                // icon_valign is left alone in this branch, so it keeps the loaded value or the
                // default "top", unlike the file branch, which always sets "center".
                if (Settings.Default.UserHideDuneInterface)
                {
                    // Grid is one larger than the children reported in both directions.
                    dossierToDune.num_cols = nbFoldersX + 1;
                    dossierToDune.num_rows = nbFoldersY + 1;

                    // Only this branch reads UserShowCaptions; the file branch derives captions
                    // from the file count.
                    dossierToDune.paint_captions = Settings.Default.UserShowCaptions ? "yes" : "no";
                    dossierToDune.paint_help_line = "no";
                    dossierToDune.paint_path_box = "no";
                    dossierToDune.paint_content_box_background = "no";

                    dossierToDune.content_box_x = 1;
                    dossierToDune.content_box_y = 1;
                    dossierToDune.content_box_width = 1918;
                    dossierToDune.content_box_height = 1078;
                    dossierToDune.content_box_padding_left = 40;
                    dossierToDune.content_box_padding_right = 25;
                    dossierToDune.content_box_padding_top = 40;
                    dossierToDune.content_box_padding_bottom = 40;

                    dossierToDune.background_order = "before_all";
                }
                else
                {
                    dossierToDune.icon_valign = "center";
                    dossierToDune.use_icon_view = "yes";
                    // When the interface is shown, the grid equals what the children reported,
                    // with no extra cell.
                    dossierToDune.num_cols = nbFoldersX;
                    // A folder whose children all reported 0 gets num_cols=0 and num_rows=0
                    // written, since Save keeps zero values.
                    dossierToDune.num_rows = nbFoldersY;
                    dossierToDune.icon_top = 15;
                    dossierToDune.icon_bottom = 0;
                    dossierToDune.caption_font_size = "small";

                    dossierToDune.paint_captions = "";
                    dossierToDune.paint_help_line = "";
                    dossierToDune.paint_path_box = "";
                    dossierToDune.paint_content_box_background = "";

                    dossierToDune.content_box_x = 0;
                    dossierToDune.content_box_y = 0;
                    dossierToDune.content_box_width = 0;
                    dossierToDune.content_box_height = 0;
                    dossierToDune.content_box_padding_left = 0;
                    dossierToDune.content_box_padding_right = 0;
                    dossierToDune.content_box_padding_top = 0;
                    dossierToDune.content_box_padding_bottom = 0;

                    dossierToDune.background_order = "before_all";
                }

                dossierToDune.Save(chemin);
                dossierToDune = null;
            }

            // This step sets cols and rows for the caller on every path: from the icon size, from
            // the children's values, or from those again after an exception.
            try
            {
                Bitmap icon = null;

                try
                {
                    // Reads back the file just saved, so the icon it names is used first before
                    // searching for fallback images.
                    if (File.Exists(Path.Combine(chemin, Settings.Default.DuneFolderFilename)))
                    {
                        // If the save above failed, this reads whatever file was already there, or
                        // nothing if none existed.
                        DuneFolder dune = new DuneFolder(Path.Combine(chemin, Settings.Default.DuneFolderFilename));

                        // Path.Combine returns icon_path itself when it is rooted, so both
                        // relative and absolute icon paths work here.
                        if (!string.IsNullOrEmpty(dune.icon_path) && File.Exists(Path.Combine(chemin, dune.icon_path)))
                        {
                            icon = ImageTools.LoadBitmap(Path.Combine(chemin, dune.icon_path));
                        }
                    }

                    // Reached when no icon was loaded from the saved file's icon_path, for example
                    // when that key is absent or the file it names is missing; the search order
                    // matches the one used when creating the file.
                    if (icon == null)
                    {
                        if (File.Exists(Path.Combine(chemin, ".Icon.aai")))
                            icon = ImageTools.LoadBitmap(Path.Combine(chemin, ".Icon.aai"));
                        else if (File.Exists(Path.Combine(chemin, ".Icon.bmp")))
                            icon = ImageTools.LoadBitmap(Path.Combine(chemin, ".Icon.bmp"));
                        else if (File.Exists(Path.Combine(chemin, ".Icon.png")))
                            icon = ImageTools.LoadBitmap(Path.Combine(chemin, ".Icon.png"));
                        else if (File.Exists(Path.Combine(chemin, ".Icon.jpg")))
                            icon = ImageTools.LoadBitmap(Path.Combine(chemin, ".Icon.jpg"));
                    }

                }
                catch (Exception)
                { }

                // Colonnes et lignes selon la taille de l'icône, 200x200 ou autre
                if (icon != null)
                {
                    // Example for a folder of subfolders: a 200x150 icon gives 6 columns and 2
                    // rows.
                    if (hasNotFiles)
                    {
                        // A 200-pixel width gives 6 columns, any other gives 5; height works the
                        // same way for 3 or 2 rows.
                        cols = icon.Width == 200 ? 6 : 5;
                        rows = icon.Height == 200 ? 3 : 2;
                    }
                    else
                    {
                        // Here cols holds what the caller passed in, possibly lowered by this
                        // folder's own subfolders, so the result can depend on a sibling handled
                        // earlier.
                        if (icon.Width == 200 && icon.Height == 200)
                        {
                            // With 200x200 icons, a 5 column or 2 row value from the children is
                            // kept; anything else becomes 6 or 3.
                            cols = cols != 5 ? 6 : 5;
                            rows = rows != 2 ? 3 : 2;
                        }
                        else
                        {
                            // Any icon that is not exactly 200x200, such as 200x150, gives 5x2 for
                            // a folder with files.
                            cols = 5;
                            rows = 2;
                        }
                    }
                    // Only the size was needed, so the bitmap is released right away.
                    icon.Dispose();
                }
                else
                {
                    // Without an icon, the grid reported by the children is passed up unchanged,
                    // which is 0 for a folder without subfolders.
                    cols = nbFoldersX;
                    rows = nbFoldersY;
                }

            }
            catch (Exception)
            {
                // An exception while measuring the icon falls back to the children's grid, the
                // same as having no icon.
                cols = nbFoldersX;
                rows = nbFoldersY;
            }

            // The recursive call above discards this value and keeps only cols and rows; chemin
            // always ends as this node's FullPath.
            return chemin;
        }
    }
}

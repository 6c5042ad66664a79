/*
 * A modal editor for one Synopsis. The constructor copies the synopsis's text, video format, size
 * and track lists into the controls, then registers all fourteen editable controls in
 * _controlProps with a private copy of the synopsis font and the template's font for that field.
 * The font and colour menu items change only that copy, and only btnOK_Click writes text, tracks
 * and fonts back to the synopsis, which the caller reads through Synopsis. The textbox menu adds
 * editing commands, and both menus find their target through GetControl. Every handler that looks
 * up _controlProps relies on the constructor having registered the control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

namespace Dune_Explorer.Forms
{
    using Class;

    public partial class frmEditSynopsis : Form
    {
        private readonly ResourceManager _resources;
        /// <summary>
        /// The instance passed to the constructor, or a new one when that was null; it is written
        /// to only in btnOK_Click.
        /// </summary>
        private readonly Synopsis _synopsis;
        /// <summary>
        /// One entry per registered control: the ten text fields, the video format and size boxes,
        /// and both track lists. The indexer used by the lookups throws KeyNotFoundException for
        /// any control not in it.
        /// </summary>
        private readonly Dictionary<Control, FontProps> _controlProps = new Dictionary< Control, FontProps >();

        /// <summary>
        /// Holds a per-field font override and its fallback; a null SynopsisFont means the field
        /// has no override of its own.
        /// </summary>
        private class FontProps
        {
            /// <summary>
            /// Not readonly because UpdateFont and UpdateColor fill it in on the first change.
            /// </summary>
            public SynopsisFont SynopsisFont;
            public readonly SynopsisFont TemplateFont;

            public FontProps( SynopsisFont synopsisFont, SynopsisFont templateFont )
            {
                this.SynopsisFont = synopsisFont;
                this.TemplateFont = templateFont;
            }
        }

        /// <summary>
        /// synoTemplate is dereferenced on every path, so it must not be null; syno may be null.
        /// When syno is given, the seven fields that are trimmed must not be null, because Trim is
        /// called on them.
        /// </summary>
        public frmEditSynopsis( DuneSyno synoTemplate, Synopsis syno )
        {
            // Creates the controls; every assignment below needs them to exist.
            this.InitializeComponent();

            _resources = new ResourceManager( "Dune_Explorer.Forms.Messages", System.Reflection.Assembly.GetExecutingAssembly() );

            _synopsis = syno;

            if( _synopsis != null )
            {
                this.tbxTitle.Text = _synopsis.Title.Trim();
                this.tbxOriginalTitle.Text = _synopsis.OriginalTitle.Trim();
                this.tbxDirectors.Text = _synopsis.Director.Trim();
                this.tbxCast.Text = _synopsis.Cast.Trim();
                this.tbxYear.Text = _synopsis.Year.Trim();
                this.tbxPlot.Text = _synopsis.Plot.Trim();
                this.tbxGenres.Text = _synopsis.Genres.Trim();
                // Duration, Specs and Custom are shown as stored, without trimming.
                this.tbxDuration.Text = _synopsis.Duration;
                this.tbxSpecs.Text = _synopsis.Specs;
                this.tbxCustomField.Text = _synopsis.Custom;

                if( _synopsis.VideoInfo != null )
                {
                    this.tbxVideoFormat.Text = _synopsis.VideoInfo.VideoFormat;
                    this.tbxVideoSize.Text = _synopsis.VideoInfo.VideoSize;

                    if( _synopsis.VideoInfo.AudioLanguages != null )
                    {
                        // Column 0 holds the language and column 1 the format; btnOK_Click and
                        // lstAudios_DoubleClick read the columns in that order.
                        foreach( var file in _synopsis.VideoInfo.AudioLanguages )
                        {
                            var item = new ListViewItem( file.Language );
                            item.SubItems.Add( file.AudioFormat );
                            this.lstAudios.Items.Add( item );
                        }
                    }

                    if( _synopsis.VideoInfo.SubtitlesLanguage != null )
                    {
                        // One row per subtitle language string.
                        foreach( var file in _synopsis.VideoInfo.SubtitlesLanguage.Language )
                        {
                            var item = new ListViewItem( file );
                            this.lstSubtitles.Items.Add( item );
                        }
                    }
                }
            }
            else
            {
                // A blank synopsis, so the font registration below and btnOK_Click always have an
                // object to read and write.
                _synopsis = new Synopsis();
            }

            // Each control is registered exactly once on every path through the constructor; a
            // second registration would throw.
            this.SetControlProps( this.tbxTitle, _synopsis.TitleFont, synoTemplate.Title );
            this.SetControlProps( this.tbxOriginalTitle, _synopsis.OriginalTitleFont, synoTemplate.OriginalTitle );
            this.SetControlProps( this.tbxDirectors, _synopsis.DirectorFont, synoTemplate.Director );
            this.SetControlProps( this.tbxCast, _synopsis.CastFont, synoTemplate.Cast );
            this.SetControlProps( this.tbxYear, _synopsis.YearFont, synoTemplate.Year );
            this.SetControlProps( this.tbxPlot, _synopsis.PlotFont, synoTemplate.Plot );
            this.SetControlProps( this.tbxGenres, _synopsis.GenresFont, synoTemplate.Genre );
            this.SetControlProps( this.tbxDuration, _synopsis.DurationFont, synoTemplate.Duration );
            this.SetControlProps( this.tbxSpecs, _synopsis.SpecsFont, synoTemplate.Specs );
            this.SetControlProps( this.tbxCustomField, _synopsis.CustomFont, synoTemplate.CustomField );
            
            // Without VideoInfo, or with a null track list, the control gets a null override and
            // falls back to the template font.
            if( _synopsis.VideoInfo != null )
            {
                this.SetControlProps( this.tbxVideoFormat, _synopsis.VideoInfo.VideoFormatFont, synoTemplate.VideoFormat );
                this.SetControlProps( this.tbxVideoSize, _synopsis.VideoInfo.VideoSizeFont, synoTemplate.VideoSize );

                if( _synopsis.VideoInfo.AudioLanguages != null )
                {
                    this.SetControlProps( this.lstAudios, _synopsis.VideoInfo.AudioLanguagesFont, synoTemplate.AudioFormatLanguage );
                }
                else
                {
                    this.SetControlProps( this.lstAudios, null, synoTemplate.AudioFormatLanguage );
                }

                if( _synopsis.VideoInfo.SubtitlesLanguage != null )
                {
                    this.SetControlProps( this.lstSubtitles, _synopsis.VideoInfo.SubtitlesLanguageFont, synoTemplate.SubtitleLanguages );
                }
                else
                {
                    this.SetControlProps( this.lstSubtitles, null, synoTemplate.SubtitleLanguages );
                }
            }
            else
            {
                this.SetControlProps( this.tbxVideoFormat, null, synoTemplate.VideoFormat );
                this.SetControlProps( this.tbxVideoSize, null, synoTemplate.VideoSize );
                this.SetControlProps( this.lstAudios, null, synoTemplate.AudioFormatLanguage );
                this.SetControlProps( this.lstSubtitles, null, synoTemplate.SubtitleLanguages );
            }
        }

        /// <summary>
        /// Returns the edited instance; it holds the user's changes only if OK was clicked.
        /// </summary>
        public Synopsis Synopsis
        {
            get { return _synopsis; }
        }

        /// <summary>
        /// TextBoxes get the editing menu, ListViews get the font and colour menu, and any other
        /// control gets no menu but is still registered.
        /// </summary>
        private void SetControlProps( Control control, SynopsisFont synopsisFont, SynopsisFont templateFont )
        {
            if( control is TextBox )
            {
                // Mono's TextBox shows its own ContextMenu instead of the strip.
                control.ContextMenu = null;
                control.ContextMenuStrip = this.contextMenuStripTextBox;
            }
            else if( control is ListView )
            {
                control.ContextMenuStrip = this.contextMenuStripListView;
            }

            // Dictionary.Add throws on a duplicate key, so calling this twice for the same control
            // fails. The editor works on a copy of the synopsis's font, so only OK brings a change back.
            _controlProps.Add( control, new FontProps( synopsisFont == null ? null : SynopsisFont.Create( synopsisFont ), templateFont ) );
        }

        /// <summary>
        /// Returns the override if one exists. Otherwise it returns the template font when
        /// useTemplate is true, which seeds the dialogs, or null when it is false, which
        /// btnOK_Click stores to mean no override. For example, an untouched tbxYear gives the font
        /// dialog the template's year font, and OK writes YearFont as null.
        /// </summary>
        private SynopsisFont GetControlProps( Control control, bool useTemplate )
        {
            var fontProp = _controlProps[ control ];
            var font = fontProp.SynopsisFont;

            if( font == null )
            {
                if( !useTemplate )
                {
                    return null;
                }

                font = fontProp.TemplateFont;
            }

            return font;
        }

        /// <summary>
        /// The override is created from the template the first time the font changes, and later
        /// changes edit that same copy. After that, GetControlProps with useTemplate false returns
        /// non-null, so OK saves it.
        /// </summary>
        private void UpdateFont( Control control, System.Drawing.Font font )
        {
            var fontProp = _controlProps[ control ];

            if( fontProp.SynopsisFont == null )
            {
                fontProp.SynopsisFont = SynopsisFont.Create( fontProp.TemplateFont );
            }

            SynopsisExtension.SetFontInPoints( fontProp.SynopsisFont, font );
        }

        /// <summary>
        /// Creates the override the same way as UpdateFont, so changing only the colour still
        /// stores a full copy of the template's font settings along with the new colour.
        /// </summary>
        private void UpdateColor( Control control, System.Drawing.Color color )
        {
            var fontProp = _controlProps[ control ];

            if( fontProp.SynopsisFont == null )
            {
                fontProp.SynopsisFont = SynopsisFont.Create( fontProp.TemplateFont );
            }

            fontProp.SynopsisFont.FontColor = ImageColor.Create( color );
        }

        #region Event Handlers

        /// <summary>
        /// The button's DialogResult is OK, so this runs just before the dialog closes. Text is
        /// written back without trimming.
        /// </summary>
        private void btnOK_Click( object sender, EventArgs e )
        {
            _synopsis.Title = this.tbxTitle.Text;
            _synopsis.TitleFont = this.GetControlProps( this.tbxTitle, false );
            _synopsis.OriginalTitle = this.tbxOriginalTitle.Text;
            _synopsis.OriginalTitleFont = this.GetControlProps( this.tbxOriginalTitle, false );
            _synopsis.Director = this.tbxDirectors.Text;
            _synopsis.DirectorFont = this.GetControlProps( this.tbxDirectors, false );
            _synopsis.Cast = this.tbxCast.Text;
            _synopsis.CastFont = this.GetControlProps( this.tbxCast, false );
            _synopsis.Year = this.tbxYear.Text;
            _synopsis.YearFont = this.GetControlProps( this.tbxYear, false );
            _synopsis.Plot = this.tbxPlot.Text;
            _synopsis.PlotFont = this.GetControlProps( this.tbxPlot, false );
            _synopsis.Genres = this.tbxGenres.Text;
            _synopsis.GenresFont = this.GetControlProps( this.tbxGenres, false );
            _synopsis.Duration = this.tbxDuration.Text;
            _synopsis.DurationFont = this.GetControlProps( this.tbxDuration, false );
            _synopsis.Specs = this.tbxSpecs.Text;
            _synopsis.SpecsFont = this.GetControlProps( this.tbxSpecs, false );
            _synopsis.Custom = this.tbxCustomField.Text;
            _synopsis.CustomFont = this.GetControlProps( this.tbxCustomField, false );

            // VideoInfo is rebuilt when the synopsis had one or at least one video field or track
            // list has content, so emptied fields and removed tracks stay gone.
            if( _synopsis.VideoInfo != null ||
                !string.IsNullOrEmpty( this.tbxVideoFormat.Text ) ||
                !string.IsNullOrEmpty( this.tbxVideoSize.Text ) ||
                this.lstAudios.Items.Count > 0 ||
                this.lstSubtitles.Items.Count > 0 )
            {
                // Audio is built with the format column first and the language column second.
                var audios = from ListViewItem lvi in this.lstAudios.Items
                    select new Audio( lvi.SubItems[ 1 ].Text, lvi.Text );
                var audioList = audios.ToList();
                var subtitles = from ListViewItem lvi in this.lstSubtitles.Items
                    select lvi.Text;
                var sub = new Subtitles( subtitles.ToList() );

                // A new MovieFile replaces any previous one, built with an empty first argument
                // and the current rows; empty lists are passed when no rows remain.
                _synopsis.VideoInfo = new MovieFile( "", this.tbxVideoFormat.Text, this.tbxVideoSize.Text, audioList, sub );

                // Fetched without template fallback, so fields whose font was never changed store
                // null.
                _synopsis.VideoInfo.VideoFormatFont = this.GetControlProps( this.tbxVideoFormat, false );
                _synopsis.VideoInfo.VideoSizeFont = this.GetControlProps( this.tbxVideoSize, false );
                _synopsis.VideoInfo.AudioLanguagesFont = this.GetControlProps( this.lstAudios, false );
                _synopsis.VideoInfo.SubtitlesLanguageFont = this.GetControlProps( this.lstSubtitles, false );
            }
        }

        /// <summary>
        /// Appends a row only when the audio dialog returns OK; the dialog is disposed in either
        /// case.
        /// </summary>
        private void btnAddAudio_Click( object sender, EventArgs e )
        {
            var newAudio = new frmNewAudio();

            if( newAudio.ShowDialog() == DialogResult.OK )
            {
                var item = new ListViewItem( newAudio.AudioLanguage );
                item.SubItems.Add( newAudio.AudioFormat );
                this.lstAudios.Items.Add( item );
            }
            newAudio.Dispose();
        }

        /// <summary>
        /// Same flow as btnAddAudio_Click for a single subtitle language column.
        /// </summary>
        private void btnAddSubtitle_Click( object sender, EventArgs e )
        {
            var newSubtitle = new frmNewSubtitle();

            if( newSubtitle.ShowDialog() == DialogResult.OK )
            {
                var item = new ListViewItem( newSubtitle.SubtitleLanguage );
                this.lstSubtitles.Items.Add( item );
            }
            newSubtitle.Dispose();
        }

        /// <summary>
        /// Removes every selected row; nothing happens when nothing is selected.
        /// </summary>
        private void btnRemoveAudio_Click( object sender, EventArgs e )
        {
            if( this.lstAudios.SelectedItems.Count > 0 )
            {
                foreach( ListViewItem item in this.lstAudios.SelectedItems )
                {
                    this.lstAudios.Items.Remove( item );
                }
            }
        }

        private void btnRemoveSubtitle_Click( object sender, EventArgs e )
        {
            if( this.lstSubtitles.SelectedItems.Count > 0 )
            {
                foreach( ListViewItem item in this.lstSubtitles.SelectedItems )
                {
                    this.lstSubtitles.Items.Remove( item );
                }
            }
        }

        /// <summary>
        /// Acts only when exactly one row is selected. It prefills the dialog from both columns
        /// and, on OK, edits that row in place, keeping its position.
        /// </summary>
        private void lstAudios_DoubleClick( object sender, EventArgs e )
        {
            if( this.lstAudios.SelectedItems.Count == 1 )
            {
                var newAudio = new frmNewAudio
                {
                    AudioLanguage = this.lstAudios.SelectedItems[ 0 ].SubItems[ 0 ].Text,
                    AudioFormat = this.lstAudios.SelectedItems[ 0 ].SubItems[ 1 ].Text
                };

                if( newAudio.ShowDialog() == DialogResult.OK )
                {
                    this.lstAudios.SelectedItems[ 0 ].SubItems[ 0 ].Text = newAudio.AudioLanguage;
                    this.lstAudios.SelectedItems[ 0 ].SubItems[ 1 ].Text = newAudio.AudioFormat;
                }
                newAudio.Dispose();
            }
        }

        /// <summary>
        /// Edits the single selected subtitle row in place, with the same rules as
        /// lstAudios_DoubleClick.
        /// </summary>
        private void lstSubtitles_DoubleClick( object sender, EventArgs e )
        {
            if( this.lstSubtitles.SelectedItems.Count == 1 )
            {
                var newSubtitle = new frmNewSubtitle
                {
                    SubtitleLanguage = this.lstSubtitles.SelectedItems[ 0 ].SubItems[ 0 ].Text
                };

                if( newSubtitle.ShowDialog() == DialogResult.OK )
                {
                    this.lstSubtitles.SelectedItems[ 0 ].SubItems[ 0 ].Text = newSubtitle.SubtitleLanguage;
                }
                newSubtitle.Dispose();
            }
        }

        /// <summary>
        /// Runs each time the menu opens, so the item states match the textbox it was opened on.
        /// For example, with no selection, Cut, Copy and Delete are disabled. Items are looked up
        /// by their Name, which must equal the field name given by nameof.
        /// </summary>
        private void contextMenuStripTextBox_Opening( object sender, CancelEventArgs e )
        {
            // Leaves the items unchanged when the menu's source is not a TextBox.
            var control = this.GetControl( sender ) as TextBox;
            if( control == null )
                return;

            this.contextMenuStripTextBox.Items[ nameof( this.Undo ) ].Enabled = control.CanUndo;
            this.contextMenuStripTextBox.Items[ nameof( this.Cut ) ].Enabled = control.SelectedText.Length > 0;
            this.contextMenuStripTextBox.Items[ nameof( this.Copy ) ].Enabled = control.SelectedText.Length > 0;
            this.contextMenuStripTextBox.Items[ nameof( this.Delete ) ].Enabled = control.SelectedText.Length > 0;
            this.contextMenuStripTextBox.Items[ nameof( this.Paste ) ].Enabled = Clipboard.ContainsText();
            this.contextMenuStripTextBox.Items[ nameof( this.SelectAll ) ].Enabled = control.Text.Length > 0;
        }

        private void Undo_Click( object sender, EventArgs e )
        {
            var control = this.GetControl( sender ) as TextBox;
            if( control == null )
                return;

            control.Undo();
        }

        private void Cut_Click( object sender, EventArgs e )
        {
            var control = this.GetControl( sender ) as TextBox;
            if( control == null )
                return;

            control.Cut();
        }

        private void Copy_Click( object sender, EventArgs e )
        {
            var control = this.GetControl( sender ) as TextBox;
            if( control == null )
                return;

            control.Copy();
        }

        private void Paste_Click( object sender, EventArgs e )
        {
            var control = this.GetControl( sender ) as TextBox;
            if( control == null )
                return;

            control.Paste();
        }

        /// <summary>
        /// Deletes by rebuilding Text without the selected span, then puts the caret where the span
        /// began. For example, in "abcdef" with start 2 and length 3 the text becomes "abf" with
        /// the caret at 2; with length 0 the text is unchanged.
        /// </summary>
        private void Delete_Click( object sender, EventArgs e )
        {
            var control = this.GetControl( sender ) as TextBox;
            if( control == null )
                return;

            int start = control.SelectionStart;
            int length = control.SelectionLength;
            
            control.Text = control.Text.Remove( start, length );
            control.SelectionStart = start;
        }

        private void SelectAll_Click( object sender, EventArgs e )
        {
            var control = this.GetControl( sender ) as TextBox;
            if( control == null )
                return;

            control.SelectAll();
        }

        /// <summary>
        /// Shared by TextFont and TextFont1, so it serves both text boxes and track lists. The
        /// dialog starts from the override or template font in points, and cancelling creates no
        /// override.
        /// </summary>
        private void TextFont_Click( object sender, EventArgs e )
        {
            var control = this.GetControl( sender );
            if( control == null )
                return;

            var fontDialog = new FontDialog { Font = SynopsisExtension.GetFontInPoints( this.GetControlProps( control, true ) ) };
            
            if( fontDialog.ShowDialog() == DialogResult.OK )
            {
                this.UpdateFont( control, fontDialog.Font );
            }
        }

        private void TextColor_Click( object sender, EventArgs e )
        {
            var control = this.GetControl( sender );
            if( control == null )
                return;

            // The setting stores colours as integer strings. At most 16 are read, and int.Parse
            // throws FormatException on an entry that is not a number.
            var colors = Properties.Settings.Default.UserTextColors.Cast<string>().Take( 16 ).Select( int.Parse ).ToArray();

            var colorDialog = new ColorDialog
            {
                Color = this.GetControlProps( control, true ).FontColor.Color,
                AllowFullOpen = true,
                FullOpen = true,
                AnyColor = true,
                SolidColorOnly = true,
                CustomColors = colors
            };

            // Only on OK is the colour stored. The dialog's custom colours then replace the saved
            // list, capped at 16 entries, and settings are saved so the next colour dialog shows
            // them.
            if( colorDialog.ShowDialog() == DialogResult.OK )
            {
                this.UpdateColor( control, colorDialog.Color );

                Properties.Settings.Default.UserTextColors.Clear();
                Properties.Settings.Default.UserTextColors.AddRange( colorDialog.CustomColors.Select( col => col.ToString() ).Take( 16 ).ToArray() );
                Properties.Settings.Default.Save();
            }
        }
        #endregion

        /// <summary>
        /// The Opening handler receives the strip and the Click handlers receive a menu item, so
        /// both are resolved to the owning strip. Its SourceControl is the control the menu was
        /// opened on, which lets one strip serve every textbox. Any other sender, or an item not
        /// owned by a ContextMenuStrip, gives null.
        /// </summary>
        private Control GetControl( object sender )
        {
            var strip = sender as ContextMenuStrip;

            if( strip == null )
            {
                var item = sender as ToolStripMenuItem;

                if( item == null )
                    return null;

                strip = item.Owner as ContextMenuStrip;

                if( strip == null )
                    return null;
            }

            return strip.SourceControl;
        }
    }
}

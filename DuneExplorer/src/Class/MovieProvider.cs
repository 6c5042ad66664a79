/*
 * Scrapes movie details from web pages, using regular expressions taken from a per-provider
 * configuration. Search walks each enabled search URL and follows result pages while a next-page
 * marker appears. It keeps matches whose titles look close enough and wraps each one in a
 * MovieInfoSearchResult, whose Link holds newline-separated detail-page URLs. Calling GetMovieInfo
 * on a result leads back into Get. Get fetches those pages in turn and fills each field of a
 * MovieInfo, stopping once a plot is found. Images are kept as URLs and downloaded only when
 * GetImage asks for them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Web;

namespace Dune_Explorer.Class {
    public class MovieProvider : BaseMovieProvider {
        #region Variables
        /// <summary>
        /// Passed to every URLGet call made by Search and Get.
        /// </summary>
        private WebProxy _oWebProxy = new WebProxy();
        private string _sPatternCoverUrl;
        private string _sPatternDirectors;
        private string _sPatternGenre;
        private string _sPatternHowGotoCoverUrl;
        private string _sPatternOriginalTitle;
        private string _sPatternPlot;
        private string _sPatternRuntime;
        private string _sPatternTitle;
        private string _sPatternYear;
        #endregion

        #region Public properties

        public string Homepage {
            // Tabs, spaces and line breaks around the configured value are removed.
            get { return OConfig.HomePage.Trim("\t \r\n".ToCharArray()); }
        }

        public WebProxy Proxy {
            get { return _oWebProxy; }
            set { _oWebProxy = value; }
        }

        public bool SupportsRating {
            get { return OConfig.SupportsRating; }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Walks the links in result.Link in order. Empty entries are dropped, so the trailing
        /// newline that Search appends adds no extra fetch. Title, year, runtime, genres and people
        /// are filled from the first page that yields them. A later page can replace the plot only
        /// with a longer one. Background and cover lists are rebuilt from each page.
        /// </summary>
        private IMovieInfo Get(MovieInfoSearchResult result, string language) {
            var info = new MovieInfo();

            foreach (var link in result.Link.Split("\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries)) {
                var sResult = mUtils.URLGet(link, Proxy, OConfig.Content_Encoding);

                // A page that could not be fetched is skipped, and the next link is tried.
                if (sResult == null)
                    continue;
                if (string.IsNullOrEmpty(info.Title))
                    info.Title = WebUtility.HtmlDecode(mUtils.GetRegexResult(sResult, _sPatternTitle));

                if (string.IsNullOrEmpty(info.OriginalTitle))
                    info.OriginalTitle = WebUtility.HtmlDecode(mUtils.GetRegexResult(sResult, _sPatternOriginalTitle, info.Title));

                if (string.IsNullOrEmpty(info.Year))
                    info.Year = mUtils.GetRegexResult(sResult, _sPatternYear);

                if (string.IsNullOrEmpty(info.Runtime))
                    info.Runtime = mUtils.TransformRuntime(mUtils.GetRegexResult(sResult, _sPatternRuntime));

                // The line-break and tab replacements apply only to this copy, which feeds the
                // plot pattern, so a plot spread over several lines can be matched as one run of
                // text; all other patterns keep reading the raw page.
                var sCleanResult = sResult;

                if (OConfig.ReplaceLFbySpaceBeforeRegExpPlot)
                    sCleanResult = sCleanResult.Replace("\n", " ");

                if (OConfig.ReplaceCRbySpaceBeforeRegExpPlot)
                    sCleanResult = sCleanResult.Replace("\r", " ");

                if (OConfig.ReplaceTBbySpaceBeforeRegExpPlot)
                    sCleanResult = sCleanResult.Replace("\t", " ");

                if (SupportsPlot) {
                    if (string.IsNullOrEmpty(info.Plot)) {
                        info.Plot = mUtils.TrimPlot(mUtils.StripHTML(WebUtility.HtmlDecode(mUtils.GetRegexResult(sCleanResult, _sPatternPlot))));
                    } else {
                        var checkplot = mUtils.TrimPlot(mUtils.StripHTML(WebUtility.HtmlDecode(mUtils.GetRegexResult(sCleanResult, _sPatternPlot))));
                        // For example, a 40-character plot from the first page gives way to a
                        // 300-character one from the second page, and Description is then cut
                        // again from the new plot.
                        if (checkplot.Length > info.Plot.Length)
                            info.Plot = checkplot;
                    }
                    info.Description = mUtils.TrimPlot(info.Plot, 128);
                } else {
                    // With plots unsupported, Plot stays empty, so the early exit at the end of
                    // the loop never fires and every link is fetched.
                    info.Plot = "";
                    info.Description = "";
                }

                // The configured separator is turned into a comma, then the text is split on
                // commas and each piece is trimmed. For example, "Drama / Crime" with separator "
                // / " becomes "Drama,Crime", then ["Drama", "Crime"]. Split always returns at
                // least one entry, so after one page the list counts as filled even if that entry
                // is empty.
                if (info.Genres == null || !info.Genres.Any()) {
                    var genres = new List<string>();
                    var sTmp = mUtils.GetRegexResult(sResult, _sPatternGenre, OConfig.Genres_MultipleMatches);

                    if (!string.IsNullOrEmpty(OConfig.Genres_Separator))
                        sTmp = sTmp.Replace(OConfig.Genres_Separator, ",");

                    genres.AddRange(mUtils.StripHTML(WebUtility.HtmlDecode(sTmp)).Split(new[] {','}));

                    for (var i = 0; i < genres.Count; i++)
                        genres[i] = genres[i].Trim();

                    info.Genres = genres;
                }

                // Directors and actors follow the same split-and-trim scheme as genres. The actors
                // pattern is read from OConfig on each call rather than from a cached field. When
                // cast is unsupported, both lists are set to null.
                if (SupportsCastAndDirector) {
                    if (info.Directors == null || info.Directors.Count == 0) {
                        var directors = new List<string>();
                        var sTmp = mUtils.GetRegexResult(sResult, _sPatternDirectors, OConfig.Directors_MultipleMatches);

                        if (!string.IsNullOrEmpty(OConfig.Directors_Separator))
                            sTmp = sTmp.Replace(OConfig.Directors_Separator, ",");

                        directors.AddRange(mUtils.StripHTML(WebUtility.HtmlDecode(sTmp)).Split(new[] { ',' }));

                        for (var i = 0; i < directors.Count; i++)
                            directors[i] = directors[i].Trim();

                        info.Directors = directors;
                    }

                    if (info.Actors == null || info.Actors.Count == 0) {
                        var actors = new List<string>();
                        var sTmp = mUtils.GetRegexResult(sResult, OConfig.RegExp_Actors, OConfig.Actors_MultipleMatches);

                        if (!string.IsNullOrEmpty(OConfig.Actors_Separator))
                            sTmp = sTmp.Replace(OConfig.Actors_Separator, ",");

                        actors.AddRange(mUtils.StripHTML(WebUtility.HtmlDecode(sTmp)).Split(new[] { ',' }));

                        for (var i = 0; i < actors.Count; i++)
                            actors[i] = actors[i].Trim();

                        info.Actors = actors;
                    }
                } else {
                    info.Directors = null;
                    info.Actors = null;
                }

                // A rating found on an earlier page is kept. Each configured pattern is tried in
                // order and the first result that parses as a float wins.
                info.Rating = info.Rating ?? "";
                if (SupportsRating && string.IsNullOrEmpty(info.Rating)) {
                    foreach (var t in OConfig.RegExp_Rating) {
                        var sTmp = mUtils.TransformRating(mUtils.GetRegexResult(sResult, t), OConfig.RatingRate);
                        float dummy;
                        if (!float.TryParse(sTmp, out dummy))
                            continue;
                        // The stored rating always uses a dot as its decimal mark, so "7,5" is
                        // kept as "7.5".
                        info.Rating = sTmp.Replace(",", ".");
                        break;
                    }
                }

                // Unreachable links are blanked rather than removed, so the count and the indexes
                // stay aligned with the matched list; GetImage returns null for a blank entry.
                if (SupportsBackground) {
                    var BackgroundLinkFront = new List<string>();
                    var sTmp = mUtils.GetRegexResult(sResult, OConfig.RegExp_BackgroundLink, OConfig.Background_MultipleMatches);
                    BackgroundLinkFront.AddRange(mUtils.StripHTML(WebUtility.HtmlDecode(sTmp)).Split(new[] { ',' }));

                    for (var i = 0; i < BackgroundLinkFront.Count; i++) {
                        BackgroundLinkFront[i] = BackgroundLinkFront[i].Trim();
                        if (!mUtils.URLFileExists(BackgroundLinkFront[i]))
                            BackgroundLinkFront[i] = "";
                    }
                    info.BackgroundLinkFront = BackgroundLinkFront;
                } else
                    info.BackgroundLinkFront = null;

                // There are two sources for covers. One is a direct URL found on the page, kept
                // only if it exists. The other is a fragment found by _sPatternCoverUrl and placed
                // into the {0} slot of _sPatternHowGotoCoverUrl, which points to a second page.
                // That second page is fetched and scanned for a comma-separated list of larger
                // images.
                if (SupportsCover) {
                    var sCoverUrl = mUtils.GetRegexResult(sResult, OConfig.RegExp_CoverLinkFront);
                    if (!mUtils.URLFileExists(sCoverUrl))
                        sCoverUrl = "";

                    var sCoverLinkFront = mUtils.GetRegexResult(sResult, _sPatternCoverUrl);

                    if (!string.IsNullOrEmpty(sCoverLinkFront)) {
                        var foundHiresImage = false;

                        sCoverLinkFront =
                           mUtils.GetRegexResult(mUtils.URLGet(string.Format(_sPatternHowGotoCoverUrl, sCoverLinkFront), Proxy, OConfig.Content_Encoding),
                                                 OConfig.RegExp_CoverLinkFront2, OConfig.Cover_MultipleMatches);

                        var sList = new List<string>();
                        sList.AddRange(mUtils.StripHTML(WebUtility.HtmlDecode(sCoverLinkFront)).Split(new[] { ',' }));

                        for (var t = 0; t <= sList.Count - 1; t++) {
                            sList[t] = sList[t].Trim();
                            if (mUtils.URLFileExists(sList[t]))
                                foundHiresImage = true;

                            // For one particular provider name, a thumbnail size segment in the
                            // URL is swapped for a larger size, but only when the larger URL
                            // exists.
                            if (OConfig.Name.Contains("Allocine.fr") && mUtils.URLFileExists(sList[t].Replace("c_80_80/b_1_x", "r_760_x")))
                                sList[t] = sList[t].Replace("c_80_80/b_1_x", "r_760_x");
                        }

                        // If at least one listed image exists, the whole list is kept, including
                        // entries that do not exist; otherwise the one direct URL is used, even if
                        // it is empty.
                        if (foundHiresImage) {
                            info.CoverLinkFront = sList;
                        } else {
                            info.CoverLinkFront = new List<string>();
                            info.CoverLinkFront.Add(sCoverUrl);
                        }
                    } else if (!string.IsNullOrEmpty(sCoverUrl)) {
                        info.CoverLinkFront = new List<string>();
                        info.CoverLinkFront.Add(sCoverUrl);
                    }
                } else {
                    info.CoverLinkFront = null;
                }

                // Stops at the first page that gives a plot, and records that page in Link. If no
                // page does, Link stays null and every link has been read.
                if (info.Plot != "") {
                    info.Link = link;
                    break;
                }
            }

            return info;
        }

        /// <summary>
        /// A search hit that is turned into full details only on demand. Link holds one or more
        /// detail URLs separated by "\n". The capability flags are read from the provider each time
        /// they are asked for.
        /// </summary>
        private class MovieInfoSearchResult : IMovieInfoSearchResult {
            private readonly string _title;
            private readonly MovieProvider _provider;

            public MovieInfoSearchResult(MovieProvider provider, string title, string link) {
                _provider = provider;
                _title = title;
                Link = link;
            }

            public string Link { get; set; }

            public string ProviderName {
                get { return _provider.Name; }
            }

            public string ProviderPath {
                get { return _provider.ProviderPath; }
            }

            public bool SupportsCover {
                get { return _provider.SupportsCover; }
            }

            public bool SupportsBackground {
                get { return _provider.SupportsBackground; }
            }

            public bool SupportsPlot {
                get { return _provider.SupportsPlot; }
            }

            public IMovieInfo GetMovieInfo(string language) {
                return _provider.Get(this, language);
            }

            public string Title {
                // The stored title is trimmed and HTML-decoded each time it is read.
                get { return WebUtility.HtmlDecode(_title.Trim()); }
            }
        }

        private class MovieInfo : IMovieInfo {
            public string Link { get; set; }

            /// <summary>
            /// Only the setter is public; readers go through GetImageCount and GetImage.
            /// </summary>
            public List<string> BackgroundLinkFront { private get; set; }

            public List<string> CoverLinkFront { get; set; }

            public List<string> Actors { get; set; }

            public List<string> Directors { get; set; }

            public List<string> Genres { get; set; }

            public string Description { get; set; }

            public string OriginalTitle { get; set; }

            public string Plot { get; set; }

            public string Rating { get; set; }

            public string Runtime { get; set; }

            public string Title { get; set; }

            public string Year { get; set; }

            /// <summary>
            /// Counts include blanked entries, so GetImage can return null for an index that is
            /// inside the count.
            /// </summary>
            public int GetImageCount(ImageSelectionType type) {
                switch (type) {
                    case ImageSelectionType.Poster:
                        return CoverLinkFront == null ? 0 : CoverLinkFront.Count;
                    case ImageSelectionType.Background:
                        return BackgroundLinkFront == null ? 0 : BackgroundLinkFront.Count;
                    default:
                        throw new ArgumentOutOfRangeException("type");
                }
            }

            public Image GetImage(ImageSelectionType type, int index) {
                switch (type) {
                    case ImageSelectionType.Poster:
                        return GetCoverFront(index);
                    case ImageSelectionType.Background:
                        return GetBackgroundFront(index);
                    default:
                        throw new ArgumentOutOfRangeException("type");
                }
            }

            /// <summary>
            /// The index is not range-checked here. A blank entry returns null without any network
            /// access.
            /// </summary>
            private Image GetCoverFront(int index) {
                if (string.IsNullOrEmpty(CoverLinkFront[index]))
                    return null;

                // Downloads the image on every call; nothing is cached.
                // The picture is copied out of the download, since an image needs its stream
                // open for as long as it lives.
                using (var stream = WebRequest.Create(CoverLinkFront[index]).GetResponse().GetResponseStream()) {
                    if (stream != null)
                        using (var image = Image.FromStream(stream))
                            return new Bitmap(image);
                }
                return null;
            }

            /// <summary>
            /// Works like GetCoverFront, on the background list.
            /// </summary>
            private Image GetBackgroundFront(int index) {
                if (string.IsNullOrEmpty(BackgroundLinkFront[index]))
                    return null;

                using (var stream = WebRequest.Create(BackgroundLinkFront[index]).GetResponse().GetResponseStream()) {
                    if (stream != null)
                        using (var image = Image.FromStream(stream))
                            return new Bitmap(image);
                }
                return null;
            }
        }

        #endregion
        /// <summary>
        /// For each enabled search URL, the title is URL-encoded with Title_Encoding into {0}, and
        /// the page number, starting at 1, goes into {1}. Results from every URL are gathered into
        /// one list, up to OConfig.MaxResult in total and search.MaxResult per URL.
        /// </summary>
        public override List<IMovieInfoSearchResult> Search(string title, SearchType type) {
            var ret = new List<IMovieInfoSearchResult>();

            // for each search URL defined
            foreach (var search in OConfig.SearchUrls) {
                if (search.Enabled) {
                    Dbg("Using '" + search.Url + "'");

                    var pageNumber = 1;
                    var add = 0;
                    string sResult;

                    do {
                        var sStringSearch = HttpUtility.UrlEncode(title, OConfig.Title_Encoding);
                        var sUrl = string.Format(search.Url, sStringSearch, pageNumber);
                        sResult = mUtils.URLGet(sUrl, Proxy, OConfig.Content_Encoding);

                        // The search pattern has to supply the named groups Link and Title; the
                        // Original group is optional.
                        var reg = new Regex(search.RegExp);

                        if (reg.IsMatch(sResult))
                        {
                            var count = reg.Matches(sResult).Count;

                            Dbg(count + " matches found");
                            foreach (Match match in reg.Matches(sResult)) {
                                sUrl = match.Groups["Link"].Value;
                                if (sUrl == "") continue;

                                // Check if the movie is not yet added
                                var alreadyAdded = ret.Cast<MovieInfoSearchResult>().Any(tMovie => search.MoviePlotLink.Any(sTmp => tMovie.Link.Contains(string.Format(sTmp, sUrl))));

                                if (alreadyAdded) {
                                    Dbg("Url '" + sUrl + "' already added, skipped");
                                    continue;
                                }

                                sStringSearch = match.Groups["Title"].Value;
                                sStringSearch = sStringSearch.Replace("<b>", "");
                                sStringSearch = sStringSearch.Replace("</b>", "");
                                sStringSearch = sStringSearch.Trim();

                                var original = match.Groups["Original"].Value;
                                original = original.Replace("<b>", "");
                                original = original.Replace("</b>", "");
                                original = original.Trim();

                                // When the Original group is empty, the cleaned title is used in
                                // its place. A match is accepted if any of these hold: it is at
                                // most 15 characters longer than the query, it equals the query,
                                // it differs from the query in length by under 4, or it is among
                                // fewer than 4 matches on page 1. For example, the query "Alien"
                                // (5 characters) against a 41-character title fails every test
                                // except the last.
                                if (string.IsNullOrWhiteSpace(original))
                                    original = sStringSearch;

                                // Proceed only if result looks acceptable
                                if (
                                   (sStringSearch.Length <= title.Length + 15 || // sStringSearch is not too long
                                   (original.ToLower() == title.ToLower().Trim()) || // the original_title variable is the perfect match
                                   (sStringSearch.ToLower().Trim() == title.ToLower().Trim()) || // the title variable is the perfect match
                                   (Math.Abs(original.ToLower().Length - title.ToLower().Trim().Length) < 4) || // the title (eg The Usual Suspects) and original_title (eg Les Usual Suspects) difference is ok
                                   (Math.Abs(sStringSearch.ToLower().Trim().Length - title.ToLower().Trim().Length) < 4) || // the title (eg The Usual Suspects) and sStringSearch (eg Les Usual Suspects) difference is ok
                                   (count < 4 && pageNumber == 1))
                                ) {

                                    // Add result to the list
                                    var result = new MovieInfoSearchResult(this, sStringSearch, "");
                                    // Each MoviePlotLink format takes the matched link in {0}, and
                                    // each result is followed by "\n" for Get to split on. For
                                    // example, the formats "{0}" and "{0}/cast" with link "/m/1"
                                    // give "/m/1\n/m/1/cast\n".
                                    foreach (var s in search.MoviePlotLink)
                                        result.Link = result.Link + string.Format(s, sUrl) + "\n";

                                    Dbg("Add title '" + sStringSearch + "' to result list");
                                    ret.Add(result);
                                    add++;
                                    // This break only leaves the match loop. The check after the
                                    // page loop ends the page loop, and the check after that ends
                                    // the URL loop only when the overall maximum is reached. So
                                    // reaching the per-URL maximum just moves on to the next
                                    // search URL.
                                    if (ret.Count >= OConfig.MaxResult || add >= search.MaxResult) {
                                        Dbg("Maximum result reached!");
                                        break;
                                    }
                                } else {
                                    Dbg("Title '" + sStringSearch + "' doesn't sound good enough, skipped");
                                }
                            }
                        } else {
                            // When the search pattern finds nothing, the page is tested as a movie
                            // page itself, for a search that sends the user straight to a film.
                            // The search URL becomes the result's link, and group 1 of the first
                            // title match becomes its title.
                            reg = new Regex(OConfig.RegExp_Title);
                            if (reg.IsMatch(sResult)) {
                                Dbg("Search send us directly to the movie page!");

                                var match = reg.Matches(sResult)[0];

                                // Add result to the list
                                var result = new MovieInfoSearchResult(this, match.Groups[1].Value, sUrl);

                                Dbg("Add title '" + sStringSearch + "' to result list");
                                ret.Add(result);
                                add++;
                                if (ret.Count >= OConfig.MaxResult || add >= search.MaxResult) {
                                    Dbg("Maximum result reached!");
                                    break;
                                }
                            } else {
                                Dbg("Regexp did not find any match!");
                            }
                        }
                        pageNumber++;

                        if (ret.Count >= OConfig.MaxResult || add >= search.MaxResult) {
                            Dbg("Maximum result reached!");
                            break;
                        }

                    } while (!string.IsNullOrEmpty(search.NextPage) && search.Url.Contains("{1}") && sResult.ToLower().Contains(search.NextPage));

                    if (ret.Count >= OConfig.MaxResult)
                        break;
                } else {
                    Dbg("Skip '" + search.Url + "' (disabled)");
                }
            }

            return ret;
        }

        /// <summary>
        /// The patterns are copied from OConfig after the base call. With an empty provider name
        /// they stay unset, and Get would then run with null patterns.
        /// </summary>
        public override void InitializeConfiguration(MyMPConfig config, string sMovieProvider) {
            base.InitializeConfiguration(config, sMovieProvider);

            if (string.IsNullOrEmpty(sMovieProvider))
                return;

            _sPatternTitle = OConfig.RegExp_Title;
            _sPatternOriginalTitle = OConfig.RegExp_OriginalTitle;
            _sPatternYear = OConfig.RegExp_Year;
            _sPatternRuntime = OConfig.RegExp_Runtime;
            _sPatternPlot = OConfig.RegExp_Plot;
            _sPatternGenre = OConfig.RegExp_Genres;
            _sPatternDirectors = OConfig.RegExp_Directors;
            _sPatternCoverUrl = OConfig.RegExp_CoverUrl;
            _sPatternHowGotoCoverUrl = OConfig.RegExp_HowGotoCoverUrl;
        }
    }
}

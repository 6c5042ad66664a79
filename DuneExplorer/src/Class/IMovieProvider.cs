/*
 * Defines how the program talks to a movie data source. A provider's Search takes a title and a
 * search type and returns results. Each result can build an IMovieInfo for a language. That info
 * exposes text fields, and images that are counted and fetched by kind and index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Dune_Explorer.Class {
    public interface IMovieProvider {
        string Name { get; }

        string Language { get; }

        bool SupportsCover { get; }

        bool SupportsPlot { get; }

        bool SupportsBackground { get; }

        bool SupportsCastAndDirector { get; }

        List<IMovieInfoSearchResult> Search(string title, SearchType type);
    }

    public interface IMovieInfoSearchResult {
        string Title { get; }

        string ProviderName { get; }

        string ProviderPath { get; }

        bool SupportsCover { get; }

        bool SupportsBackground { get; }

        bool SupportsPlot { get; }

        IMovieInfo GetMovieInfo(string language);
    }

    public interface IMovieInfo {
        List<string> Actors { get; }

        List<string> Directors { get; }

        List<string> Genres { get; }

        string Description { get; }

        string OriginalTitle { get; }

        string Plot { get; }

        string Rating { get; }

        string Runtime { get; }

        string Title { get; }

        string Year { get; }

        int GetImageCount(ImageSelectionType type);

        Image GetImage(ImageSelectionType type, int index);
    }

    /// <summary>
    /// Poster is numbered from 1 and Background follows as 2, so the default value 0 is not a
    /// member.
    /// </summary>
    public enum ImageSelectionType {
        Poster = 1,

        Background
    }

    /// <summary>
    /// SearchType is a flag set, so Movie | Tv (3) asks for both kinds, and Undefined is the empty
    /// set.
    /// </summary>
    [Flags]
    public enum SearchType {
        Undefined = 0,
        Movie = 1,
        Tv = 2
    }
}

using System;

namespace GooglePlayGames.BasicApi.SavedGame {
    /// <summary>
    /// Provides an interface for reading meta data about the game. 
    /// </summary>
    public interface ISavedGameMetadata
    {
        /// <summary>
        /// True while this saved game is open.
        /// </summary>
        bool IsOpen
        {
            get;
        }

        /// <summary>
        /// The name identifying this save.
        /// </summary>
        string Filename
        {
            get;
        }

        string Description
        {
            get;
        }

        string CoverImageURL
        {
            get;
        }

        TimeSpan TotalTimePlayed
        {
            get;
        }

        /// <summary>
        /// When this save was last modified.
        /// </summary>
        DateTime LastModifiedTimestamp
        {
            get;
        }
    }
}

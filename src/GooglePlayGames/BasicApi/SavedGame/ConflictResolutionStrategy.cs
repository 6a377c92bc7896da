namespace GooglePlayGames.BasicApi.SavedGame
{
    /**
     * Determines which version of a saved game is kept when two
     * conflicting versions cannot be merged.
     */
    public enum ConflictResolutionStrategy
    {
        /// <summary>
        /// Keeps the version with the longest total play time.
        /// </summary>
        UseLongestPlaytime,
        UseOriginal,
        UseUnmerged,
    }
}

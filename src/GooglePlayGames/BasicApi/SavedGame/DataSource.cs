namespace GooglePlayGames.BasicApi.SavedGame
{
    /**
     * Where calls should get the data from, a local cache or from the server. 
     */
    public enum DataSource
    {
        /// <summary>
        /// The local cache may answer; the network is the alternative.
        /// </summary>
        ReadCacheOrNetwork,
        /// <summary>
        /// Reads from the server only, skipping the local cache.
        /// </summary>
        ReadNetworkOnly,
    }
}

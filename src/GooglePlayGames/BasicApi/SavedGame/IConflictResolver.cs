namespace GooglePlayGames.BasicApi.SavedGame
{
    /**
     * When there is a conflict saving game data to the cloud, this interface
     * provides the way to return the chosen <see cref="ISavedGameMetadata"/> back to 
     * the plugin to resolve the conflict.
     */
    public interface IConflictResolver
    {
        /** 
         * Called by the game to choose the correct metadata and resolve the conflict to the
         * cloud. 
         */
        void ChooseMetadata(ISavedGameMetadata chosenMetadata);
    }
}

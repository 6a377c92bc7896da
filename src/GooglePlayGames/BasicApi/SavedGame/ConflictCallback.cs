namespace GooglePlayGames.BasicApi.SavedGame
{
    /**
     * Signature of the callback that is invoked when Saved Games data is in Conflict and 
     * the conflict should be resolved by the game.  
     */
    public delegate void ConflictCallback(IConflictResolver resolver, ISavedGameMetadata original, byte[] originalData, ISavedGameMetadata unmerged, byte[] unmergedData);
}

namespace GooglePlayGames.BasicApi.SavedGame
{
    /** Status of trying to select a saved game from the UI. */
    public enum SelectUIStatus
    {
        /** returned when a game has been successfully selected */
        SavedGameSelected = 1,

        /** if the user chooses to close the UI */
        UserClosedUI = 2,

        /** if the plugin has an internal error that is outside the control of the developer. */
        InternalError = -1,

        /** if the request times out */
        TimeoutError = -2,

        /** if the user could not be authenticated, likely needs to log in */
        AuthenticationError = -3,

        /** if there is an issue with the input values to the request. */
        BadInputError = -4,
           
    }
}

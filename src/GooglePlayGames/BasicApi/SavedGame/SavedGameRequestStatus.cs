namespace GooglePlayGames.BasicApi.SavedGame
{
    /** Status of a saved game request to the server. */
    public enum SavedGameRequestStatus
    {
        /** returned if the request succeeds */
        Success = 1,

        /** if the request times out */
        TimeoutError = -1,
         
        /** if the plugin has an internal error that is outside the control of the developer. */
        InternalError = -2,
      
        /** if the user could not be authenticated, likely needs to log in */
        AuthenticationError = -3,
         
        /** if there is an issue with the input values to the request. */
        BadInputError = -4,
    }
}

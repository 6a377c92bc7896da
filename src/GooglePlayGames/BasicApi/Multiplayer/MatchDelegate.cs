namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>
    /// Signature of callback for <see cref="TurnBasedMatch"/> based multiplayer games.
    /// </summary>
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}

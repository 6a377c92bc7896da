using GooglePlayGames.BasicApi.Multiplayer;

namespace GooglePlayGames.BasicApi {
    /**
     * Signature of the callback to be invoked when an invitation is received.
     */
    public delegate void InvitationReceivedDelegate(Invitation invitation, bool shouldAutoAccept);
}

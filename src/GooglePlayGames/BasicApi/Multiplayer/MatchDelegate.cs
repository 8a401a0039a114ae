/*
 * Handler signature receiving a TurnBasedMatch and a flag saying whether to launch it
 * automatically.
 */
namespace GooglePlayGames.BasicApi.Multiplayer
{
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}

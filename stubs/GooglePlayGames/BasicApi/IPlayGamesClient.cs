// Stands in for the Play Games plugin's client interface: what PlayGamesPlatform calls.
namespace GooglePlayGames.BasicApi
{
    using System;

    public interface IPlayGamesClient
    {
        void Authenticate(Action<bool> callback);
        bool IsAuthenticated();
        void SubmitScore(string leaderboardId, long score, Action<bool> callback);
        void ShowLeaderboardUI();
    }
}

// Stands in for Play Games services on a device: sign-in succeeds, and the leaderboards live in memory.
namespace GooglePlayGames.Android
{
    using System;
    using System.Collections.Generic;
    using GooglePlayGames.BasicApi;

    public class AndroidClient : IPlayGamesClient
    {
        bool signedIn;
        readonly SortedDictionary<string, long> best = new SortedDictionary<string, long>();

        public void Authenticate(Action<bool> callback)
        {
            signedIn = true;
            callback(true);
        }

        public bool IsAuthenticated()
        {
            return signedIn;
        }

        // Once signed in, each leaderboard keeps its best score.
        public void SubmitScore(string leaderboardId, long score, Action<bool> callback)
        {
            if (signedIn)
            {
                best[leaderboardId] = Math.Max(score, best.GetValueOrDefault(leaderboardId, long.MinValue));
            }
            callback(signedIn);
        }

        public void ShowLeaderboardUI()
        {
            foreach (var board in best)
            {
                Console.WriteLine("leaderboard " + board.Key + ": best " + board.Value);
            }
        }
    }
}

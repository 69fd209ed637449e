// Stands in for the Play Games plugin's editor client: it never signs in, answers false and logs.
namespace GooglePlayGames.BasicApi
{
    using System;

    public class DummyClient : IPlayGamesClient
    {
        public void Authenticate(Action<bool> callback)
        {
            Console.WriteLine("DummyClient: no sign-in in the editor");
            callback(false);
        }

        public bool IsAuthenticated()
        {
            return false;
        }

        public void SubmitScore(string leaderboardId, long score, Action<bool> callback)
        {
            Console.WriteLine("DummyClient: score " + score + " not sent");
            callback(false);
        }

        public void ShowLeaderboardUI()
        {
            Console.WriteLine("DummyClient: no leaderboard in the editor");
        }
    }
}

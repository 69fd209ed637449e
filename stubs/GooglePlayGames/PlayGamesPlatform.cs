// Stands in for the Play Games plugin's social platform: it hands the Social calls to the client that PlayGamesClientFactory picks.
namespace GooglePlayGames
{
    using System;
    using GooglePlayGames.BasicApi;
    using UnityEngine;
    using UnityEngine.SocialPlatforms;

    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        static PlayGamesPlatform instance;
        readonly IPlayGamesClient client;

        PlayGamesPlatform(IPlayGamesClient client)
        {
            this.client = client;
        }

        // Makes the one instance the active social platform.
        public static PlayGamesPlatform Activate()
        {
            if (instance == null)
            {
                instance = new PlayGamesPlatform(PlayGamesClientFactory.GetPlatformPlayGamesClient());
            }
            Social.Active = instance;
            return instance;
        }

        // The platform is its own local user: the one player signed in on the device.
        public ILocalUser localUser
        {
            get { return this; }
        }

        public bool authenticated
        {
            get { return client.IsAuthenticated(); }
        }

        public void Authenticate(Action<bool> callback)
        {
            client.Authenticate(callback);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            client.SubmitScore(board, score, callback);
        }

        public void ShowLeaderboardUI()
        {
            client.ShowLeaderboardUI();
        }
    }
}

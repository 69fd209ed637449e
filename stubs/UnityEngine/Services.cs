// Stands in for Unity's application, saved settings, URL escaping and social API.
using System;
using System.Collections.Generic;
using System.Net;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public class Application
    {
        // False unless the host says it runs in the editor.
        public static bool isEditor { get; set; }

        public static string loadedLevelName { get; internal set; }

        // The level loads at the end of this frame.
        public static void LoadLevel(int index)
        {
            Engine.Ask(index);
        }

        public static void LoadLevel(string name)
        {
            Engine.Ask(name);
        }

        // There is no browser here: the URL is printed.
        public static void OpenURL(string url)
        {
            Console.WriteLine("open " + url);
        }
    }

    // Kept in memory for the program's run.
    public class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return ints.GetValueOrDefault(key);
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }
    }

    public class WWW
    {
        // Form escaping: a space becomes +.
        public static string EscapeURL(string s)
        {
            return WebUtility.UrlEncode(s);
        }
    }

    // Sends every call to the active platform.
    public class Social
    {
        public static ISocialPlatform Active { get; set; }

        public static ILocalUser localUser
        {
            get { return Active.localUser; }
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Active.ReportScore(score, board, callback);
        }

        public static void ShowLeaderboardUI()
        {
            Active.ShowLeaderboardUI();
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    using System;

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportScore(long score, string board, Action<bool> callback);
        void ShowLeaderboardUI();
    }

    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }
}

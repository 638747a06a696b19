// Stands in for the Facebook SDK (Facebook.Unity), a social service that can't be had here: the
// player logs in as this machine's user, with a blank picture; app requests are printed.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
    public delegate void InitDelegate();

    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public enum HttpMethod { GET }

    public interface IResult
    {
        string Error { get; }
        bool Cancelled { get; }
    }

    public interface ILoginResult : IResult
    {
    }

    public interface IAppRequestResult : IResult
    {
    }

    public interface IGraphResult : IResult
    {
        IDictionary<string, object> ResultDictionary { get; }
        Texture2D Texture { get; }
    }

    class Result : ILoginResult, IAppRequestResult, IGraphResult
    {
        public string Error { get; set; }
        public bool Cancelled { get; set; }
        public IDictionary<string, object> ResultDictionary { get; set; }
        public Texture2D Texture { get; set; }
    }

    public static class FB
    {
        public static bool IsInitialized { get; private set; }
        public static bool IsLoggedIn { get; private set; }

        public static void Init(InitDelegate onInitComplete)
        {
            IsInitialized = true;
            onInitComplete();
        }

        public static void ActivateApp() { Console.WriteLine("(Facebook app activated)"); }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            // Logs in at once, ignoring the permissions, and never reports a cancel; the real SDK
            // asks the user in a login dialog, which can be cancelled.
            IsLoggedIn = true;
            callback(new Result());
        }

        // "/me..." answers the player's first name; ".../picture..." a blank picture.
        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback)
        {
            if (!IsLoggedIn)
                callback(new Result { Error = "not logged in" });
            else if (query.Contains("/picture"))
                callback(new Result { Texture = new Texture2D(128, 128) });
            else
                callback(new Result { ResultDictionary = new Dictionary<string, object> { { "first_name", Environment.UserName } } });
        }

        public static void AppRequest(string message, string title = "", FacebookDelegate<IAppRequestResult> callback = null)
        {
            Console.WriteLine("(Facebook request \"" + title + "\": " + message + ")");
            if (callback != null)
                callback(IsLoggedIn ? new Result() : new Result { Error = "not logged in" });
        }
    }
}

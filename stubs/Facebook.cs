// Stand-in for the Facebook SDK (FB, FBResult). No sign-in service and no network: Init calls its
// completion callback, Login signs in, Feed calls back with a Text that names the link it was given.
using System.Collections.Generic;
using UnityEngine;

public delegate void InitDelegate();
public delegate void HideUnityDelegate(bool isGameShown);
public delegate void FacebookDelegate(FBResult result);

public class FBResult
{
    public string Error;
    public string Text;
    public Texture Texture;
}

public static class FB
{
    public static bool IsLoggedIn { get; private set; }

    public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity) => onInitComplete();

    public static void Login(string scope, FacebookDelegate callback)
    {
        IsLoggedIn = true;
        callback(new FBResult { Text = "logged in for " + scope });
    }

    public static void Logout() => IsLoggedIn = false;

    public static void Feed(string toId, string link, string linkName, string linkCaption, string linkDescription,
        string picture, string mediaSource, string actionName, string actionLink, string reference,
        Dictionary<string, string[]> properties, FacebookDelegate callback) =>
        callback(new FBResult { Text = "feed posted: " + link });
}

// Plays Unity's part for the game's ad code: builds the scene on the device that the arguments
// give, then runs one command a line from standard input, as the engine and the Android player
// would, and prints the panels after each.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

// Invariant culture makes float.Parse read DPI and SCALE such as 2.5 with a dot on any machine,
// and makes printed sizes such as 49.5 use a dot.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
// Width, height, dpi and scale are all required; with any other count the program prints usage and
// exits with 1.
if (args.Length != 4)
{
    Console.WriteLine("usage: dotnet run --project example -- WIDTH HEIGHT DPI SCALE");
    return 1;
}
// The true sets ActiveOnAwake, so the banner is already shown when Build returns, because Awake
// runs inside it.
AdsManager ads = Scene.Build(int.Parse(args[0]), int.Parse(args[1]), float.Parse(args[2]), float.Parse(args[3]), true);
RectTransform mainPanel = ads.MainPanel;
RectTransform bannerPanel = ads.BannerPanel;
// The offline banner is found by a depth-first search under BannerPanel and is read only to print
// which orientation is active.
OfflineAdsBanner offline = bannerPanel.GetComponentInChildren<OfflineAdsBanner>();

string line;
while ((line = Console.ReadLine()) != null)
{
    // Splitting on single spaces turns a doubled space into an empty word, so the word-count
    // guards send such a line to the usage text.
    string[] words = line.Split(' ');
    int a, b;
    switch (words[0])
    {
        case "screen" when words.Length == 3 && int.TryParse(words[1], out a) && int.TryParse(words[2], out b):
            // Setting Screen only changes static fields, so the panels keep their sizes until a
            // tick sends FixedUpdate.
            Screen.width = a;
            Screen.height = b;
            break;
        case "tick":
            ads.gameObject.SendMessage("FixedUpdate");
            break;
        case "banner" when words.Length == 2 && (words[1] == "on" || words[1] == "off"):
            AdsManager.CurrentInstance.ToggleBanner(words[1] == "on");
            break;
        case "ready":
            Console.WriteLine(AdsManager.IsRewardReady());
            break;
        case "reward":
            // The result prints whenever the callback fires, which may be at once or only after a
            // later completed or rejected line.
            AdsManager.ShowRewardAd(result => Console.WriteLine("reward: " + result));
            break;
        case "completed" when words.Length == 2:
            MyAdsManager.Instance.OnAdsCompleted(words[1]);
            break;
        case "rejected" when words.Length == 2:
            MyAdsManager.Instance.OnAdsRejected(words[1]);
            break;
        case "hide" when words.Length == 2 && int.TryParse(words[1], out a):
            // The integer is cast straight to eMyAdsTypes, whether or not it names a member.
            MyAdsManager.Instance.HideAds((eMyAdsTypes)a);
            break;
        case "translate" when words.Length > 1:
            Text text = new GameObject("Text").AddComponent<Text>();
            // Substring keeps the rest of the line, spaces included, where words[1] would stop at
            // the first space.
            text.text = line.Substring("translate ".Length);
            MyAdsManager.Instance.Translate(text);
            Console.WriteLine(text.text);
            break;
        default:
            Console.WriteLine("commands: screen W H, tick, banner on|off, ready, reward, completed N, rejected N, hide N, translate TEXT");
            break;
    }
    // Adding 0 prints the main panel's -0 as 0.
    Console.WriteLine("main " + (mainPanel.sizeDelta.y + 0f) + " banner " + bannerPanel.sizeDelta.y + " "
        + (offline.PortraitBanner.activeSelf ? "Portrait" : "Landscape"));
}
// End of input ends the loop, and the program exits with 0.
return 0;

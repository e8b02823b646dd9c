// Plays the engine's part: Start, then a frame for each line typed.
using System;
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;

public class Program
{
    public static void Main(string[] args)
    {
        GameObject game = new GameObject("AdsController");
        AdsController ads = game.AddComponent<AdsController>();
        game.AddComponent<CharacterInputController>();
        // The first two arguments are required; with fewer, indexing args throws before Start is
        // sent. The third is optional.
        ads.admobInterstitialID = args[0];
        ads.UnityAdsID = args[1];
        ads.admobBannerID = args.Length > 2 ? args[2] : "";
        game.SendMessage("Start");

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ');
            // One word is sent as a message. With two words, the second sets an axis in both input
            // stubs when it parses as a float, and is otherwise stored as a PlayerPrefs string.
            // "Horizontal 1" sets an axis, "Mobile True" sets a pref, and any further words are
            // ignored.
            if (words.Length == 1)
            {
                game.SendMessage(words[0]);
            }
            else if (float.TryParse(words[1], out float axis))
            {
                Input.axes[words[0]] = axis;
                CrossPlatformInputManager.axes[words[0]] = axis;
            }
            else
            {
                PlayerPrefs.SetString(words[0], words[1]);
            }
            // Update follows every line, whatever it held, before the state is printed.
            game.SendMessage("Update");
            Console.WriteLine("AdTurn {0}, Reward {1}, inputX {2}, inputY {3}, lastInputX {4}, lastInputY {5}", ads.AdTurn(), PlayerPrefs.GetString("Reward"),
                CharacterInputController.inputX, CharacterInputController.inputY, CharacterInputController.lastInputX, CharacterInputController.lastInputY);
        }
    }
}

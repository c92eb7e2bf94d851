// The phone's scene, built in code as its scene file would be, with blank placeholder art, and the
// engine's part in running it: frames, and button presses that call a script's method by its name.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Puts SoundPlayer, both audio sources, Main and Weapon on one phone object and the Switch with
/// its Animation on another; Enter drives them by text and Status reports them.
/// </summary>
public class Scene {

    public GameObject phone = new GameObject("Phone");
    public SoundPlayer soundPlayer;
    public Main main;
    public Weapon weapon;
    public Switch switcher;
    private GameObject[] screens;

    public Scene () {
        // AddComponent runs Awake at once, so SoundPlayer.Instance points at this player before
        // Main is added, while its sources are assigned only after that Awake.
        soundPlayer = phone.AddComponent<SoundPlayer>();
        // Both sources sit on the phone, so each phone Update message also advances their clocks
        // and ends finished one-shot clips.
        soundPlayer.loopSource = phone.AddComponent<AudioSource>();
        soundPlayer.soundSource = phone.AddComponent<AudioSource>();
        main = phone.AddComponent<Main>();
        // Contacts and conversations pair by index: levels[1] is Contact2 and plays Conversation2,
        // which lasts 30 seconds.
        main.levels = new[] { Screen("Contact1", false), Screen("Contact2", false), Screen("Contact3", false) };
        main.levelSound = new[] { Clip("Conversation1", 20), Clip("Conversation2", 30), Clip("Conversation3", 40) };
        main.callSound = Clip("Ringtone", 2);
        main.dialSound = Clip("DialTone", 2);
        main.failSound = Clip("Fail", 2);
        main.clockLabel = new GameObject("Clock").AddComponent<UILabel>();
        // Only the home screen and the call buttons start shown.
        main.homeScreenContainer = Screen("HomeScreen", true);
        main.contactsContainer = Screen("Contacts", false);
        main.callContainer = Screen("CallScreen", false);
        main.callButtons = Screen("CallButtons", true);
        main.talkButtons = Screen("TalkButtons", false);
        // Status names shown screens in this order: contacts first, then the rest.
        screens = main.levels.Concat(new[] { main.homeScreenContainer, main.contactsContainer, main.callContainer, main.callButtons, main.talkButtons }).ToArray();
        // GameSettings reads this id when it first creates its ad client, so it is set before any
        // button can show an ad.
        GameSettings.interstitialAdUnitId = "example-interstitial";

        weapon = phone.AddComponent<Weapon>();
        weapon.blueSprite = new Sprite { name = "BlueLaser" };
        weapon.greenSprite = new Sprite { name = "GreenLaser" };
        weapon.redSprite = new Sprite { name = "RedLaser" };
        weapon.laserSprite = new GameObject("Laser").AddComponent<UI2DSprite>();

        // The Animation is added first so that Switch and Status find it with GetComponent, and
        // because the switch lives on its own object Enter must update it separately.
        GameObject switchObject = new GameObject("Switch");
        switchObject.AddComponent<Animation>();
        switcher = switchObject.AddComponent<Switch>();
    }

    private static GameObject Screen (string name, bool shown) {
        GameObject screen = new GameObject(name);
        screen.SetActive(shown);
        return screen;
    }

    private static AudioClip Clip (string name, float length) {
        return new AudioClip { name = name, length = length };
    }

    /// <summary>
    /// "wait SECONDS" runs frames of 0.1 s; any other line calls a public method of Main, Weapon or Switch with its arguments.
    /// </summary>
    public void Enter (string line) {
        string[] words = line.Split(' ');
        if (words[0] == "wait") {
            Time.deltaTime = 0.1f;
            // Seconds become 0.1 s frames, rounded: "wait 20.1" runs 201 frames.
            for (int frame = (int)Math.Round(double.Parse(words[1], CultureInfo.InvariantCulture) * 10); frame > 0; frame--) {
                // Phone components update in the order they were added, so the audio sources
                // finish a clip before Main runs in the same frame.
                phone.SendMessage("Update");
                switcher.gameObject.SendMessage("Update");
            }
            return;
        }
        // Main is searched first, then Weapon, then Switch; DeclaredOnly keeps inherited members
        // such as GetComponent from counting as buttons.
        foreach (MonoBehaviour script in new MonoBehaviour[] { main, weapon, switcher }) {
            MethodInfo method = script.GetType().GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (method != null) {
                // Each following word is converted to its parameter's type, so "LaserActive false"
                // passes the bool false; extra words are ignored.
                method.Invoke(script, method.GetParameters().Select((parameter, i) => Convert.ChangeType(words[i + 1], parameter.ParameterType)).ToArray());
                return;
            }
        }
        // An unknown or empty first word lands here and changes nothing.
        Console.WriteLine("No button calls " + words[0]);
    }

    public string Status () {
        UI2DSprite laser = weapon.laserSprite;
        return "clock " + main.clockLabel.text
            + " | shown " + string.Join(" ", screens.Where(screen => screen.activeSelf).Select(screen => screen.name))
            + " | loop " + Playing(soundPlayer.loopSource) + " | sound " + Playing(soundPlayer.soundSource)
            + " | laser " + (laser.sprite2D == null ? "none" : laser.sprite2D.name) + (laser.gameObject.activeSelf ? " shown" : " hidden")
            + " | switch " + (switcher.isSwitchedOn ? "on " : "off ") + switcher.GetComponent<Animation>().lastPlayed;
    }

    /// <summary>
    /// A stopped source shows "none" even if it still holds a clip.
    /// </summary>
    private static string Playing (AudioSource source) {
        return source.isPlaying ? source.clip.name : "none";
    }
}

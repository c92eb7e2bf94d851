/*
 * Drives a fresh Scene through the same text lines the host accepts and checks screens, audio
 * sources and widgets afterwards. Timing is simulated by "wait", so a test's seconds become 0.1 s
 * frames. Incoming calls, answered calls, dialled calls, hang-ups, the contacts screen, the clock,
 * the laser and the switch each get their own test.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Main, SoundPlayer and the ad client live in statics.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PhoneTests {

    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own Scene, while statics
    /// such as SoundPlayer.Instance are rebound by each new Scene.
    /// </summary>
    private Scene scene = new Scene();

    private Main main => scene.main;

    /// <summary>
    /// Rings, dial tones and conversations all play on this looping source.
    /// </summary>
    private AudioSource loop => scene.soundPlayer.loopSource;

    private void Enter (params string[] lines) {
        foreach (string line in lines) scene.Enter(line);
    }

    /// <summary>
    /// Ringing means the call screen and exactly the given contact are shown, the ringtone loops,
    /// and the call buttons rather than the talk buttons are up.
    /// </summary>
    private void AssertRinging (GameObject level) {
        Assert.True(main.callContainer.activeSelf);
        Assert.Equal(new[] { level }, main.levels.Where(l => l.activeSelf));
        Assert.Same(main.callSound, loop.clip);
        Assert.True(loop.isPlaying && loop.loop);
        Assert.True(main.callButtons.activeSelf && !main.talkButtons.activeSelf);
    }

    [Fact]
    public void IncomingCallRingsAndIsNotReplaced () {
        Enter("wait 20.1");
        // Main picks the ringing contact, so it is read from currentLevelIndex.
        GameObject level = main.levels[main.currentLevelIndex];
        AssertRinging(level);
        // Another 201 frames later the same contact must still ring, so a second call never
        // replaces the first.
        Enter("wait 20.1");
        AssertRinging(level);
    }

    [Fact]
    public void AnsweredCallTalksThenFailsOnceAndCloses () {
        Enter("wait 20.1", "PickupPhone");
        AudioClip conversation = main.levelSound[main.currentLevelIndex];
        Assert.True(main.talkButtons.activeSelf && !main.callButtons.activeSelf);
        // One second short of the clip: a 20 s conversation gives "wait 19", during which it must
        // still loop with no fail sound yet.
        Enter("wait " + (conversation.length - 1));
        Assert.Same(conversation, loop.clip);
        Assert.True(loop.isPlaying && !scene.soundPlayer.soundSource.isPlaying);
        // Past the conversation's end the loop stops and the 2 s fail sound plays while the call
        // screen stays open.
        Enter("wait 2");
        Assert.False(loop.isPlaying);
        Assert.Same(main.failSound, scene.soundPlayer.soundSource.clip);
        Assert.True(scene.soundPlayer.soundSource.isPlaying && main.callContainer.activeSelf);
        // After those 2 s the fail sound has ended and the call screen and contact are closed.
        Enter("wait 2");
        Assert.False(scene.soundPlayer.soundSource.isPlaying || main.callContainer.activeSelf);
        Assert.DoesNotContain(main.levels, l => l.activeSelf);
    }

    [Fact]
    public void DialledContactAnswers () {
        // MakeCall1 to MakeCall3 dial contacts 0 to 2; after 61 frames of dial tone each must
        // answer with its own conversation, and CancelCall clears it before the next.
        for (int contact = 0; contact < 3; contact++) {
            Enter("MakeCall" + (contact + 1));
            Assert.Equal(new[] { main.levels[contact] }, main.levels.Where(l => l.activeSelf));
            Assert.Same(main.dialSound, loop.clip);
            Assert.True(main.talkButtons.activeSelf && !main.callButtons.activeSelf);
            Enter("wait 6.1");
            Assert.Same(main.levelSound[contact], loop.clip);
            Assert.True(loop.isPlaying);
            Enter("CancelCall");
        }
    }

    [Fact]
    public void HangingUpClosesTheCallAndDelaysTheNext () {
        Enter("wait 20.1", "PickupPhone", "CancelCall");
        Assert.False(main.callContainer.activeSelf || main.levels[main.currentLevelIndex].activeSelf || loop.isPlaying);
        // Within 99 frames of hanging up no new call may open.
        Enter("wait 9.9");
        Assert.False(main.callContainer.activeSelf);
    }

    [Fact]
    public void ContactsSwapScreensAndShowAnInterstitial () {
        // The ad client writes a console line per shown ad; since each show reloads at once, two
        // toggles must show two ads.
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Enter("ToggleContacts");
        Assert.True(main.contactsContainer.activeSelf && !main.homeScreenContainer.activeSelf);
        Enter("ToggleContacts");
        Assert.True(!main.contactsContainer.activeSelf && main.homeScreenContainer.activeSelf);
        Assert.Equal(2, output.ToString().Split("Interstitial shown").Length - 1);
    }

    [Fact]
    public void ClockShowsTheTime () {
        // The clock is read on both sides of the wait so a minute rolling over still passes.
        string before = DateTime.Now.ToString("HH:mm");
        Enter("wait 0.1");
        Assert.Contains(main.clockLabel.text, new[] { before, DateTime.Now.ToString("HH:mm") });
    }

    [Fact]
    public void LaserTakesItsColourAndVisibility () {
        UI2DSprite laser = scene.weapon.laserSprite;
        Enter("SetColorBlue");
        Assert.Same(scene.weapon.blueSprite, laser.sprite2D);
        Enter("SetColorGreen");
        Assert.Same(scene.weapon.greenSprite, laser.sprite2D);
        Enter("SetColorRed");
        Assert.Same(scene.weapon.redSprite, laser.sprite2D);
        Enter("LaserActive false");
        Assert.False(laser.gameObject.activeSelf);
        Enter("LaserActive true");
        Assert.True(laser.gameObject.activeSelf);
    }

    [Fact]
    public void SwitchAnimatesBothWays () {
        Animation animation = scene.switcher.GetComponent<Animation>();
        // The expected mapping: true plays SwitcherLeft and leaves the switch off, false plays
        // SwitcherRight and turns it on.
        Enter("AnimateSwitch true");
        Assert.Equal("SwitcherLeft", animation.lastPlayed);
        Assert.False(scene.switcher.isSwitchedOn);
        Enter("AnimateSwitch false");
        Assert.Equal("SwitcherRight", animation.lastPlayed);
        Assert.True(scene.switcher.isSwitchedOn);
    }
}

/*
 * Simulates a phone with calls. Each frame it counts down talk time, rings with a random incoming
 * call when idle, refreshes the clock label and has the other side answer a dialled call after a
 * random delay. LoadLevel shows a level object and the call screen and loops a dial or ring sound.
 * PickupPhone switches to the talk buttons and loops that level's clip, and TalkTimer plays the
 * fail sound near the end before closing the call. The flags isCalling, isTalk, isDial and
 * isFailPlayed are shared by these methods and are cleared together in CloseLevel. The levels and
 * levelSound arrays are indexed by the same level index.
 */
using UnityEngine;
using System;

public class Main : MonoBehaviour {

    public static Main Instance;

    public GameObject[] levels;
    public int currentLevelIndex;
  
    public AudioClip[] levelSound;
    public AudioClip callSound;
    public AudioClip dialSound;
    public AudioClip failSound;

    public UILabel clockLabel;

    public GameObject homeScreenContainer;
    public GameObject contactsContainer;

    public GameObject callContainer;

    public GameObject callButtons;
    public GameObject talkButtons;

    public bool isTalk;
    public bool isCalling;
    public bool isDial;

    public float talkTime;
    public float callTime = 10f;
    private float randomCallTimer;
    public float randomCallTime = 10f;

    private float randomAnswerTimer;
    public float randomAnswerTime = 3f;

    private bool isFailPlayed;


    void Awake () {
        Instance = this;

        // The float Random.Range picks a delay between randomCallTime and twice it, for example 10
        // to 20 seconds with the default.
        randomCallTimer = UnityEngine.Random.Range(randomCallTime, randomCallTime * 2);
    }

	void Start () {
	
	}
	

	void Update () {
        TalkTimer();
        MakeRandomCall();
        UpdateClock();
        OpponentPickupPhone();
	}


    /// <summary>
    /// Runs only for calls the player dialled; once the random answer delay set in LoadLevel runs
    /// out, the other side answers.
    /// </summary>
    private void OpponentPickupPhone () {
        if (isDial) {
            randomAnswerTimer -= Time.deltaTime;
            if ( randomAnswerTimer <= 0)
            {
                isDial = false;
                PickupPhone();
            }
        }
    }

    private void UpdateClock () {
        clockLabel.text = DateTime.Now.ToString("HH:mm");
    }


    /// <summary>
    /// Counts down only while no call is ringing or in progress. The integer Range excludes
    /// levels.Length, so any level can ring as an incoming call.
    /// </summary>
    private void MakeRandomCall () {
        if (!isTalk && !isCalling)
        {
            randomCallTimer -= Time.deltaTime;
            if (randomCallTimer <= 0) {
                LoadLevel(UnityEngine.Random.Range(0, levels.Length), false);
            }
        }
    }


    private void SetCallButtons () {
        callButtons.SetActive(true);
        talkButtons.SetActive(false);
    }


    private void SetTalkButtons ()
    {
        callButtons.SetActive(false);
        talkButtons.SetActive(true);
    }

    //Public methods

    public void ToggleContacts() {
        // Flipping both containers swaps between them only while exactly one of them is active.
        contactsContainer.SetActive(!contactsContainer.activeSelf);
        homeScreenContainer.SetActive(!homeScreenContainer.activeSelf);

        GameSettings.ShowInterstitialBanner();
    }

    /// <summary>
    /// LoadLevel shows the call buttons, so SetTalkButtons must run after it to leave the talk
    /// buttons visible while dialling.
    /// </summary>
    public void MakeCall1 () {
        LoadLevel(0, true);
        SetTalkButtons();
    }


    public void MakeCall2 ()
    {
        LoadLevel(1, true);
        SetTalkButtons();
    }

    public void MakeCall3 ()
    {
        LoadLevel(2, true);
        SetTalkButtons();
    }



    public void LoadLevel (int levelIndex, bool isDial) {
        // The parameter hides the field of the same name, so this is needed to store it.
        this.isDial = isDial;

        currentLevelIndex = levelIndex;
        levels[currentLevelIndex].SetActive(true);
        callContainer.SetActive(true);

        SetCallButtons();


        if (isDial)
        {
            SoundPlayer.Instance.PlayLoopSound(dialSound);
        }
        else
        {
            SoundPlayer.Instance.PlayLoopSound(callSound);
        }


        // Talk time covers the level clip plus the fail sound, for example 20 + 2 = 22 seconds;
        // TalkTimer starts the fail sound once 2 seconds remain.
        talkTime = levelSound[currentLevelIndex].length + failSound.length;

        randomAnswerTimer = UnityEngine.Random.Range(randomAnswerTime, randomAnswerTime * 2);

        isCalling = true;
    }


    public void PickupPhone () {
        SetTalkButtons();
        isTalk = true;

        SoundPlayer.Instance.StopLoopSound();
        SoundPlayer.Instance.PlayLoopSound(levelSound[currentLevelIndex]);
    }


    public void CancelCall () {
        CloseLevel();
    }


    private void TalkTimer () {
        if (isTalk) {
            talkTime -= Time.deltaTime;

            // isFailPlayed makes the fail sound start only once per call, even though this check
            // runs every frame.
            if (talkTime <= failSound.length && !isFailPlayed) {
                isFailPlayed = true;
                SoundPlayer.Instance.StopLoopSound();
                SoundPlayer.Instance.PlaySound(failSound);
            }


            if (talkTime <= 0)
            {
                isTalk = false;
                randomCallTimer = 0;
                CancelCall();
            }
        }
    }


    public void CloseLevel () {
        SoundPlayer.Instance.StopLoopSound();

        callContainer.SetActive(false);
        SetCallButtons();

        randomCallTimer = UnityEngine.Random.Range(randomCallTime, randomCallTime * 2);

        // Relies on currentLevelIndex still naming the level that LoadLevel activated.
        levels[currentLevelIndex].SetActive(false);

        isCalling = false;
        isTalk = false;
        isFailPlayed = false;
        isDial = false;
    }
}

/*
 * Keeps one persistent object that counts frames and, once about a second has passed, shows the
 * count as "N fps" in a text element found by tag after each scene load. Each load also resets the
 * count, sets the target frame rate (60 in "Main", otherwise ingameFps), zeroes the five tallies
 * in "Main" and sets the audio volume.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

public class FPSCounter : MonoBehaviour
{
    public static FPSCounter counter;
    public Text fpsText;
    public AudioSource myAudio;
    public float time;
    public int count;
    public int ingameFps;
    public int perfect;
    public int great1;
    public int great2;
    public int greatminus1;
    public int greatminus2;

    public void Awake() {
        // The first instance becomes the shared counter and survives scene loads, and any later
        // copy destroys itself.
        if (counter == null) {
            counter = this;
            myAudio = GetComponent<AudioSource>();
            DontDestroyOnLoad(gameObject);
        } else {
            Destroy(gameObject);
        }
    }
    public void OnEnable() {
        // Only the kept instance subscribes, so destroyed copies never handle scene loads.
        if (counter == this) SceneManager.sceneLoaded += OnSceneLoaded;
    }

    public void OnDisable() => SceneManager.sceneLoaded -= OnSceneLoaded;

    public void OnSceneLoaded(Scene scene, LoadSceneMode mode) {
        time = 0f;
        count = 0;
        fpsText = GameObject.FindGameObjectWithTag("fpsText").GetComponent<Text>();

        if (SceneManager.GetActiveScene().name == "Main") {
            Application.targetFrameRate = 60;
            perfect = 0;
            great1 = 0;
            great2 = 0;
            greatminus1 = 0;
            greatminus2 = 0;

            // The first Toggle found is set to match the current mute state.
            FindObjectOfType<Toggle>().isOn = myAudio.mute;
        } else Application.targetFrameRate = counter.ingameFps;

        myAudio.volume = 0.25f;
    }
    public void Update() {
        // For example, 58 frames counted over 1.01 seconds shows "58 fps", then both totals
        // restart.
        if (time >= 1f) {
            fpsText.text = string.Format("{0} fps", count);
            time = 0f; 
            count = 0;
        }
        time += Time.deltaTime;
        count ++;
    }
}

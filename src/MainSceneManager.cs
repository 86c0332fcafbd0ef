/*
 * Runs the main menu buttons: starting the game at a frame rate taken from the clicked button,
 * showing the how-to-play panel and muting music, through settings held on FPSCounter.counter.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainSceneManager : MonoBehaviour
{
    public Text input;
    public GameObject HowToPlayPanel;
    public Toggle myToggle;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void GameStart()
    {
        GameObject selected = EventSystem.current.currentSelectedGameObject;
        // The button's name must parse as an integer such as "60", or int.Parse throws and the
        // scene never loads.
        FPSCounter.counter.ingameFps = int.Parse(selected.name);
        SceneManager.LoadScene("ingame");

    }

    public void OpenHowToPlay()
    {
        HowToPlayPanel.SetActive(true);
    }

    public void CloseHowToPlay()
    {
        HowToPlayPanel.SetActive(false);
    }

    public void ToggleBGM()
    {
        FPSCounter.counter.myAudio.mute = myToggle.isOn;
        // Unmuting also calls Play, which restarts the clip.
        if (!myToggle.isOn)
            FPSCounter.counter.myAudio.Play();
    }

    public void Quit()
    {
        Application.Quit();
    }
}

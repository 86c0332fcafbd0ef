/*
 * Drives the scripts from console lines: a number runs that many Update frames on every component,
 * Main or ingame loads that scene, and anything else calls a MainSceneManager method.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

SceneManager.build = name => {
    new GameObject("fpsText") { tag = "fpsText" }.AddComponent<Text>();
    if (name != "Main") return;
    var counter = new GameObject("FPSCounter");
    counter.AddComponent<AudioSource>();
    counter.AddComponent<FPSCounter>();
    var menu = new GameObject("MainSceneManager").AddComponent<MainSceneManager>();
    menu.myToggle = new GameObject("BGM").AddComponent<Toggle>();
    menu.HowToPlayPanel = new GameObject("HowToPlayPanel");
};
SceneManager.LoadScene("Main");
string line;
while ((line = System.Console.ReadLine()) != null) {
    var words = line.Split(' ');
    if (int.TryParse(line, out var frames)) {
        Time.deltaTime = 1f / Application.targetFrameRate;
        for (var i = 0; i < frames; i++) foreach (var component in Object.all) component.SendMessage("Update");
    } else if (line is "Main" or "ingame") {
        SceneManager.LoadScene(line);
    } else {
        // For "OnClick Play" the selected object is named Play and OnClick is called; a single
        // word names both.
        EventSystem.current.currentSelectedGameObject = new GameObject(words[^1]);
        var menu = Object.FindObjectOfType<MainSceneManager>();
        // Flipped before the call so the handler reads the new state.
        if (words[0] == "ToggleBGM") menu.myToggle.isOn = !menu.myToggle.isOn;
        menu.SendMessage(words[0]);
    }
}

/*
 * Drives a menu whose buttons switch panels and, on play, show a timed loading screen with ads.
 * OnPlay starts three self-restarting coroutines that share the timer field. Counter advances
 * timer once a second. Once timer passes crushDelay, Counter resets it, stops every coroutine and
 * returns to the menu panel.
 */
using System.Collections;
using UnityEngine;

public class GameController : MonoBehaviour
{
    [SerializeField]
    GameObject MenuPanel;
    [SerializeField]
    GameObject LoadPanel;
    [SerializeField]
    GameObject LevelsPanel;
    [SerializeField]
    GameObject[] Panels;
    [SerializeField]
    Sprite[] Backgrounds;
    [SerializeField]
    UnityEngine.UI.Image BackgroundImage;
    [SerializeField]
    UnityEngine.UI.Text LoadText;

    // Идентификатор Appodeal (пример: YOUR_APPODEAL_APP_KEY)
    public string appKey;

    // Через сколько секунд после нажатии "Играть" запустится Appodeal
    public int appodealDelay;

    // Через сколько секунд после нажатии "Играть" произойдёт возврат в меню
    public int crushDelay;

    /// <summary>
    /// Seconds spent on the loading screen; the ad and progress loops read it to decide whether to
    /// schedule another round.
    /// </summary>
    int timer;
    int loadProgress;

    void Start()
    {
        GoogleAnalytics.instance.LogEvent("Start", "Start");
        ChangePanel(MenuPanel);
    }

    public void OnLevels()
    {
        ChangePanel(LevelsPanel);
    }

    public void OnBack()
    {
        ChangePanel(MenuPanel);
    }

    public void OnPlay()
    {
        ChangePanel(LoadPanel);
        // The int overload of Random.Range excludes its upper bound, so any index from 0 to
        // Length-1 can be picked; an empty Backgrounds array would throw here.
        BackgroundImage.sprite = Backgrounds[Random.Range(0, Backgrounds.Length)];

        StartCoroutine(Counter(crushDelay));
        StartCoroutine(ShowAppodeal(appodealDelay));
        StartCoroutine(UpdateLoadText());

        AppodealInitialize.instance.ShowBanner();

        GoogleAnalytics.instance.LogEvent("Load", "Load");
    }

    void ChangePanel(GameObject panel)
    {
        // Hiding every entry first leaves only the requested panel active.
        for (int i = 0; i < Panels.Length; i++)
            Panels[i].SetActive(false);

        panel.SetActive(true);
    }

    /// <summary>
    /// Cycles the three-dot label by restarting itself until Counter returns to the menu.
    /// </summary>
    IEnumerator UpdateLoadText()
    {
        LoadText.text = "Loading.";
        yield return new WaitForSeconds(1f);

        LoadText.text = "Loading..";
        yield return new WaitForSeconds(1f);

        LoadText.text = "Loading...";
        yield return new WaitForSeconds(1f);

        StartCoroutine(UpdateLoadText());
    }

    void Rotate(GameObject go, int speed)
    {
        iTween.RotateBy(go, iTween.Hash("z", -360, "looptype", iTween.LoopType.loop, "speed", speed));
    }

    IEnumerator Counter(int delay)
    {
        timer++;

        // With crushDelay 5, calls at 0 to 4 seconds set timer to 1 through 5, and the call at
        // about 5 seconds sees 6 and takes the else branch.
        if (timer <= crushDelay)
        {
            yield return new WaitForSeconds(1f);
            StartCoroutine(Counter(delay));
        }
        else
        {
            timer = 0;
            // Resetting timer first lets the next OnPlay count from zero.
            StopAllCoroutines();
            ChangePanel(MenuPanel);
        }
    }

    /// <summary>
    /// Shows an interstitial every delay seconds until Counter returns to the menu.
    /// </summary>
    IEnumerator ShowAppodeal(int delay)
    {
        yield return new WaitForSeconds(delay);
        AppodealInitialize.instance.Show();

        if (timer <= crushDelay)
        {
            StartCoroutine(ShowAppodeal(delay));
        }
    }

    IEnumerator ShowLoadProgress(string text, int valueMin, int valueMax, int timeMin, int timeMax, int treshold)
    {
        // Past treshold the percentage stops growing, but the loop keeps running until timer
        // passes crushDelay.
        if (loadProgress <= treshold)
        {
            loadProgress += Random.Range(valueMin, valueMax);

            LoadText.text = text + " " + loadProgress + "%";
        }

        if (timer <= crushDelay)
        {
            yield return new WaitForSeconds(timeMax);
            StartCoroutine(ShowLoadProgress(text, valueMin, valueMax, timeMin, timeMax, treshold));
        }
        else
        {
            loadProgress = 0;
        }
    }

    public void OnQuit()
    {
        // Application.Quit does nothing in the editor, only in a built player.
        Application.Quit();
    }
}

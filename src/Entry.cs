/*
 * Drives a level-select menu. On start it shows only the base panel, disables each level button
 * whose predecessor key in PlayerPrefs is not "true", and highlights the planet saved under
 * "savedPlanetNumber". Each frame, a left click raycasts into the scene; hitting one of the first
 * ten planets resizes them, saves the choice, and moves the arrow and the three name labels to it.
 * Public methods, meant for UI button events, play a click sound and then load a level scene by
 * name, switch which panel group is visible, or rewrite every level key and reload "Entry" so that
 * Start reruns the unlock checks.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Entry : MonoBehaviour
{
    public AudioClip button;
    public AudioClip planetChoose;

    /// <summary>
    /// Each levelN button is enabled only when key "level(N-1)" holds exactly "true"; there is no
    /// level1 button field, so the first level is never locked here.
    /// </summary>
    public GameObject level2Button, level3Button, level4Button, level5Button, level6Button, level7Button;
    public GameObject level8Button, level9Button,level10Button, level11Button, level12Button;
    /// <summary>
    /// The difficult track uses the same chain with "leveld" keys: finishing leveldN unlocks
    /// leveld(N+1).
    /// </summary>
    public GameObject leveld2Button, leveld3Button, leveld4Button, leveld5Button, leveld6Button, leveld7Button;
    public GameObject leveld8Button, leveld9Button, leveld10Button;
    /// <summary>
    /// Update indexes entries 0 through 9, so this array needs at least ten planets; Start indexes
    /// it with the saved planet number.
    /// </summary>
    public GameObject[] Planets;
    public GameObject planetArrow;
    /// <summary>
    /// Update reuses this field as its loop counter, so after any click it is left at 10 rather
    /// than at the chosen planet.
    /// </summary>
    int planetNumber;
    public Text planetNames;
    public Text planetNamesBaseCanvas;
    public Text planetNamesDifficultCanvas;

    /// <summary>
    /// These five objects are switched as a set: the base panel alone, or the starter buttons with
    /// their back control, or the difficult buttons with theirs.
    /// </summary>
    public GameObject baseCanvas;
    public GameObject starterCanvasButtons;
    public GameObject starterCanvasBack;
    public GameObject difficultCanvasButtons;
    public GameObject difficultCanvasBack;
    void Start()
    {
        baseCanvas.SetActive(true);
        starterCanvasButtons.SetActive(false);
        starterCanvasBack.SetActive(false);
        difficultCanvasButtons.SetActive(false);
        difficultCanvasBack.SetActive(false);

       
        // Sets the global listener volume back to full every time this menu starts.
        AudioListener.volume = 1f;
        // Buttons are only ever disabled here and never enabled, so they must start interactable
        // in the scene. A missing key, or any value other than "true", keeps the button locked.
        if (PlayerPrefs.GetString("level1") != "true")
        {
            level2Button.GetComponent<Button>().interactable = false;
        }
        if (PlayerPrefs.GetString("level2") != "true")
        {
            level3Button.GetComponent<Button>().interactable = false;
        }
        if (PlayerPrefs.GetString("level3") != "true")
        {
            level4Button.GetComponent<Button>().interactable = false;
        }
        if (PlayerPrefs.GetString("level4") != "true")
        {
            level5Button.GetComponent<Button>().interactable = false;
        }
        if (PlayerPrefs.GetString("level5") != "true")
        {
            level6Button.GetComponent<Button>().interactable = false;
        }
        if (PlayerPrefs.GetString("level6") != "true")
        {
            level7Button.GetComponent<Button>().interactable = false;
        }
        if (PlayerPrefs.GetString("level7") != "true")
        {
            level8Button.GetComponent<Button>().interactable = false;
        }
        if (PlayerPrefs.GetString("level8") != "true")
        {
            level9Button.GetComponent<Button>().interactable = false;
        }
        if (PlayerPrefs.GetString("level9") != "true")
        {
            level10Button.GetComponent<Button>().interactable = false;
        }
        if (PlayerPrefs.GetString("level10") != "true")
        {
            level11Button.GetComponent<Button>().interactable = false;
        }
        if (PlayerPrefs.GetString("level11") != "true")
        {
            level12Button.GetComponent<Button>().interactable = false;
        }

        // The difficult chain has no button for leveld1, so only leveld2 through leveld10 can be
        // locked.
        if (PlayerPrefs.GetString("leveld1") != "true")
        {
            leveld2Button.GetComponent<Button>().interactable = false;
        }
        if (PlayerPrefs.GetString("leveld2") != "true")
        {
            leveld3Button.GetComponent<Button>().interactable = false;
        }
        if (PlayerPrefs.GetString("leveld3") != "true")
        {
            leveld4Button.GetComponent<Button>().interactable = false;
        }
        if (PlayerPrefs.GetString("leveld4") != "true")
        {
            leveld5Button.GetComponent<Button>().interactable = false;
        }
        if (PlayerPrefs.GetString("leveld5") != "true")
        {
            leveld6Button.GetComponent<Button>().interactable = false;
        }
        if (PlayerPrefs.GetString("leveld6") != "true")
        {
            leveld7Button.GetComponent<Button>().interactable = false;
        }
        if (PlayerPrefs.GetString("leveld7") != "true")
        {
            leveld8Button.GetComponent<Button>().interactable = false;
        }
        if (PlayerPrefs.GetString("leveld8") != "true")
        {
            leveld9Button.GetComponent<Button>().interactable = false;
        }
        if (PlayerPrefs.GetString("leveld9") != "true")
        {
            leveld10Button.GetComponent<Button>().interactable = false;
        }

        // GetInt returns 0 for a missing key, so this block runs only on a fresh save. It does not
        // write savedPlanetNumber, so the reads below also get 0 and the first planet is selected.
        if (PlayerPrefs.GetInt("firstTimePlay")==0)
        {
            PlayerPrefs.SetInt("firstTimePlay", 1);
            PlayerPrefs.SetString("savedPlanetName", "sun");
        }
        // A scale of 1.5 marks the selected planet; Update sets every other planet back to 1.
        Planets[PlayerPrefs.GetInt("savedPlanetNumber")].transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
        planetNames.text = Planets[PlayerPrefs.GetInt("savedPlanetNumber")].name;
        planetNamesBaseCanvas.text= Planets[PlayerPrefs.GetInt("savedPlanetNumber")].name;
        planetNamesDifficultCanvas.text= Planets[PlayerPrefs.GetInt("savedPlanetNumber")].name;
        // The arrow takes the planet's x and z but a fixed height of 0.1, so it sits level under
        // the planet.
        planetArrow.transform.position = new Vector3(Planets[PlayerPrefs.GetInt("savedPlanetNumber")].transform.position.x, 0.1f, Planets[PlayerPrefs.GetInt("savedPlanetNumber")].transform.position.z);
    }

    void Update()
    {
        // The ray goes from the main camera through the cursor, and only colliders within 100
        // units can be hit.
        Ray r = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        if (Input.GetMouseButtonDown(0) && Physics.Raycast(r, out hit, 100))
        {
            // Every planet is set back to scale 1 before its name is compared, so a click on a
            // collider that is not a planet leaves none enlarged while the saved choice stays as
            // it was.
            for (planetNumber = 0; planetNumber <= 9; planetNumber++)
            {
                Planets[planetNumber].transform.localScale = new Vector3(1f, 1f, 1f);
                // Planets are matched by transform name. If two planets share a name, both are
                // enlarged and the saved number ends up as the later one.
                if (hit.transform.name == Planets[planetNumber].transform.name)
                {
                    // Both the name and the index are saved, but Start reads only the index.
                    PlayerPrefs.SetString("savedPlanetName", Planets[planetNumber].transform.name);
                    PlayerPrefs.SetInt("savedPlanetNumber", planetNumber);
                    Planets[planetNumber].transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
                    planetArrow.transform.position = new Vector3(Planets[planetNumber].transform.position.x, 0.1f, Planets[planetNumber].transform.position.z);
                    planetNames.text = Planets[planetNumber].name;
                    planetNamesBaseCanvas.text = Planets[planetNumber].name;
                    planetNamesDifficultCanvas.text = Planets[planetNumber].name;
                    AudioSource.PlayClipAtPoint(planetChoose, transform.position);
                }
            }
        }
    }

    /// <summary>
    /// Each starter method plays the click clip and then loads the scene named by its number, so
    /// scenes "1" to "12" must exist in the build under those names.
    /// </summary>
    public void level1()
    {
        AudioSource.PlayClipAtPoint(button, transform.position);
        SceneManager.LoadScene("1");
    }
    public void level2()
    {
        AudioSource.PlayClipAtPoint(button, transform.position);
        SceneManager.LoadScene("2");
    }
    public void level3()
    {
        AudioSource.PlayClipAtPoint(button, transform.position);
        SceneManager.LoadScene("3");
    }
    public void level4()
    {
        AudioSource.PlayClipAtPoint(button, transform.position);
        SceneManager.LoadScene("4");
    }
    public void level5()
    {
        AudioSource.PlayClipAtPoint(button, transform.position);
        SceneManager.LoadScene("5");
    }
    public void level6()
    {
        AudioSource.PlayClipAtPoint(button, transform.position);
        SceneManager.LoadScene("6");
    }
    public void level7()
    {
        AudioSource.PlayClipAtPoint(button, transform.position);
        SceneManager.LoadScene("7");
    }
    public void level8()
    {
        AudioSource.PlayClipAtPoint(button, transform.position);
        SceneManager.LoadScene("8");
    }
    public void level9()
    {
        AudioSource.PlayClipAtPoint(button, transform.position);
        SceneManager.LoadScene("9");
    }
    public void level10()
    {
        AudioSource.PlayClipAtPoint(button, transform.position);
        SceneManager.LoadScene("10");
    }
    public void level11()
    {
        AudioSource.PlayClipAtPoint(button, transform.position);
        SceneManager.LoadScene("11");
    }
    public void level12()
    {
        AudioSource.PlayClipAtPoint(button, transform.position);
        SceneManager.LoadScene("12");
    }

    /// <summary>
    /// The difficult levels load scenes named "d1" to "d10".
    /// </summary>
    public void leveld1()
    {
        AudioSource.PlayClipAtPoint(button, transform.position);
        SceneManager.LoadScene("d1");
    }
    public void leveld2()
    {
        AudioSource.PlayClipAtPoint(button, transform.position);
        SceneManager.LoadScene("d2");
    }
    public void leveld3()
    {
        AudioSource.PlayClipAtPoint(button, transform.position);
        SceneManager.LoadScene("d3");
    }
    public void leveld4()
    {
        AudioSource.PlayClipAtPoint(button, transform.position);
        SceneManager.LoadScene("d4");
    }
    public void leveld5()
    {
        AudioSource.PlayClipAtPoint(button, transform.position);
        SceneManager.LoadScene("d5");
    }
    public void leveld6()
    {
        AudioSource.PlayClipAtPoint(button, transform.position);
        SceneManager.LoadScene("d6");
    }
    public void leveld7()
    {
        AudioSource.PlayClipAtPoint(button, transform.position);
        SceneManager.LoadScene("d7");
    }
    public void leveld8()
    {
        AudioSource.PlayClipAtPoint(button, transform.position);
        SceneManager.LoadScene("d8");
    }
    public void leveld9()
    {
        AudioSource.PlayClipAtPoint(button, transform.position);
        SceneManager.LoadScene("d9");
    }
    public void leveld10()
    {
        AudioSource.PlayClipAtPoint(button, transform.position);
        SceneManager.LoadScene("d10");
    }
    /// <summary>
    /// This callback fires only for a collider on this object itself; planet picking is handled by
    /// the raycast in Update.
    /// </summary>
    void OnMouseDown()
    {
        Debug.Log("planet chhosed");
    }

    /// <summary>
    /// All three panel methods set all five objects every time, so the visible panel does not
    /// depend on the one shown before.
    /// </summary>
    public void baseCanvasActivate()
    {
        AudioSource.PlayClipAtPoint(button, transform.position);
        baseCanvas.SetActive(true);
        starterCanvasButtons.SetActive(false);
        starterCanvasBack.SetActive(false);
        difficultCanvasButtons.SetActive(false);
        difficultCanvasBack.SetActive(false);
    }
    public void starterCanvasActivate()
    {
        AudioSource.PlayClipAtPoint(button, transform.position);
        baseCanvas.SetActive(false);
        starterCanvasButtons.SetActive(true);
        starterCanvasBack.SetActive(true);
        difficultCanvasButtons.SetActive(false);
        difficultCanvasBack.SetActive(false);
    }
    public void difficultCanvasActivate()
    {
        AudioSource.PlayClipAtPoint(button, transform.position);
        baseCanvas.SetActive(false);
        starterCanvasButtons.SetActive(false);
        starterCanvasBack.SetActive(false);
        difficultCanvasButtons.SetActive(true);
        difficultCanvasBack.SetActive(true);
    }

    /// <summary>
    /// Writes "false" to all 22 level keys, then reloads this scene so Start locks the buttons
    /// again. It does not touch firstTimePlay or the saved planet. level12 and leveld10 are written
    /// even though Start never reads them.
    /// </summary>
    public void resetGame()
    {
        PlayerPrefs.SetString("level1", "false");
        PlayerPrefs.SetString("level2", "false");
        PlayerPrefs.SetString("level3", "false");
        PlayerPrefs.SetString("level4", "false");
        PlayerPrefs.SetString("level5", "false");
        PlayerPrefs.SetString("level6", "false");
        PlayerPrefs.SetString("level7", "false");
        PlayerPrefs.SetString("level8", "false");
        PlayerPrefs.SetString("level9", "false");
        PlayerPrefs.SetString("level10", "false");
        PlayerPrefs.SetString("level11", "false");
        PlayerPrefs.SetString("level12", "false");

        PlayerPrefs.SetString("leveld1", "false");
        PlayerPrefs.SetString("leveld2", "false");
        PlayerPrefs.SetString("leveld3", "false");
        PlayerPrefs.SetString("leveld4", "false");
        PlayerPrefs.SetString("leveld5", "false");
        PlayerPrefs.SetString("leveld6", "false");
        PlayerPrefs.SetString("leveld7", "false");
        PlayerPrefs.SetString("leveld8", "false");
        PlayerPrefs.SetString("leveld9", "false");
        PlayerPrefs.SetString("leveld10", "false");

        SceneManager.LoadScene("Entry");
    }
    /// <summary>
    /// Writes "true" to every level key and reloads, so after Start reruns no level button is
    /// disabled.
    /// </summary>
    public void hackGame()
    {
        PlayerPrefs.SetString("level1", "true");
        PlayerPrefs.SetString("level2", "true");
        PlayerPrefs.SetString("level3", "true");
        PlayerPrefs.SetString("level4", "true");
        PlayerPrefs.SetString("level5", "true");
        PlayerPrefs.SetString("level6", "true");
        PlayerPrefs.SetString("level7", "true");
        PlayerPrefs.SetString("level8", "true");
        PlayerPrefs.SetString("level9", "true");
        PlayerPrefs.SetString("level10", "true");
        PlayerPrefs.SetString("level11", "true");
        PlayerPrefs.SetString("level12", "true");

        PlayerPrefs.SetString("leveld1", "true");
        PlayerPrefs.SetString("leveld2", "true");
        PlayerPrefs.SetString("leveld3", "true");
        PlayerPrefs.SetString("leveld4", "true");
        PlayerPrefs.SetString("leveld5", "true");
        PlayerPrefs.SetString("leveld6", "true");
        PlayerPrefs.SetString("leveld7", "true");
        PlayerPrefs.SetString("leveld8", "true");
        PlayerPrefs.SetString("leveld9", "true");
        PlayerPrefs.SetString("leveld10", "true");

        SceneManager.LoadScene("Entry");
    }


}

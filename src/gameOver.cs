using UnityEngine;
using UnityEngine.SceneManagement;
public class gameOver : MonoBehaviour
{
    public AudioClip button;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void loadLastLevel()
    {
        SceneManager.LoadScene(PlayerPrefs.GetString("lastLevelName"));
        AudioSource.PlayClipAtPoint(button, transform.position, 0.5f);
    }
    public void loadMenu()
    {

        SceneManager.LoadScene("Entry");
        AudioSource.PlayClipAtPoint(button, transform.position, 0.5f);
    }
}

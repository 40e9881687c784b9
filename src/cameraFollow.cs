/*
 * Moves the camera smoothly after the ball on every physics step, staying at x = 10 and matching
 * the ball's z. Height follows the ball only when it is above 7.5 or below 0; between those it
 * holds at 4. The other public methods are UI handlers that show or hide the pause canvas, go to
 * the Entry scene or reload the current one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class cameraFollow : MonoBehaviour
{
    public GameObject ball;
    public GameObject pauseCanvas;
    // Start is called before the first frame update
    void Start()
    {
        AudioListener.volume = 10;
    }

    // Update is called once per frame
    void Update()
    {
       
    }
    private void FixedUpdate()
    {
        if(ball.transform.position.y>7.5f)
        {
            // The easing fraction is 0.9 × 8 = 7.2 times the smoothed frame time. For example,
            // 0.02 s gives about 0.144 of the gap closed on each step.
            transform.position = Vector3.Lerp(transform.position, new Vector3(10, ball.transform.position.y, ball.transform.position.z), 0.9f * Time.smoothDeltaTime * 8);
        }
       else if(ball.transform.position.y<0)
        {
            transform.position = Vector3.Lerp(transform.position, new Vector3(10, ball.transform.position.y, ball.transform.position.z), 0.9f * Time.smoothDeltaTime * 8);
        }
        else
        {
            transform.position = Vector3.Lerp(transform.position, new Vector3(10, 4, ball.transform.position.z), 0.9f * Time.smoothDeltaTime * 8);
        }
    }
    private void LateUpdate()
    {
        
    }
    public void pauseMenu()
    {
        pauseCanvas.SetActive(true);
    }
    public void continueGame()
    {
        pauseCanvas.SetActive(false);
    }
    public void returnMainMenu()
    {
        SceneManager.LoadScene("Entry");
    }
    public void reloadLevel()
    {
        // Reloading by the active scene's name restarts the level from its initial state, with
        // lives, rings and checkpoint reset.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
}

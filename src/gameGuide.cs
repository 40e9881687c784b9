/*
 * Walks through a three-step control tutorial: only the left guide button is shown at first.
 * Pressing it reveals the right one, and that reveals the jump one. The press handlers only set
 * flags, and Update performs the switches. The flags are never cleared, so once set they are
 * re-applied every frame.
 */
using UnityEngine;

public class gameGuide : MonoBehaviour
{
    private bool leftGuideButtonPressed, rightGuideButtonPressed, jumpGuideButtonPressed;
    public GameObject leftGuideButton, rightGuideButton, jumpGuideButton;
    // Start is called before the first frame update
    void Start()
    {
        leftGuideButtonPressed = false;
        rightGuideButtonPressed = false;
        jumpGuideButtonPressed = false;
        leftGuideButton.SetActive(true);
        rightGuideButton.SetActive(false);
        jumpGuideButton.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if (leftGuideButtonPressed)
        {
            leftGuideButton.SetActive(false);
            rightGuideButton.SetActive(true);
        }
        if (rightGuideButtonPressed)
        {
            rightGuideButton.SetActive(false);
            jumpGuideButton.SetActive(true);
        }
        if (jumpGuideButtonPressed)
        {
            jumpGuideButton.SetActive(false);
        }
    }

    public void leftGuideButtonFunction()
    {
        leftGuideButtonPressed = true;
    }
    public void rightGuideButtonFunction()
    {
        rightGuideButtonPressed = true;
    }
    public void jumpGuideButtonFunction()
    {
        jumpGuideButtonPressed = true;
    }
}

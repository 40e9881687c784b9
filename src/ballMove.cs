/*
 * Drives the player ball through a side-on level. FixedUpdate clears horizontal velocity, casts
 * short rays to decide grounding, climbing and jump strength, and moves the transform along z from
 * keys or the flags set by the on-screen button handlers. Trigger contacts change shared state:
 * traps kill the ball and cost a life, rings count toward the scene's total that unlocks the level
 * end, checkpoints move the respawn point, and pickups give a life, a five-second boost or a lift.
 * Update runs the respawn, game-over and boost timers and applies the one extra life granted by a
 * rewarded video ad. Start must run first to cache the Rigidbody, fill the HUD, apply the saved
 * material and load the ad.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class ballMove : MonoBehaviour
{
    Rigidbody ballRb;
    /// <summary>
    /// Horizontal speed in units per second along z; the boost raises it to 12 and the boost timer
    /// restores it to 8.
    /// </summary>
    private float ballSpeed = 8;
    /// <summary>
    /// Degrees added about x on each physics step while moving, so the ball looks like it rolls;
    /// the boost uses 16 and the timer restores 12.
    /// </summary>
    private float ballRotateSpeed = 12;
    /// <summary>
    /// Upward impulse for a jump, chosen again on every physics step from the surface under the
    /// ball: 4.5 normally and 6 on a highjumpcube.
    /// </summary>
    private float ballJumpForce = 4.5f;
    /// <summary>
    /// Traps subtract one and lifeBackUp pickups add one. The ad reward sets it to 1. Any value
    /// below 1 starts the game-over timer in Update.
    /// </summary>
    public int lifeCount=3;
    /// <summary>
    /// One seconds counter shared by the respawn wait (over 2) and the game-over wait (over 1.5).
    /// Only the respawn branch resets it.
    /// </summary>
    float deadWaitng;
    /// <summary>
    /// Start and the end of the boost scan indices 0 to 9, so this array needs at least ten
    /// entries. The entry whose name equals the saved planet name is applied to the ball.
    /// </summary>
    public  Material[] planetMaterials;
    private int planetNumber;
    public GameObject goFasterBall;
    private float goFasterTime;
    public GameObject destructedBall;
    public GameObject destructedCrate;
    private int ringCount;
    /// <summary>
    /// Ring totals for each scene name. Start shows them in the HUD, and ring pickups subtract from
    /// them to show how many are left.
    /// </summary>
    private int level1rings = 6, level2rings = 8, level3rings = 9, level4rings = 7, level5rings = 8, level6rings = 14, level7rings = 16, level8rings = 12, level9rings = 16, level10rings = 12, level11rings = 13, level12rings = 15, leveld1rings=2,leveld2rings=4,leveld3rings=6,leveld4rings=6,leveld5rings=7,leveld6rings=7,leveld7rings=7,leveld8rings=15,leveld9rings=12,leveld10rings=11;
    /// <summary>
    /// Rings still to collect in the current scene, clamped at 0 before it is shown.
    /// </summary>
    private int levelCurrentRings;
    /// <summary>
    /// The shattered-ball instance made on death, kept so the respawn branch can destroy it.
    /// </summary>
    private GameObject destructedBallDestroy;
    /// <summary>
    /// Armed whenever the centre ray misses the ground, so the landing sound plays once per landing
    /// and not on every grounded step.
    /// </summary>
    private bool playTakSound;
    public GameObject gameOverCanvas;
    private bool onGround;
    private bool onGroundLeft;
    private bool onGroundRight;
    /// <summary>
    /// Held states of the on-screen buttons. FixedUpdate treats them like the D, A and Space keys.
    /// </summary>
    private bool moveLeft, moveRight, jump;
    /// <summary>
    /// Set only when the forward or back ray hits a collider whose tag is not in the non-climbable
    /// list.
    /// </summary>
    private bool rightClimbing;
    private bool leftClimbing;
    private bool rightClimbingRay;
    private bool leftClimbingRay;
    private bool isDead;
    /// <summary>
    /// Stays false until enough rings are collected; the levelEnd trigger does nothing until then.
    /// </summary>
    private bool canPassLevel;
    private bool goFaster;
    private bool holotubeLift;
    public AudioClip checkPoint;
    public AudioClip crateBreak;
    public AudioClip tak;
    public AudioClip ballBreak;
    /// <summary>
    /// Respawn point. It starts at (0, 3, 2.5) and is replaced by the position of each checkpoint
    /// touched.
    /// </summary>
    Vector3 checkPointPosition;
    public Text life;
    public Text ring;
    string savedPlanetName;
    private RewardBasedVideoAd odulReklami;
    /// <summary>
    /// Set by the reward event handler and read by Update, which applies the reward there.
    /// </summary>
    private bool odulReklamiIzlendi;
    /// <summary>
    /// Cleared the first time the reward is applied, so the extra life is granted only once per
    /// scene load.
    /// </summary>
    private bool odullendir = true;

    void Start()
    {
        
        ballRb = GetComponent<Rigidbody>();
        checkPointPosition = new Vector3(0, 3, 2.5f);
        isDead = false;
       
        // The HUD shows lives as "X" followed by the count, e.g. "X3".
        life.text = "X" + lifeCount;
        gameOverCanvas.SetActive(false);
        // Stores the current scene name so the game-over screen's loadLastLevel can reload this
        // level.
        PlayerPrefs.SetString("lastLevelName", SceneManager.GetActiveScene().name);
        savedPlanetName = PlayerPrefs.GetString("savedPlanetName");
        // Re-applies the skin chosen elsewhere. If no name matches, the ball keeps its scene
        // material.
        for (planetNumber = 0; planetNumber <= 9; planetNumber++)
        {
            if (planetMaterials[planetNumber].name == savedPlanetName)
            {
                GetComponent<Renderer>().material = planetMaterials[planetNumber];
            }
        }

        // Only one scene name can match. A scene not listed here leaves the ring text as set in
        // the scene.
        if (SceneManager.GetActiveScene().name == "1")
        {
            ring.text = "X" + level1rings;
        }
        if (SceneManager.GetActiveScene().name == "2")
        {
            ring.text = "X" + level2rings;
        }
        if (SceneManager.GetActiveScene().name == "3")
        {
            ring.text = "X" + level3rings;
        }
        if (SceneManager.GetActiveScene().name == "4")
        {
            ring.text = "X" + level4rings;
        }
        if (SceneManager.GetActiveScene().name == "5")
        {
            ring.text = "X" + level5rings;
        }
        if (SceneManager.GetActiveScene().name == "6")
        {
            ring.text = "X" + level6rings;
        }
        if (SceneManager.GetActiveScene().name == "7")
        {
            ring.text = "X" + level7rings;
        }
        if (SceneManager.GetActiveScene().name == "8")
        {
            ring.text = "X" + level8rings;
        }
        if (SceneManager.GetActiveScene().name == "9")
        {
            ring.text = "X" + level9rings;
        }
        if (SceneManager.GetActiveScene().name == "10")
        {
            ring.text = "X" + level10rings;
        }
        if (SceneManager.GetActiveScene().name == "11")
        {
            ring.text = "X" + level11rings;
        }
        if (SceneManager.GetActiveScene().name == "12")
        {
            ring.text = "X" + level12rings;
        }
        if (SceneManager.GetActiveScene().name == "d1")
        {
            ring.text = "X" + leveld1rings;
        }
        if (SceneManager.GetActiveScene().name == "d2")
        {
            ring.text = "X" + leveld2rings;
        }
        if (SceneManager.GetActiveScene().name == "d3")
        {
            ring.text = "X" + leveld3rings;
        }
        if (SceneManager.GetActiveScene().name == "d4")
        {
            ring.text = "X" + leveld4rings;
        }
        if (SceneManager.GetActiveScene().name == "d5")
        {
            ring.text = "X" + leveld5rings;
        }
        if (SceneManager.GetActiveScene().name == "d6")
        {
            ring.text = "X" + leveld6rings;
        }
        if (SceneManager.GetActiveScene().name == "d7")
        {
            ring.text = "X" + leveld7rings;
        }
        if (SceneManager.GetActiveScene().name == "d8")
        {
            ring.text = "X" + leveld8rings;
        }
        if (SceneManager.GetActiveScene().name == "d9")
        {
            ring.text = "X" + leveld9rings;
        }
        if (SceneManager.GetActiveScene().name == "d10")
        {
            ring.text = "X" + leveld10rings;
        }

        // Loads a rewarded video right away so it may be ready by the time the game-over canvas
        // offers it.
        odulReklami = RewardBasedVideoAd.Instance;
        AdRequest request = new AdRequest.Builder().Build();
        odulReklami.LoadAd(request, "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");
        // Subscribed here and removed in OnDestroy, so a destroyed ball's handler is not left
        // attached to the shared ad instance.
        odulReklami.OnAdRewarded += OdulReklami_OnAdRewarded;



    }

    
    /// <summary>
    /// Button handler for the offer to watch an ad. If no ad has loaded, nothing happens and the
    /// game-over canvas stays up.
    /// </summary>
    public void yes()
    {
       
     
        if (odulReklami.IsLoaded())
        {
            odulReklami.Show();
           
        }

    }
    /// <summary>
    /// Declining the offer returns to the Entry scene.
    /// </summary>
    public void no()
    {
        
        SceneManager.LoadScene("Entry");
    }
    private void OdulReklami_OnAdRewarded(object sender, Reward e)
    {

        odulReklamiIzlendi = true;
    }
    private void OnDestroy()
    {
        odulReklami.OnAdRewarded -= OdulReklami_OnAdRewarded;
    }
    // Update is called once per frame
    void Update()
    {
        // Applying the reward sets lives to 1 and hides the canvas. isDead is still true from the
        // last trap, so the respawn branch below finishes the revival. For example, deadWaitng is
        // already past 1.5 from the game-over wait, so it passes 2 about half a second later and
        // the ball respawns at the checkpoint.
        if (odulReklamiIzlendi && odullendir)
        {
            odullendir = false;
            lifeCount = 1;
            life.text = "X" + lifeCount;
            gameOverCanvas.SetActive(false);
        }
        // Respawn wait. It skips the case of no lives left, so the last death is handled by the
        // game-over branch instead.
        if (isDead && lifeCount>0)
        {
            deadWaitng += Time.deltaTime;
            if(deadWaitng>2)
            {
                isDead = false;
                deadWaitng = 0;
                // Undoes what the trap did: renderer, collider and physics come back on at the
                // saved checkpoint.
                gameObject.GetComponent<Renderer>().enabled = true;
                gameObject.GetComponent<Collider>().enabled = true;
                ballRb.isKinematic = false;
                transform.position = checkPointPosition;

                Destroy(destructedBallDestroy);
            }
            
        }
        // With no lives, the canvas appears 1.5 seconds after death and is re-activated every
        // frame until the reward arrives.
        if(lifeCount<1)
        {
            deadWaitng += Time.deltaTime;
            if (deadWaitng > 1.5f)
            {
                

                if (odulReklamiIzlendi==false)
                {
                    
                    
                    gameOverCanvas.SetActive(true);
                }

                // After the reward has been used, losing the last life again goes straight to
                // Entry instead of offering another ad.
                if (odulReklamiIzlendi == true&& isDead==true)
                {

                    SceneManager.LoadScene("Entry");
                }
            }
        }

        // The boost lasts 5 seconds from the pickup, then speeds and the saved skin are restored.
        if (goFaster)
        {
            goFasterTime += Time.deltaTime;
            if(goFasterTime>5)
            {
                goFaster = false;
                goFasterTime = 0;
              
                ballSpeed = 8;
                ballRotateSpeed = 12;
                
                for (planetNumber = 0; planetNumber <= 9; planetNumber++)
                {
                    if (planetMaterials[planetNumber].name == savedPlanetName)
                    {
                        GetComponent<Renderer>().material = planetMaterials[planetNumber];
                    }
                }
            }
        }
    }
    private void FixedUpdate()
    {
        RaycastHit hitClimbingRight, hitClimbingLeft;
        RaycastHit jumpHit;
        // Because x and z velocity are cleared on every step, all horizontal motion comes from the
        // transform moves below, while gravity and jumps keep y.
        ballRb.velocity = new Vector3(0, ballRb.velocity.y, 0);//toplama itmesini kapattk

        // The centre ray reaches 0.6 straight down. The two side rays start 0.5 along z in each
        // direction and reach 0.5, so a jump is still allowed while the ball hangs over an edge.
        onGround = Physics.Raycast(transform.position, Vector3.down,out jumpHit, 0.6f);
        onGroundLeft= Physics.Raycast(transform.position+new Vector3(0,0,-0.5f), Vector3.down, 0.5f);
        onGroundRight= Physics.Raycast(transform.position+new Vector3(0,0,0.5f), Vector3.down, 0.5f);
        // Forward (+z) is the right-hand side and back (−z) the left. These rays feed the climbing
        // checks.
        rightClimbingRay= Physics.Raycast(transform.position, Vector3.forward, out hitClimbingRight, 0.6f);
        leftClimbingRay = Physics.Raycast(transform.position, Vector3.back, out hitClimbingLeft, 0.6f);
        if (onGround && playTakSound)
        {
            AudioSource.PlayClipAtPoint(tak, transform.position, 0.5f);
            playTakSound = false;
        }
        if(!onGround)
        {
            playTakSound = true;
        }
        // If nothing is under the ball, the previous jump force stays in effect while it is
        // airborne.
        if(jumpHit.collider!=null)
        {
            
            if(jumpHit.collider.tag!="highjumpcube")
            {
                ballJumpForce = 4.5f;
            }
            else
            {
                ballJumpForce = 6f;
            }
        }

        // Any hit except wall, ring, passedRing or chekckpoint counts as climbable. A miss clears
        // the flag.
        if(hitClimbingLeft.collider!=null)
        {
            if(hitClimbingLeft.collider.tag =="wall" || hitClimbingLeft.collider.tag == "ring" || hitClimbingLeft.collider.tag == "passedRing" || hitClimbingLeft.collider.tag =="chekckpoint" )
            {
                leftClimbing = false;
            }
            else
            {
                leftClimbing = true;
            }
            
        }
        else
        {
            leftClimbing = false;
            
        }
        if(hitClimbingRight.collider!=null)
        {
            if (hitClimbingRight.collider.tag =="wall" || hitClimbingRight.collider.tag == "ring" || hitClimbingRight.collider.tag == "passedRing" || hitClimbingRight.collider.tag == "chekckpoint" )
            {
                rightClimbing = false;
            }
            else
            {
                rightClimbing = true;
            }
           
        }
        else
        {
            rightClimbing = false;
           
        }
        // While dead, the ball neither spins nor reacts to input.
        if(isDead==false)
        {
            // Constant one-degree spin about y on every physics step, separate from the rolling
            // spin.
            transform.Rotate(0, 1, 0);
            #region hareler
            if (Input.GetKey(KeyCode.D) || moveRight==true)
            {

                // Here Time.deltaTime is the fixed step. With a 0.02 s step and speed 8, that is
                // 0.16 units per step.
                transform.position += Vector3.forward * Time.deltaTime * ballSpeed;
                transform.Rotate(ballRotateSpeed, 0, 0);
                // Climbing lifts the ball at the same rate it moves sideways, but only while it is
                // off the ground and touching a climbable face.
                if (rightClimbing && !onGround)
                {

                    transform.position += Vector3.up * Time.deltaTime * ballSpeed;



                }
            }

            if (Input.GetKey(KeyCode.A) || moveLeft == true)
            {
                transform.position += Vector3.back * Time.deltaTime * ballSpeed;
                transform.Rotate(-ballRotateSpeed, 0, 0);
                if (leftClimbing && !onGround)
                {
                    transform.position += Vector3.up * Time.deltaTime * ballSpeed;


                }

            }

            if (Input.GetKey(KeyCode.Space) || jump == true)
            {
                // Any of the three ground rays allows a jump. Velocity is zeroed first so the
                // impulse gives the same height whatever the fall speed.
                if (onGround || onGroundLeft || onGroundRight)
                {
                    ballRb.velocity = new Vector3(0, 0, 0);
                    ballRb.AddForce(0, ballJumpForce, 0, ForceMode.Impulse);
                }
            }
            // Inside a holoTube, gravity is off and the ball rises 5 units per second until
            // OnTriggerExit.
            if(holotubeLift)
            {
                transform.position += Vector3.up * Time.deltaTime*5;
            }
            #endregion
        }
       
    }
    /// <summary>
    /// The down and up handlers come in pairs for press and release of the on-screen buttons. Each
    /// only sets or clears its flag.
    /// </summary>
    public void leftButtontDown()
    {
        moveLeft = true;
    }
    public void leftButtonUp()
    {
        moveLeft = false;
    }
    public void rightButtonDown()
    {
        moveRight = true;
    }
    public void rightButtonUp()
    {
        moveRight = false;
    }
    public void jumpButtondown()
    {
        jump = true;
    }
    public void jumpButtonUp()
    {
        jump = false;
    }
    /// <summary>
    /// Each tag check is independent, so a collider is handled by whichever blocks match its tag.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag=="chekckpoint")
        {
            
            // The sound plays only the first time; after that the checkpoint is green. The respawn
            // position is updated on every touch.
            if (other.gameObject.GetComponent<Renderer>().material.color!= Color.green)
            {
                AudioSource.PlayClipAtPoint(checkPoint, transform.position, 1f);
            }
            checkPointPosition = other.gameObject.transform.position;
            other.gameObject.GetComponent<Renderer>().material.color = Color.green;
        }
        if(other.gameObject.tag=="trap")
        {
            isDead = true;
            // Only the vertical velocity is kept before the ball turns kinematic, which freezes it
            // in place while it is hidden.
            ballRb.velocity = new Vector3(0, ballRb.velocity.y, 0);
            gameObject.GetComponent<Renderer>().enabled = false;
            gameObject.GetComponent<Collider>().enabled = false;
            ballRb.isKinematic = true;
            // The pieces take the ball's current material, so the shatter matches either the skin
            // or the boost material.
            foreach (Renderer piece in destructedBall.GetComponentsInChildren<Renderer>())
            {
                piece.material = gameObject.GetComponent<Renderer>().material;
            }
            // Stored so the respawn branch can destroy this copy.
            destructedBallDestroy = Instantiate(destructedBall, transform.position, transform.rotation);
            AudioSource.PlayClipAtPoint(ballBreak, transform.position, 1f);
            // Can reach 0 here, which hands control to the game-over branch in Update.
            lifeCount -= 1;
            life.text = "X" + lifeCount;


        }

        // Each scene writes its "levelN" key as "true" and loads the next scene. Scenes 12 and d10
        // lead to the entry scene.
        if(other.gameObject.tag=="levelEnd" && canPassLevel)
        {
            AudioSource.PlayClipAtPoint(checkPoint, transform.position, 1f);
            if (SceneManager.GetActiveScene().name == "1")
            {
                PlayerPrefs.SetString("level1", "true");
                SceneManager.LoadScene("2");
            }

            if (SceneManager.GetActiveScene().name == "2")
            {
                PlayerPrefs.SetString("level2", "true");
                SceneManager.LoadScene("3");
            }
            if (SceneManager.GetActiveScene().name == "3")
            {
                PlayerPrefs.SetString("level3", "true");
                SceneManager.LoadScene("4");
            }
            if (SceneManager.GetActiveScene().name == "4")
            {
                PlayerPrefs.SetString("level4", "true");
                SceneManager.LoadScene("5");
            }
            if (SceneManager.GetActiveScene().name == "5")
            {
                PlayerPrefs.SetString("level5", "true");
                SceneManager.LoadScene("6");
            }
            if (SceneManager.GetActiveScene().name == "6")
            {
                PlayerPrefs.SetString("level6", "true");
                SceneManager.LoadScene("7");


            }
            if (SceneManager.GetActiveScene().name == "7")
            {
                PlayerPrefs.SetString("level7", "true");
                SceneManager.LoadScene("8");
            }
            if (SceneManager.GetActiveScene().name == "8")
            {
                PlayerPrefs.SetString("level8", "true");
                SceneManager.LoadScene("9");
            }
            if (SceneManager.GetActiveScene().name == "9")
            {
                PlayerPrefs.SetString("level9", "true");
                SceneManager.LoadScene("10");
            }
            if (SceneManager.GetActiveScene().name == "10")
            {
                PlayerPrefs.SetString("level10", "true");
                SceneManager.LoadScene("11");
            }
            if (SceneManager.GetActiveScene().name == "11")
            {
                PlayerPrefs.SetString("level11", "true");
                SceneManager.LoadScene("12");
            }
            if (SceneManager.GetActiveScene().name == "12")
            {
                PlayerPrefs.SetString("level12", "true");
                SceneManager.LoadScene("entry");
            }


            if (SceneManager.GetActiveScene().name == "d1")
            {
                PlayerPrefs.SetString("leveld1", "true");
                SceneManager.LoadScene("d2");
            }

            if (SceneManager.GetActiveScene().name == "d2")
            {
                PlayerPrefs.SetString("leveld2", "true");
                SceneManager.LoadScene("d3");
            }
            if (SceneManager.GetActiveScene().name == "d3")
            {
                PlayerPrefs.SetString("leveld3", "true");
                SceneManager.LoadScene("d4");
            }
            if (SceneManager.GetActiveScene().name == "d4")
            {
                PlayerPrefs.SetString("leveld4", "true");
                SceneManager.LoadScene("d5");
            }
            if (SceneManager.GetActiveScene().name == "d5")
            {
                PlayerPrefs.SetString("leveld5", "true");
                SceneManager.LoadScene("d6");
            }
            if (SceneManager.GetActiveScene().name == "d6")
            {
                PlayerPrefs.SetString("leveld6", "true");
                SceneManager.LoadScene("d7");
            }
            if (SceneManager.GetActiveScene().name == "d7")
            {
                PlayerPrefs.SetString("leveld7", "true");
                SceneManager.LoadScene("d8");
            }
            if (SceneManager.GetActiveScene().name == "d8")
            {
                PlayerPrefs.SetString("leveld8", "true");
                SceneManager.LoadScene("d9");
            }
            if (SceneManager.GetActiveScene().name == "d9")
            {
                PlayerPrefs.SetString("leveld9", "true");
                SceneManager.LoadScene("d10");
            }
            if (SceneManager.GetActiveScene().name == "d10")
            {
                PlayerPrefs.SetString("leveld10", "true");
                SceneManager.LoadScene("entry");
            }

        }

        // Removed on pickup, so each lifeBackUp counts only once.
        if(other.gameObject.tag=="lifeBackUp")
        {
            Destroy(other.gameObject);
            lifeCount += 1;
            life.text = "X" + lifeCount;
            AudioSource.PlayClipAtPoint(checkPoint, transform.position, 1f);
            
        }

        if(other.gameObject.tag=="ring")
        {
            // The counter is never reset within a scene, so it counts every ring trigger entered
            // since load.
            ringCount += 1;
            // In numbered scenes the threshold is the total minus one. For example, scene 1 has 6
            // rings; the sixth pickup gives ringCount 6, which is over 5, so the level end unlocks
            // and the HUD shows 6 − 6 = 0.
            if (SceneManager.GetActiveScene().name =="1")
            {
                levelCurrentRings = level1rings - ringCount;

                if (ringCount>5)
                {
                    canPassLevel = true;
                }
            }

            if (SceneManager.GetActiveScene().name == "2")
            {
                levelCurrentRings = level2rings - ringCount;

                if (ringCount > 7)
                {
                    canPassLevel = true;
                }
            }

            if (SceneManager.GetActiveScene().name == "3")
            {
                levelCurrentRings = level3rings - ringCount;

                if (ringCount > 8)
                {
                    canPassLevel = true;
                }
            }

            if (SceneManager.GetActiveScene().name == "4")
            {
                levelCurrentRings = level4rings - ringCount;

                if (ringCount > 6)
                {
                    canPassLevel = true;
                }
            }

            if (SceneManager.GetActiveScene().name == "5")
            {
                levelCurrentRings = level5rings - ringCount;

                if (ringCount > 7)
                {
                    canPassLevel = true;
                }
            }
            if (SceneManager.GetActiveScene().name == "6")
            {
                levelCurrentRings = level6rings - ringCount;

                if (ringCount > 13)
                {
                    canPassLevel = true;
                }
            }
            if (SceneManager.GetActiveScene().name == "7")
            {
                levelCurrentRings = level7rings - ringCount;

                if (ringCount > 15)
                {
                    canPassLevel = true;
                }
            }
            if (SceneManager.GetActiveScene().name == "8")
            {
                levelCurrentRings = level8rings - ringCount;

                if (ringCount > 11)
                {
                    canPassLevel = true;
                }
            }
            if (SceneManager.GetActiveScene().name == "9")
            {
                levelCurrentRings = level9rings - ringCount;

                if (ringCount > 15)
                {
                    canPassLevel = true;
                }
            }

            if (SceneManager.GetActiveScene().name == "10")
            {
                levelCurrentRings = level10rings - ringCount;

                if (ringCount > 11)
                {
                    canPassLevel = true;
                }
            }
            if (SceneManager.GetActiveScene().name == "11")
            {
                levelCurrentRings = level11rings - ringCount;

                if (ringCount > 12)
                {
                    canPassLevel = true;
                }
            }

            if (SceneManager.GetActiveScene().name == "12")
            {
                levelCurrentRings = level12rings - ringCount;

                if (ringCount > 14)
                {
                    canPassLevel = true;
                }
            }








            // The d scenes compute the same threshold from their totals. For example, d1 has 2
            // rings, so the second pickup (2 > 1) unlocks the end.
            if (SceneManager.GetActiveScene().name == "d1")
            {
                levelCurrentRings = leveld1rings - ringCount;

                if (ringCount > leveld1rings-1)
                {
                    canPassLevel = true;
                }
            }

            if (SceneManager.GetActiveScene().name == "d2")
            {
                levelCurrentRings = leveld2rings - ringCount;

                if (ringCount > leveld2rings-1)
                {
                    canPassLevel = true;
                }
            }

            if (SceneManager.GetActiveScene().name == "d3")
            {
                levelCurrentRings = leveld3rings - ringCount;

                if (ringCount > leveld3rings-1)
                {
                    canPassLevel = true;
                }
            }

            if (SceneManager.GetActiveScene().name == "d4")
            {
                levelCurrentRings = leveld4rings - ringCount;

                if (ringCount > leveld4rings-1)
                {
                    canPassLevel = true;
                }
            }

            if (SceneManager.GetActiveScene().name == "d5")
            {
                levelCurrentRings = leveld5rings - ringCount;

                if (ringCount > leveld5rings-1)
                {
                    canPassLevel = true;
                }
            }
            if (SceneManager.GetActiveScene().name == "d6")
            {
                levelCurrentRings = leveld6rings - ringCount;

                if (ringCount > leveld6rings-1)
                {
                    canPassLevel = true;
                }
            }
            if (SceneManager.GetActiveScene().name == "d7")
            {
                levelCurrentRings = leveld7rings - ringCount;

                if (ringCount > leveld7rings-1)
                {
                    canPassLevel = true;
                }
            }
            if (SceneManager.GetActiveScene().name == "d8")
            {
                levelCurrentRings = leveld8rings - ringCount;

                if (ringCount > leveld8rings-1)
                {
                    canPassLevel = true;
                }
            }
            if (SceneManager.GetActiveScene().name == "d9")
            {
                levelCurrentRings = leveld9rings - ringCount;

                if (ringCount > leveld9rings-1)
                {
                    canPassLevel = true;
                }
            }

            if (SceneManager.GetActiveScene().name == "d10")
            {
                levelCurrentRings = leveld10rings - ringCount;

                if (ringCount > leveld10rings-1)
                {
                    canPassLevel = true;
                }
            }

            





            // Extra ring triggers past the total would go negative, so the HUD never shows less
            // than X0.
            if (levelCurrentRings < 0)
            {
                levelCurrentRings = 0;
            }
            ring.text = "X" + levelCurrentRings;
        }

        
        if (other.gameObject.tag =="goFaster")
        {
            // The boost raises speed by half, from 8 to 12, and spin from 12 to 16. Update's timer
            // puts both back after 5 seconds.
            ballSpeed = 12;
            ballRotateSpeed = 16;
            goFaster = true;
            // Swaps in the pickup prefab's shared material for the duration. The saved skin is
            // re-applied when the boost ends.
            ballRb.GetComponent<Renderer>().material = goFasterBall.GetComponent<Renderer>().sharedMaterial;
            AudioSource.PlayClipAtPoint(checkPoint, transform.position, 1f);
        }
        if (other.gameObject.tag =="crate")
        {
            Destroy(other.gameObject);
            // Destroy takes effect at the end of the frame, so the crate's transform can still be
            // read here to place the broken crate.
            Instantiate(destructedCrate, other.gameObject.transform.position, other.gameObject.transform.rotation);
            AudioSource.PlayClipAtPoint(crateBreak, transform.position, 0.5f);
        }
        if (other.gameObject.tag =="holoTube")
        {
            holotubeLift = true;
            // Gravity stays off until the ball leaves the tube, when OnTriggerExit turns it back
            // on.
            ballRb.useGravity = false;
        }
        


    }
    /// <summary>
    /// Ends the lift and restores gravity when the ball leaves a holoTube trigger.
    /// </summary>
    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "holoTube")
        {
            holotubeLift = false;
            ballRb.useGravity = true;
        }
    }
}

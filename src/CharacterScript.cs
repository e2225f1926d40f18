/*
 * Runs the player of an endless runner. Each physics step moves the body forward at a speed that
 * keeps rising, steers it sideways by device tilt, tilts global gravity while the player is on a
 * side platform, and shows or removes arrow prompts. Update picks the time scale from pausevalue,
 * spawns random level pieces ahead in batches and destroys the oldest ones behind. Collision
 * callbacks set the int and bool flags (several ints use 0 for the set state) that FixedUpdate,
 * Jumping and the slider coroutines read, and they call CamaraScript to turn the camera. A fatal
 * hit saves the speed and coins through the DataCollector on "SavingObject" before the fragment
 * effect and the fordead handler run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CharacterScript : MonoBehaviour
{
    /// <summary>
    /// pausescreen is the canvas prefab. PAUSESCREEN holds the live copy made by pausewindow, and
    /// pausescreenerstellt stops a second copy from being made.
    /// </summary>
    public Canvas pausescreen;
    private Canvas PAUSESCREEN;

    private bool pausescreenerstellt;

    /// <summary>
    /// Update reads this every frame: true sets Time.timeScale to 0 and false sets it to 1.
    /// resumeee clears it.
    /// </summary>
    public bool pausevalue;

    /// <summary>
    /// While false, FixedUpdate skips tilt steering. Each slider coroutine clears it during its
    /// spin and sets it again at the end.
    /// </summary>
    public bool laufenactiv = true;

    /// <summary>
    /// Forward speed in units per second. FixedUpdate adds 0.3 per second, so from 3 it reaches 6
    /// after 10 s. On death it is saved if it beats the stored best.
    /// </summary>
    public float speed = 3f;
    private int amountSpawned = 4;

    /// <summary>
    /// Loop counter for jumprotate. It is a field, so every running jumprotate shares it, and it
    /// goes back to 0 when a loop ends.
    /// </summary>
    public float jumprotateter;

    public GameObject Fragments;

    public Canvas deadscreen;
    private Canvas DEADSCREEN;

    /// <summary>
    /// Set just before the dead coroutine starts, so dead always finds it true and slows time to
    /// 0.5.
    /// </summary>
    public bool timer;

    /// <summary>
    /// While true, touching a "dead" object knocks the object loose instead of killing the player.
    /// The powerup coroutine clears it after its wait.
    /// </summary>
    private bool onpower;
    private Rigidbody characterBody;

    public float rotationtest;
    public float rotzpos;
    public float xtest;

    public float highestspeed;

    /// <summary>
    /// usedleft drops to 0 on touching "pfr" and makes FixedUpdate pull gravity toward -x.
    /// usedright drops to 0 on "pfl" and pulls toward +x. A value of 1 leaves gravity alone.
    /// Jumping also uses them to choose a side jump.
    /// </summary>
    public int usedleft = 1;
    public int usedright = 1;
    /// <summary>
    /// These two flags flip together. Side platforms and "pff" set OnLvl1 to 0 and OnLvl4 to 1, and
    /// "platformXL" sets the reverse. Arrow prompts need OnLvl4 at 1.
    /// </summary>
    private int OnLvl1 = 1;
    public int OnLvl4 = 1;
    /// <summary>
    /// 0 while touching any platform tag, refreshed every step by OnCollisionStay, and 1 after
    /// leaving one. Jumping acts only at 0.
    /// </summary>
    public int OnGround = 1;

    private bool wirdkorrigiert;
    private int isJumping = 1;

    /// <summary>
    /// The seven level-piece prefabs that Update picks from at random. Each upper-case field holds
    /// the last copy of its prefab, and every copy is also appended to activeLevels.
    /// </summary>
    public GameObject Level1;
    private GameObject LEVEL1;
    public GameObject Level2;
    private GameObject LEVEL2;
    public GameObject Level3;
    private GameObject LEVEL3;
    public GameObject Level4;
    private GameObject LEVEL4;
    public GameObject Level5;
    private GameObject LEVEL5;
    public GameObject Level6;
    private GameObject LEVEL6;
    public GameObject Level7;
    private GameObject LEVEL7;

    /// <summary>
    /// Running z offset for the next piece. It grows by 100 per piece across all prefabs and is
    /// never reset.
    /// </summary>
    private float spawnZ;
    /// <summary>
    /// A z mark behind the player. Once z minus 170 passes it, the piece at index lvl is destroyed
    /// and the mark moves 100 further.
    /// </summary>
    private float deleteZ;

    private float spawnBatchZ;

    /// <summary>
    /// Index of the next piece to destroy. It stays aligned with spawn order because DeleteLevel
    /// destroys pieces without removing their list entries.
    /// </summary>
    private int lvl;

    private int randomNumber;
    public List<GameObject> activeLevels;
    
    /// <summary>
    /// At 0 it turns on the x clamp in FixedUpdate and allows the right and second-left arrows.
    /// "platformXL" and the sliders that leave it set it to 1.
    /// </summary>
    public int usedf;

    /// <summary>
    /// While a slider coroutine runs, this blocks every arrow from spawning.
    /// </summary>
    private bool sliding;

    private float sliderotate;

    /// <summary>
    /// Set once the first side platform reached after "platformXL" has turned the camera.
    /// "platformXL" clears it, and so do the ends of leftslider and rightslider2, so the turn
    /// happens once per visit.
    /// </summary>
    public bool camaragedreht;

    /// <summary>
    /// Set by rightslider and leftslider2. The next landing on "platformXL" reads them to turn the
    /// camera back, then clears both.
    /// </summary>
    private bool clickedarrowright;
    private bool clickedarrowleft;

    /// <summary>
    /// Set by rightslider2 and leftslider. They stop the wasonleft and wasonright resets on
    /// "platformXL", and "pff" or the matching side platform clears them.
    /// </summary>
    public bool clickedarrowright2;
    public bool clickedarrowleft2;

    /// <summary>
    /// Remember the last side platform touched, so the next plain landing on "platformXL" can set
    /// OnLvl4 to 0 and restore the matching used flag.
    /// </summary>
    private bool wasonleft;
    private bool wasonright;

    /// <summary>
    /// Becomes 0 on landing on "platformXL". FixedUpdate sets it back to 1 whenever usedf is 0, and
    /// the one-time side-platform camera turn needs it at 0.
    /// </summary>
    public int wasonXL = 1;

    /// <summary>
    /// Coins collected this run, added to the saved total on death. The 9999 check comes before
    /// adding, so a pickup at 9995 can lift the count to 10005, and no later pickup counts.
    /// </summary>
    public int coins;

    /// <summary>
    /// True while touching "platformXL". leftslider and rightslider2 set usedf to 0 at their end
    /// only if this is false.
    /// </summary>
    private bool isonxl;

    /// <summary>
    /// Armed by "platformXL". The next "pff" landing then sets usedf to 0 once and disarms it.
    /// rightslider and leftslider2 disarm it as well.
    /// </summary>
    public bool machusedf;

    /// <summary>
    /// True from landing on "pfl" or "pfr" until another platform tag is touched. While true,
    /// FixedUpdate forces usedright or usedleft back to 0 every step, so a side jump that sets them
    /// to 1 holds only until the next step.
    /// </summary>
    private bool onpfl;
    private bool onpfr;
    
    /// <summary>
    /// Arrow prompt prefabs. The upper-case fields hold the live copy, and the check ints below are
    /// 1 while a copy exists, which keeps each arrow to one copy.
    /// </summary>
    public GameObject ArrowRight;
    private GameObject ARROWRIGHT;
    public GameObject ArrowLeft;
    private GameObject ARROWLEFT;
    public GameObject ArrowLeft2;
    private GameObject ARROWLEFT2;
    public GameObject ArrowRight2;
    private GameObject ARROWRIGHT2;

    private int arightcheck;
    private int aleftcheck;
    private int aleftcheck2;
    private int arightcheck2;

    void Start()
    {
        // The Rigidbody sits on this same object, so characterBody.transform and transform are the
        // same Transform and are used interchangeably below.
        characterBody = GetComponent<Rigidbody>();

        activeLevels = new List<GameObject>();
        
        // Loads saved data first, so the death handler compares speed with the stored best and
        // adds coins to the stored total.
        GameObject.Find("SavingObject").GetComponent<DataCollector>().Load();
    }

    public void LateUpdate()
    {
        // Re-applies the current Euler angles as the rotation after all Update and coroutine steps
        // of the frame.
        characterBody.transform.rotation = Quaternion.Euler(transform.eulerAngles.x, transform.eulerAngles.y,
            transform.eulerAngles.z);
    }

    //Pausenmenü
    public void pausewindow()
    {
        if (pausescreenerstellt == false)
        {
            // Made at the prefab's own position with no rotation. This only builds the canvas; the
            // freeze comes from pausevalue.
            PAUSESCREEN = Instantiate(pausescreen, pausescreen.transform.position, Quaternion.identity);
            pausescreenerstellt = true;
        }
    }

    /// <summary>
    /// Needs a canvas from an earlier pausewindow call. It destroys that canvas, lets pausewindow
    /// build a new one next time, and clears pausevalue so the next Update restores time scale 1.
    /// </summary>
    public void resumeee()
    {
        pausescreenerstellt = false;
        Destroy(PAUSESCREEN.gameObject);
        pausevalue = false;
    }

    void Update()
    {
        // pausevalue alone picks 0 or 1 here. The 0.5 slowdown set by dead holds because Update
        // stops once this object is destroyed.
        if (pausevalue)
        {
            Time.timeScale = 0;
        }

        if (!pausevalue)
        {
            Time.timeScale = 1;
        }

        if (timer == false && pausevalue == false)
        {
            Time.timeScale = 1;
        }

        // Pieces spawn in batches of amountSpawned, each placed 100 further along z. With 4 pieces
        // a batch covers 400, which matches the step of spawnBatchZ. Example: with spawnBatchZ at
        // 0, the first frame spawns pieces at offsets 0, 100, 200 and 300, and the next batch
        // starts once the character passes z 200.
        if (characterBody.transform.position.z + 200 > spawnBatchZ)
        {
            for (int i = 0; i < amountSpawned; i++)
            {
                // The integer overload excludes its upper bound, so the result is 1 to 7 and each
                // of the seven prefabs is equally likely.
                randomNumber = Random.Range(1, 8);

                if (randomNumber == 1)
                {
                    // This moves the prefab itself by spawnZ, clones it there, and then puts the
                    // prefab back at a fixed point. After a prefab's first spawn its z is 109, so
                    // later copies land at 109 + spawnZ; with spawnZ at 200 the copy sits at z
                    // 309.
                    LEVEL1 = Instantiate(Level1, Level1.transform.position = new Vector3(Level1.transform.position.x,
                        Level1.transform.position.y,
                        Level1.transform.position.z + spawnZ), Level1.transform.rotation);
                    Level1.transform.position = new Vector3(4.596652f, -0.3166499f, 109);
                    spawnZ = spawnZ + 100;
                    activeLevels.Add(LEVEL1);
                }

                if (randomNumber == 2)
                {
                    LEVEL2 = Instantiate(Level2, Level2.transform.position = new Vector3(Level2.transform.position.x,
                        Level2.transform.position.y,
                        Level2.transform.position.z + spawnZ), Level2.transform.rotation);
                    Level2.transform.position = new Vector3(4.596652f, -0.3166499f, 109);
                    spawnZ = spawnZ + 100;
                    activeLevels.Add(LEVEL2);
                }

                if (randomNumber == 3)
                {
                    LEVEL3 = Instantiate(Level3, Level3.transform.position = new Vector3(Level3.transform.position.x,
                        Level3.transform.position.y,
                        Level3.transform.position.z + spawnZ), Level3.transform.rotation);
                    Level3.transform.position = new Vector3(4.596652f, -0.3166499f, 109);
                    spawnZ = spawnZ + 100;
                    activeLevels.Add(LEVEL3);
                }

                if (randomNumber == 4)
                {
                    LEVEL4 = Instantiate(Level4, Level4.transform.position = new Vector3(Level4.transform.position.x,
                        Level4.transform.position.y,
                        Level4.transform.position.z + spawnZ), Level4.transform.rotation);
                    Level4.transform.position = new Vector3(4.596652f, -0.3166499f, 109);
                    spawnZ = spawnZ + 100;
                    activeLevels.Add(LEVEL4);
                }

                if (randomNumber == 5)
                {
                    LEVEL5 = Instantiate(Level5, Level5.transform.position = new Vector3(Level5.transform.position.x,
                        Level5.transform.position.y,
                        Level5.transform.position.z + spawnZ), Level5.transform.rotation);
                    Level5.transform.position = new Vector3(4.596652f, -0.3166499f, 109);
                    spawnZ = spawnZ + 100;
                    activeLevels.Add(LEVEL5);
                }

                if (randomNumber == 6)
                {
                    LEVEL6 = Instantiate(Level6, Level6.transform.position = new Vector3(Level6.transform.position.x,
                        Level6.transform.position.y,
                        Level6.transform.position.z + spawnZ), Level6.transform.rotation);
                    Level6.transform.position = new Vector3(4.596652f, -0.3166499f, 109);
                    spawnZ = spawnZ + 100;
                    activeLevels.Add(LEVEL6);
                }

                if (randomNumber == 7)
                {
                    LEVEL7 = Instantiate(Level7, Level7.transform.position = new Vector3(Level7.transform.position.x,
                        Level7.transform.position.y,
                        Level7.transform.position.z + spawnZ), Level7.transform.rotation);
                    Level7.transform.position = new Vector3(4.596652f, -0.3166499f, 109);
                    spawnZ = spawnZ + 100;
                    activeLevels.Add(LEVEL7);
                }
            }


            spawnBatchZ = spawnBatchZ + 400;
        }

        // Example: with deleteZ at 0, passing z 170 destroys entry 0 and moves the mark to 100, so
        // entry 1 goes at z 270.
        if (characterBody.transform.position.z - 170f > deleteZ)
        {
            DeleteLevel(lvl);

            deleteZ = deleteZ + 100;
            lvl++;
        }
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("powerup"))
        {
            // Stopping by name first ends any countdown already running, so an earlier countdown
            // cannot clear onpower before the new 10 s is up.
            StopCoroutine("powerup");
            StartCoroutine("powerup");
            onpower = true;
        }

        if (other.gameObject.CompareTag("CoinBlue"))
        {
            // The object is destroyed 0.25 s later so the animation can play. Destroy defers
            // removing the collider to the end of the frame, so the next line still finds it and
            // disables it now, and no second trigger fires during the wait.
            other.gameObject.GetComponent<Animator>().Play("collectedcoin");
            Destroy(other.gameObject, 0.25f);
            Destroy(other.gameObject.GetComponent<Collider>());
            other.gameObject.GetComponent<Collider>().enabled = false;
            if (coins < 9999)
            {
                coins = coins + 1;
            }
        }

        // Violet coins add 10, red add 3 and green add 5. The steps are the same as for blue.
        if (other.gameObject.CompareTag("CoinVio"))
        {
            other.gameObject.GetComponent<Animator>().Play("collectedcoin");
            Destroy(other.gameObject, 0.25f);
            Destroy(other.gameObject.GetComponent<Collider>());
            other.gameObject.GetComponent<Collider>().enabled = false;
            if (coins < 9999)
            {
                coins = coins + 10;
            }
        }
        
        if (other.gameObject.CompareTag("CoinRed"))
        {
            other.gameObject.GetComponent<Animator>().Play("collectedcoin");
            Destroy(other.gameObject, 0.25f);
            Destroy(other.gameObject.GetComponent<Collider>());
            other.gameObject.GetComponent<Collider>().enabled = false;
            if (coins < 9999)
            {
                coins = coins + 3;
            }
        }
        
        if (other.gameObject.CompareTag("CoinGreen"))
        {
            other.gameObject.GetComponent<Animator>().Play("collectedcoin");
            Destroy(other.gameObject, 0.25f);
            Destroy(other.gameObject.GetComponent<Collider>());
            other.gameObject.GetComponent<Collider>().enabled = false;
            if (coins < 9999)
            {
                coins = coins + 5;
            }
        }
        
        // Sets the same level flags as a "pff" landing and turns the x clamp back on, without
        // touching the side-platform state.
        if (other.gameObject.CompareTag("no4anymore"))
        {
            OnLvl4 = 1;
            OnLvl1 = 0;
            usedf = 0;
        }

        if (other.gameObject.CompareTag("level5checker"))
        {
            // Finds "Meteor1" by name each time this trigger is entered and starts its "fallo"
            // animation.
            GameObject.Find("Meteor1").GetComponent<Animator>().Play("fallo");
            
        }
    }

    public void OnCollisionStay(Collision collision)
    {
        if (collision.gameObject.CompareTag("pfr") || collision.gameObject.CompareTag("pfl") ||
            collision.gameObject.CompareTag("pff") || collision.gameObject.CompareTag("pfi") ||
            collision.gameObject.CompareTag("platformXL"))
        {
            OnGround = 0;
            // Runs on every physics step of contact, so OnGround returns to 0 even after
            // OnCollisionExit has set it to 1 for a different platform that was touched at the
            // same time.
            isJumping = 1;
        }
    }

    public void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("dead") && onpower == false)
        {
            // timer is set before the coroutine starts because dead reads it to slow time.
            timer = true;
            StartCoroutine("dead");
            // Keeps the larger of the stored and current speed, adds this run's coins to the
            // stored total, then saves.
            if (GameObject.Find("SavingObject").GetComponent<DataCollector>().highestspeed < speed)
            {
                GameObject.Find("SavingObject").GetComponent<DataCollector>().highestspeed = speed;
            }
            GameObject.Find("SavingObject").GetComponent<DataCollector>().actualicoins = GameObject.Find("SavingObject").GetComponent<DataCollector>().actualicoins + coins;
            GameObject.Find("SavingObject").GetComponent<DataCollector>().Save();
        }
        if (collision.gameObject.CompareTag("dead") && onpower == true)
        {
            // With the power-up active, the obstacle becomes non-kinematic, so physics pushes it
            // aside instead of the player dying.
            collision.gameObject.GetComponent<Rigidbody>().isKinematic = false;
        }
        if (collision.gameObject.CompareTag("platformXL") || collision.gameObject.CompareTag("pff"))
        {
            // The expression parses as (z != 0) == true. The correction runs only when the camera
            // is tilted and not in the middle of a turn.
            if (FindObjectOfType<CamaraScript>().cam.rotation.eulerAngles.z != 0 == true)
            {
                if (FindObjectOfType<CamaraScript>().wirdgedreht == false)
                {
                    FindObjectOfType<CamaraScript>().camcorrect();
                }
            }

            if (FindObjectOfType<CamaraScript>().cam.rotation.eulerAngles.z != 0 == true)
            {
                if (FindObjectOfType<CamaraScript>().wirdgedreht == false)
                {
                    FindObjectOfType<CamaraScript>().camcorrect();
                }
            }
        }

        // onpfl is cleared by any platform tag other than "pfl", and onpfr by any other than
        // "pfr".
        if (collision.gameObject.CompareTag("platformXL") || collision.gameObject.CompareTag("pff") ||
            collision.gameObject.CompareTag("pfr"))
        {
            onpfl = false;
        }
        
        if (collision.gameObject.CompareTag("platformXL") || collision.gameObject.CompareTag("pff") ||
            collision.gameObject.CompareTag("pfl"))
        {
            onpfr = false;
        }

        // After a slider arrow, landing on "platformXL" turns the camera back: rightslider leads
        // to camaraleft and leftslider2 to camararight2. Clearing both flags stops the next block
        // from also running.
        if (collision.gameObject.CompareTag("platformXL") && clickedarrowright == true)
        {
            usedleft = 1;
            usedright = 1;
            FindObjectOfType<CamaraScript>().camaraleft();
            // Keeps the x angle and zeroes the y and z angles, removing the side tilt.
            characterBody.transform.rotation =
                Quaternion.Euler(transform.eulerAngles.x, 0, 0);
            clickedarrowright = false;
            clickedarrowleft = false;
        }

        if (collision.gameObject.CompareTag("platformXL") && clickedarrowleft == true)
        {
            usedright = 1;
            usedleft = 1;
            FindObjectOfType<CamaraScript>().camararight2();
            characterBody.transform.rotation =
                Quaternion.Euler(transform.eulerAngles.x, 0, 0);
            clickedarrowright = false;
            clickedarrowleft = false;
        }


        if (collision.gameObject.CompareTag("pff"))
        {
            wasonleft = false;
            wasonright = false;
            OnLvl4 = 1;
            OnLvl1 = 0;
            clickedarrowright2 = false;
            clickedarrowleft2 = false;
        }

        if (collision.gameObject.CompareTag("pff") && machusedf == true)
        {
            usedf = 0;
            machusedf = false;
        }

        // A plain return from "pfr" to "platformXL", without an arrow, resets OnLvl4 and usedleft.
        // The next block does the same for "pfl".
        if (wasonright && collision.gameObject.CompareTag("platformXL") && clickedarrowright == false &&
            clickedarrowleft2 == false)
        {
            OnLvl4 = 0;
            usedleft = 1;
            wasonright = false;
        }

        if (wasonleft && collision.gameObject.CompareTag("platformXL") && clickedarrowleft == false &&
            clickedarrowright2 == false)
        {
            usedright = 1;
            OnLvl4 = 0;
            wasonleft = false;
        }

        // Reaching "pfr" while still in the "pfl" state (usedright at 0) swaps the state. usedleft
        // becomes 0, the camera turns right two steps, and the body tilts to -41 degrees on z.
        if (usedright == 0 && collision.gameObject.CompareTag("pfr"))
        {
            usedright = 1;
            usedleft = 0;

            for (int i = 0; i < 2; i++)
            {
                FindObjectOfType<CamaraScript>().camararight();
            }

            characterBody.transform.rotation =
                Quaternion.Euler(transform.eulerAngles.x, 0, -41);
        }


        if (usedleft == 0 && collision.gameObject.CompareTag("pfl"))
        {
            usedleft = 1;
            usedright = 0;

            for (int i = 0; i < 2; i++)
            {
                FindObjectOfType<CamaraScript>().camaraleft2();
            }

            characterBody.transform.rotation =
                Quaternion.Euler(transform.eulerAngles.x, 0, 41);
        }


        // Gravity set here is provisional. FixedUpdate recomputes it every step from usedleft and
        // usedright, so on "pfl" it pulls +x and on "pfr" it pulls -x.
        if (collision.gameObject.CompareTag("pfl"))
        {
            Physics.gravity = new Vector3(5, -10, 0);
            usedright = 0;
            wasonleft = true;
            wasonright = false;
            clickedarrowleft = false;
            clickedarrowleft2 = false;
            onpfl = true;
        }

        if (collision.gameObject.CompareTag("pfr"))
        {
            Physics.gravity = new Vector3(5, -10, 0);
            usedleft = 0;
            clickedarrowright = false;
            clickedarrowright2 = false;
            wasonright = true;
            wasonleft = false;
            onpfr = true;
        }

        // Landing on "pff" from a side state returns that side's flag to 1, turns the x clamp on
        // and removes that side's arrow.
        if (collision.gameObject.CompareTag("pff") && usedright == 0)
        {
            usedright = 1;
            usedf = 0;
            Destroy(ARROWRIGHT2);
        }

        if (collision.gameObject.CompareTag("pff") && usedleft == 0)
        {
            usedleft = 1;
            usedf = 0;
            Destroy(ARROWLEFT);
        }


        if (collision.gameObject.CompareTag("pfr") || collision.gameObject.CompareTag("pfl") ||
            collision.gameObject.CompareTag("pff"))
        {
            OnLvl1 = 0;
            OnLvl4 = 1;
        }

        // Back on the centre surface, gravity points straight down, both side flags go to 1 and
        // the clamp turns off. wasonXL at 0 arms the camera turn for the next side platform. This
        // block runs after the arrow blocks above, so the side flags end at 1 either way.
        if (collision.gameObject.CompareTag("platformXL") || collision.gameObject.CompareTag("lvl4checker"))
        {
            usedf = 1;
            OnLvl4 = 0;
            OnLvl1 = 1;
            usedright = 1;
            usedleft = 1;
            isonxl = true;
            wasonXL = 0;
            Destroy(ARROWRIGHT);
            Destroy(ARROWLEFT2);
            Physics.gravity = new Vector3(0, -10, 0);
            machusedf = true;
            camaragedreht = false;
        }

        // Turns the camera only for the first side platform reached straight from "platformXL".
        // camaragedreht then blocks repeats until it is cleared.
        if (collision.gameObject.CompareTag("pfr") && wasonXL == 0 && camaragedreht == false)
        {
            FindObjectOfType<CamaraScript>().camararight2();
            usedleft = 0;
            camaragedreht = true;
        }

        if (collision.gameObject.CompareTag("pfl") && wasonXL == 0 && camaragedreht == false)
        {
            FindObjectOfType<CamaraScript>().camaraleft2();
            usedright = 0;
            camaragedreht = true;
        }
    }

    public void OnCollisionExit(Collision collision)
    {
        if (collision.gameObject.CompareTag("pfr") || collision.gameObject.CompareTag("pfl") ||
            collision.gameObject.CompareTag("pff") || collision.gameObject.CompareTag("pfi") ||
            collision.gameObject.CompareTag("platformXL"))
        {
            // The "platformXL" checks below do the same for leaving the centre surface.
            OnGround = 1;
        }

        if (collision.gameObject.CompareTag("platformXL"))
        {
            isonxl = false;
        }

        // Leaving "platformXL" while OnLvl4 is 1 turns the x clamp back on.
        if (collision.gameObject.CompareTag("platformXL") && OnLvl4 == 1)
        {
            usedf = 0;
        }
    }

    public void DeleteLevel(int lvl)
    {
        // Only the object is destroyed. The list entry stays, which keeps later indices matching
        // lvl.
        Destroy(activeLevels[lvl]);
    }

    public void FixedUpdate()
    {
        // These run first so that the gravity and arrow checks below see the forced side flags.
        if (onpfl == true)
        {
            usedright = 0;
        }

        if (onpfr == true)
        {
            usedleft = 0;
        }

        if (FindObjectOfType<CamaraScript>().wirdgedreht == true)
        {
            wirdkorrigiert = false;
        }

        if (usedf == 0)
        {
            // Example: x at 4.2 becomes 3.8, and x at -6 becomes -5.8. The y and z values are
            // kept.
            characterBody.transform.position = new Vector3(
                Mathf.Clamp(characterBody.transform.position.x, -5.8f, 3.8f),
                characterBody.transform.position.y,
                characterBody.transform.position.z);
            wasonXL = 1;
        }

        // If both flags are 0, the right-side assignment runs last and gravity pulls +x.
        if (usedleft == 0)
        {
            Physics.gravity = new Vector3(-5, -10, 0);
        }

        if (usedright == 0)
        {
            Physics.gravity = new Vector3(5, -10, 0);
        }

        //Pfeil rechts
        if (characterBody.transform.position.x >= 3.5 && arightcheck == 0 && OnLvl1 == 0 && wasonXL == 1 &&
            sliding == false && OnLvl4 == 1 && usedf == 0)
        {
            // Appears once x reaches 3.5 under the listed flags and is removed whenever x is at or
            // below 3.7. With the clamp at 3.8, it stays only for x in (3.7, 3.8].
            ARROWRIGHT = Instantiate(ArrowRight, ArrowRight.transform.position, Quaternion.identity);
            arightcheck = 1;
        }

        if (characterBody.transform.position.x <= 3.7)
        {
            Destroy(ARROWRIGHT);
            arightcheck = 0;
        }

        //Pfeil links
        if (characterBody.transform.position.x <= 6 && aleftcheck == 0 && usedleft == 0 && OnLvl1 == 0 &&
            sliding == false && OnLvl4 == 1)
        {
            // Needs usedleft at 0 and is removed outside the range (5, 6), so it stays only for x
            // above 5 up to 6.
            ARROWLEFT = Instantiate(ArrowLeft, ArrowLeft.transform.position, Quaternion.identity);
            aleftcheck = 1;
        }

        if (characterBody.transform.position.x >= 6.2 || characterBody.transform.position.x <= 5)
        {
            Destroy(ARROWLEFT);
            aleftcheck = 0;
        }

        //Pfeil links 2
        if (characterBody.transform.position.x <= -5.8 && aleftcheck2 == 0 && OnLvl1 == 0 && wasonXL == 1 &&
            sliding == false && OnLvl4 == 1 && usedf == 0)
        {
            // Spawns at x -5.8 or lower and is removed at -5.5 or higher. With the clamp holding x
            // at -5.8 or more, it shows right at the clamp edge.
            ARROWLEFT2 = Instantiate(ArrowLeft2, ArrowLeft2.transform.position, Quaternion.identity);
            aleftcheck2 = 1;
        }

        if (characterBody.transform.position.x >= -5.5)
        {
            Destroy(ARROWLEFT2);
            aleftcheck2 = 0;
        }

        //Pfeil rechts 2
        if (characterBody.transform.position.x >= -8 && arightcheck2 == 0 && usedright == 0 && sliding == false &&
            OnLvl4 == 1)
        {
            // Needs usedright at 0 and is removed at -8.2 or lower and at -7 or higher, so it
            // stays for x from -8 up to -7.
            ARROWRIGHT2 = Instantiate(ArrowRight2, ArrowRight2.transform.position, Quaternion.identity);
            arightcheck2 = 1;
        }

        if (characterBody.transform.position.x <= -8.2 || characterBody.transform.position.x >= -7)
        {
            Destroy(ARROWRIGHT2);
            arightcheck2 = 0;
        }

        // Inside FixedUpdate, Time.deltaTime returns the fixed step, so the forward motion is
        // speed per second along world z.
        characterBody.transform.Translate(0, 0
            , speed * Time.deltaTime, Space.World);

        // Accelerometer x times 0.47 is added per physics step along the local x axis, not per
        // second. A tilt of 0.5 moves 0.235 per step.
        var dir = Input.acceleration.x;
        if (laufenactiv == true)
        {
            transform.Translate(dir * 0.47f, 0, 0);
        }


        //Geschwindigkeit
        speed += 0.3f * Time.deltaTime;
        // Exposes the current z and x Euler angles as public values.
        rotationtest = transform.eulerAngles.z;
        xtest = transform.eulerAngles.x;
    }

    public void Jumping()
    {
        // Each block needs OnGround at 0. When usedf and OnLvl4 are both 0, jumprotate starts
        // twice, and the two runs each add their impulse and share one counter.
        if (OnGround == 0 && usedf == 0)
        {
            StartCoroutine("jumprotate");
        }

        if (OnGround == 0 && OnLvl4 == 0)
        {
            StartCoroutine("jumprotate");
        }

        // Side jumps follow the side state. usedleft at 0, set on "pfr", jumps with a -41 tilt,
        // and usedright at 0 jumps with a +41 tilt.
        if (OnGround == 0 && usedleft == 0)
        {
            StartCoroutine("jumpsideright");
        }

        if (OnGround == 0 && usedright == 0)
        {
            StartCoroutine("jumpsideleft");
        }
    }


    //Slider starten
    public void activateRight()
    {
        // The four arrow entry points each start their slider coroutine by name.
        StartCoroutine("rightslider");
    }

    public void activateLeft()
    {
        StartCoroutine("leftslider");
    }

    public void activateLeft2()
    {
        StartCoroutine("leftslider2");
    }

    public void activateRight2()
    {
        StartCoroutine("rightslider2");
    }

    //Sliderart
    IEnumerator rightslider()
    {
        machusedf = false;
        clickedarrowright = true;
        Destroy(ARROWRIGHT);
        // usedf at 1 stops the x clamp and the arrows that need 0. wasonXL at 1 stops the one-time
        // camera turn.
        usedf = 1; //Gravity auf dem XL verhindern
        wasonXL = 1;
        sliding = true;
        sliderotate = 0f;
        // The spin adds 10 per frame up to 300, so it lasts 30 frames. At 60 fps each frame turns
        // 5 degrees, about 150 degrees in all. The velocity is overwritten every frame.
        while (sliderotate < 300)
        {
            characterBody.transform.Rotate(0, 0, 300 * Time.deltaTime);
            characterBody.velocity = new Vector3(4.5f, 2.5f, 0);
            laufenactiv = false;
            sliderotate += 10f;
            yield return null;
        }

        // Both waits run in scaled time. Gravity switches to -x after 0.5 s, and after 1.1 s more
        // usedleft at 0 makes FixedUpdate keep that gravity.
        yield return new WaitForSeconds(.5f);
        Physics.gravity = new Vector3(-5, -10, 0);
        yield return new WaitForSeconds(1.1f);
        sliderotate = 0f;

        usedleft = 0;
        laufenactiv = true;
        sliding = false;
        characterBody.transform.rotation =
            Quaternion.Euler(this.transform.eulerAngles.x, 0, -41);
    }

    IEnumerator leftslider()
    {
        clickedarrowleft2 = true;
        Destroy(ARROWLEFT);
        // usedleft at 1 stops FixedUpdate from pulling -x, and the loop forces gravity straight
        // down during the spin.
        usedleft = 1;
        wasonXL = 1;
        sliding = true;
        sliderotate = 0f;
        while (sliderotate < 300)
        {
            Physics.gravity = new Vector3(0, -10, 0);
            characterBody.transform.Rotate(0, 0, -300 * Time.deltaTime);
            characterBody.velocity = new Vector3(-3, 4, 0);
            laufenactiv = false;
            sliderotate += 10f;
            yield return null;
        }

        yield return new WaitForSeconds(.5f);
        yield return new WaitForSeconds(1.1f);
        sliderotate = 0f;
        // The clamp comes back only if the body did not end on "platformXL".
        if (isonxl == false)
        {
            usedf = 0;
        }

        sliding = false;
        laufenactiv = true;
        characterBody.transform.rotation =
            Quaternion.Euler(this.transform.eulerAngles.x, 0, 0);
        camaragedreht = false;
    }

    IEnumerator leftslider2()
    {
        machusedf = false;
        clickedarrowleft = true;
        Destroy(ARROWLEFT2);
        // The same steps as rightslider, mirrored. Gravity turns +x after 0.1 s, and usedright at
        // 0 holds it there.
        usedf = 1; //Gravity auf dem XL verhindern
        wasonXL = 1;
        sliding = true;
        sliderotate = 0f;
        while (sliderotate < 300)
        {
            characterBody.transform.Rotate(0, 0, 300 * Time.deltaTime);
            laufenactiv = false;
            characterBody.velocity = new Vector3(-5f, 3, 0);
            sliderotate += 10f;
            yield return null;
        }

        yield return new WaitForSeconds(.1f);
        Physics.gravity = new Vector3(5, -10, 0);
        yield return new WaitForSeconds(1.1f);
        sliderotate = 0f;

        sliding = false;
        usedright = 0;
        laufenactiv = true;
        characterBody.transform.rotation =
            Quaternion.Euler(this.transform.eulerAngles.x, 0, 41);
    }

    IEnumerator rightslider2()
    {
        clickedarrowright2 = true;
        Destroy(ARROWRIGHT2);
        usedright = 1;
        wasonXL = 1;
        sliding = true;
        sliderotate = 0f;
        // The limit is 437, so the spin lasts 44 frames (0 to 430), longer than the other sliders.
        while (sliderotate < 437)
        {
            characterBody.transform.Rotate(0, 0, 300 * Time.deltaTime);
            laufenactiv = false;
            characterBody.velocity = new Vector3(3, 4, 0);
            sliderotate += 10f;
            yield return null;
        }

        yield return new WaitForSeconds(.5f);
        Physics.gravity = new Vector3(0, -10, 0);
        yield return new WaitForSeconds(1.1f);
        if (isonxl == false)
        {
            usedf = 0;
        }

        sliding = false;
        laufenactiv = true;
        characterBody.transform.rotation =
            Quaternion.Euler(this.transform.eulerAngles.x, 0, 0);
        camaragedreht = false;
    }

    IEnumerator jumprotate()
    {
        // Both impulses apply at once. The loop then runs while the counter is at most 500, 34
        // frames at 15 each, turning about 142 degrees on x at 60 fps.
        characterBody.AddForce(Vector3.up * 7, ForceMode.Impulse);
        characterBody.AddForce(Vector3.forward * 5, ForceMode.Impulse);
        while (jumprotateter <= 500)
        {
            characterBody.transform.Rotate(-250 * Time.deltaTime, 0, 0);
            jumprotateter += 15;
            yield return null;
        }

        // Resets to no rotation, which also drops any side tilt.
        characterBody.transform.rotation = Quaternion.Euler(0, 0, 0);
        jumprotateter = 0;

        yield return null;
    }

    IEnumerator jumpsideleft()
    {
        characterBody.AddForce(Vector3.up * 8, ForceMode.Impulse);
        characterBody.AddForce(Vector3.forward * 8, ForceMode.Impulse);
        characterBody.transform.rotation =
            Quaternion.Euler(0, 0, 41);
        // usedright at 1 stops the +x gravity, but onpfl, if still true, sets it back to 0 on the
        // next physics step.
        usedright = 1;

        yield return null;
    }

    IEnumerator jumpsideright()
    {
        characterBody.AddForce(Vector3.up * 8, ForceMode.Impulse);
        characterBody.AddForce(Vector3.forward * 8, ForceMode.Impulse);
        characterBody.transform.rotation =
            Quaternion.Euler(0, 0, -41);
        usedleft = 1;
        yield return null;
    }

    /// <summary>
    /// Each pickup stops the running timer and starts a new 10 s one in scaled time, which clears
    /// onpower when it ends.
    /// </summary>
    IEnumerator powerup()
    {
        // The Animator's "powerup" bool stays true for the whole wait.
        GetComponent<Animator>().SetBool("powerup", true);
        yield return new WaitForSeconds(10f);
        GetComponent<Animator>().SetBool("powerup", false);
        onpower = false;
        yield return null;
    }

    IEnumerator dead()
    {
        // Destroy is deferred to the end of the frame, so the lines after it still run. The
        // coroutine ends with the object.
        Instantiate(Fragments, characterBody.transform.position, characterBody.transform.rotation);

        Destroy(this.gameObject);
        FindObjectOfType<fordead>().deadd();
        if (timer == true)
        {
            // Half speed for the rest of the scene, since this object's Update no longer resets
            // the scale.
            Time.timeScale = 0.5f;
        }


        yield return null;
    }
}

/*
 * Spawns one skin prefab for the player at startup, based on the selection stored in the
 * persistent DataCollector. Start turns the saved selected flags into exactly one true private
 * skin flag. Update then instantiates the matching prefab once, at that prefab's own position and
 * rotation. A DataCollector must already exist in the scene when Start runs, because each check
 * looks one up by type.
 */
using UnityEngine;

public class skinselector : MonoBehaviour
{
    /// <summary>
    /// Starts true so that Update spawns the default skin when no saved selected flag is set, for
    /// example on a first run with no save file.
    /// </summary>
    private bool Defaultskin = true;
    /// <summary>
    /// Set after the first prefab is spawned. Every branch in Update checks it, so this component
    /// creates at most one skin.
    /// </summary>
    private bool erstellt = false;
    private bool Turkeyskin = false;
    private bool Greenskin = false;
    private bool Orangeskin = false;
    private bool Blueskin = false;
    private bool Turkiesskin = false;
    private bool heartskin = false;
    private bool pinkskin = false;
    private bool unicornskin = false;


    /// <summary>
    /// Prefabs spawned by Update. Each one is instantiated at the position and rotation stored on
    /// the prefab itself, not at this object's transform.
    /// </summary>
    public GameObject DefaultSkin;
    public GameObject TurkeySkin;
    public GameObject GreenSkin;
    public GameObject OrangeSkin;
    public GameObject BlueSkin;
    public GameObject TurkiesSkin;
    public GameObject HeartSkin;
    public GameObject PinkSkin;
    public GameObject UnicornSkin;
    // Start is called before the first frame update
    void Start()
    {
        // The checks run in a fixed order, and each true one clears all the other flags, so if
        // several saved flags are true the last one checked wins. If green and blue are both set,
        // blue is chosen because its check comes later.
        if (FindObjectOfType<DataCollector>().selectedturkeyskin){
            Turkeyskin = true;
            Greenskin = false;
            Orangeskin = false;
            Blueskin = false;
            Turkiesskin = false;
            heartskin = false;
            pinkskin = false;
            unicornskin = false;
            Defaultskin = false;
        }
        // Default is checked second, so a saved default selection overrides turkey but is itself
        // overridden by any flag checked after it.
        if (FindObjectOfType<DataCollector>().selecteddefaultskin)
        {
            Turkeyskin = false;
            Greenskin = false;
            Orangeskin = false;
            Blueskin = false;
            Turkiesskin = false;
            heartskin = false;
            pinkskin = false;
            unicornskin = false;
            Defaultskin = true;
        }
        if (FindObjectOfType<DataCollector>().selectedgreenskin)
        {
            Turkeyskin = false;
            Greenskin = true;
            Orangeskin = false;
            Blueskin = false;
            Turkiesskin = false;
            heartskin = false;
            pinkskin = false;
            unicornskin = false;
            Defaultskin = false;
        }
        if (FindObjectOfType<DataCollector>().selectedheartskin)
        {
            Turkeyskin = false;
            Greenskin = false;
            Orangeskin = false;
            Blueskin = false;
            Turkiesskin = false;
            heartskin = true;
            pinkskin = false;
            unicornskin = false;
            Defaultskin = false;
        }
        if (FindObjectOfType<DataCollector>().selectedorangeskin)
        {
            Turkeyskin = false;
            Greenskin = false;
            Orangeskin = true;
            Blueskin = false;
            Turkiesskin = false;
            heartskin = false;
            pinkskin = false;
            unicornskin = false;
            Defaultskin = false;
        }
        if (FindObjectOfType<DataCollector>().selectedpinkskin)
        {
            Turkeyskin = false;
            Greenskin = false;
            Orangeskin = false;
            Blueskin = false;
            Turkiesskin = false;
            heartskin = false;
            pinkskin = true;
            unicornskin = false;
            Defaultskin = false;
        }
        if (FindObjectOfType<DataCollector>().selectedblueskin)
        {
            Turkeyskin = false;
            Greenskin = false;
            Orangeskin = false;
            Blueskin = true;
            Turkiesskin = false;
            heartskin = false;
            pinkskin = false;
            unicornskin = false;
            Defaultskin = false;
        }
        if (FindObjectOfType<DataCollector>().selectedturkiesskin)
        {
            Turkeyskin = false;
            Greenskin = false;
            Orangeskin = false;
            Blueskin = false;
            Turkiesskin = true;
            heartskin = false;
            pinkskin = false;
            unicornskin = false;
            Defaultskin = false;
        }
        // Unicorn is checked last, so it takes priority over every other saved selection.
        if (FindObjectOfType<DataCollector>().selectedunicornskin)
        {
            Turkeyskin = false;
            Greenskin = false;
            Orangeskin = false;
            Blueskin = false;
            Turkiesskin = false;
            heartskin = false;
            pinkskin = false;
            unicornskin = true;
            Defaultskin = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        

        // Start leaves exactly one flag true, so only one branch matches. The erstellt guard still
        // stops any further spawns on this frame and every later frame.
        if (Defaultskin && !erstellt){
            // Passing the prefab's own transform values places the copy where the prefab was set
            // up.
            Instantiate(DefaultSkin, DefaultSkin.transform.position, DefaultSkin.transform.rotation);
            erstellt = true;
        }
        if (Turkeyskin && !erstellt)
        {
            Instantiate(TurkeySkin, TurkeySkin.transform.position, TurkeySkin.transform.rotation);
            erstellt = true;
        }

        if (Greenskin && !erstellt)
        {
            Instantiate(GreenSkin, GreenSkin.transform.position, GreenSkin.transform.rotation);
            erstellt = true;
        }

        if (Orangeskin && !erstellt)
        {
            Instantiate(OrangeSkin, OrangeSkin.transform.position, OrangeSkin.transform.rotation);
            erstellt = true;
        }

        if (Blueskin && !erstellt)
        {
            Instantiate(BlueSkin, BlueSkin.transform.position, BlueSkin.transform.rotation);
            erstellt = true;
        }

        if (Turkiesskin && !erstellt)
        {
            Instantiate(TurkiesSkin, TurkiesSkin.transform.position, TurkiesSkin.transform.rotation);
            erstellt = true;
        }

        if (heartskin && !erstellt)
        {
            Instantiate(HeartSkin, HeartSkin.transform.position, HeartSkin.transform.rotation);
            erstellt = true;
        }


        if (pinkskin && !erstellt)
        {
            Instantiate(PinkSkin, PinkSkin.transform.position, PinkSkin.transform.rotation);
            erstellt = true;
        }

        if (unicornskin && !erstellt)
        {
            Instantiate(UnicornSkin, UnicornSkin.transform.position, UnicornSkin.transform.rotation);
            erstellt = true;
        }
    }
}

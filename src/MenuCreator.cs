/*
 * Drives a menu built from prefab screens by destroying the current instance and instantiating the
 * next one. Each public GameObject field holds a prefab, and its uppercase private partner holds
 * the live copy so a later call can destroy it. Start shows the menu, and gotoshop, goback,
 * gotoshoppage2 and backtopage1 move between the menu and two shop pages. The other methods open
 * and close the loading screen, a not-enough screen and one confirmation prompt per skin.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Serializable so Unity's serializers can write and read its public fields. It holds a coin count,
/// a top speed, bought flags for eight skins and selected flags for nine.
/// </summary>
[System.Serializable]
class PlayerData
{
    public int actualicoins;
    public float highestspeed;
    public bool boughttukerskin;
    public bool boughtgreenskin;
    public bool boughtorangeskin;
    public bool boughtblueskin;
    public bool boughtturkiesskin;
    public bool boughtheartskin;
    public bool boughtpinkskin;
    public bool boughtunicornskin;
    public bool selecteddefaultskin;
    public bool selectedturkeysin;
    public bool selectedgreenskin;
    public bool selectedorangeskin;
    public bool selectedblueskin;
    public bool selectedturkiesskin;
    public bool selectedheartskin;
    public bool selectedpinkskin;
    public bool selectedunicornskin;
}

public class MenuCreator : MonoBehaviour
{

    public GameObject menu;
    private GameObject MENU;
    public GameObject Shop;
    private GameObject SHOP;
    public GameObject Shop2;
    private GameObject SHOP2;
    public GameObject loading;
    private GameObject LOADING;
    /// <summary>
    /// Set on the first laadee call, so the loading screen is instantiated at most once for this
    /// component.
    /// </summary>
    private bool geladen = false;
    public GameObject notenough;
    private GameObject NOTENOUGH;
    public GameObject askturkey;
    private GameObject ASKTURKEY;
    public GameObject askgreenskin;
    private GameObject ASKGREENSKIN;
    public GameObject askorangeskin;
    private GameObject ASKORANGESKIN;
    public GameObject askblueskin;
    private GameObject ASKBLUESKIN;
    public GameObject askturkiesskin;
    private GameObject ASKTURKIESSKIN;
    public GameObject askheartskin;
    private GameObject ASKHEARTSKIN;
    public GameObject askpinkskin;
    private GameObject ASKPINKSKIN;
    public GameObject askunicornskin;
    private GameObject ASKUNICORNSKIN;

    void Start()
    {
        // Every instantiation here uses the prefab's own position with no rotation and no parent.
        MENU = Instantiate(menu, menu.transform.position, Quaternion.identity);
    }

    public void laadee()
    {
        if (geladen == false)
        {
            LOADING = Instantiate(loading, loading.transform.position, Quaternion.identity);
            geladen = true;
        }
    }

    public void destroyallasks()
    {
        Destroy(ASKTURKEY);
        Destroy(ASKGREENSKIN);
        Destroy(ASKORANGESKIN);
        Destroy(ASKBLUESKIN);
        Destroy(ASKTURKIESSKIN);
        Destroy(ASKHEARTSKIN);
        Destroy(ASKPINKSKIN);
        Destroy(ASKUNICORNSKIN);
    }

    public void gotoshop()
    {
        Destroy(MENU);
        SHOP = Instantiate(Shop, Shop.transform.position, Quaternion.identity);
        // Runs after the shop is instantiated and calls Load on the DataCollector of the object
        // named SavingObject; Find returns null and this line throws if no such object is active.
        GameObject.Find("SavingObject").GetComponent<DataCollector>().Load();
    }

    public void goback()
    {
        // Both pages are destroyed because goback may be called from either shop page.
        Destroy(SHOP);
        Destroy(SHOP2);
        MENU = Instantiate(menu, menu.transform.position, Quaternion.identity);
    }

    public void gotoshoppage2()
    {
        Destroy(SHOP);
        SHOP2 = Instantiate(Shop2, Shop2.transform.position, Quaternion.identity);
    }

    public void backtopage1()
    {
        Destroy(SHOP2);
        SHOP = Instantiate(Shop, Shop.transform.position, Quaternion.identity);
    }

    public void notenoughscreen()
    {
        NOTENOUGH = Instantiate(notenough, notenough.transform.position, Quaternion.identity);
    }

    public void closenotenoughscreen()
    {
        Destroy(NOTENOUGH);
    }

    /// <summary>
    /// Each ask method keeps only its newest instance in the field, so destroyallasks removes only
    /// the prompts these fields still point to.
    /// </summary>
    public void askturkeyy()
    {
        ASKTURKEY = Instantiate(askturkey, askturkey.transform.position, Quaternion.identity);
    }

    public void askgreenssskin()
    {
        ASKGREENSKIN = Instantiate(askgreenskin, askgreenskin.transform.position, Quaternion.identity);
    }

    public void askorangeeeeeskin()
    {
        ASKORANGESKIN = Instantiate(askorangeskin, askorangeskin.transform.position, Quaternion.identity);
    }

    public void askblueeskin()
    {
        ASKBLUESKIN = Instantiate(askblueskin, askblueskin.transform.position, Quaternion.identity);
    }

    public void askturkiiiesskin()
    {
        ASKTURKIESSKIN = Instantiate(askturkiesskin, askturkiesskin.transform.position, Quaternion.identity);
    }

    public void askheartskinnn()
    {
        ASKHEARTSKIN = Instantiate(askheartskin, askheartskin.transform.position, Quaternion.identity);
    }

    public void askpinkskiiiin()
    {
        ASKPINKSKIN = Instantiate(askpinkskin, askpinkskin.transform.position, Quaternion.identity);
    }

    public void askunicorrrnskin()
    {
        ASKUNICORNSKIN = Instantiate(askunicornskin, askunicornskin.transform.position, Quaternion.identity);
    }
}

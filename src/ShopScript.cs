/*
 * Handles the shop's button presses, linking the scene's DataCollector, which holds the coin
 * balance and the per-skin bought and selected flags, with the MenuCreator, which the methods call
 * to change pages and show or dismiss prompts. Each skin has an ask method and a buy method: ask
 * selects the skin if its bought flag is set and otherwise calls a MenuCreator prompt method,
 * while buy deducts the price and records the purchase, or calls notenoughscreen if coins fall
 * short. The component keeps no state of its own; every method looks up its collaborators with
 * FindObjectOfType on each call, so a DataCollector and a MenuCreator must be active in the scene
 * whenever a button fires.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class ShopScript : MonoBehaviour
{
    /// <summary>
    /// Leaves the shop: calls goback, clears open prompts with destroyallasks, then saves; this
    /// Save is how selections made by the ask methods get persisted, since those methods never call
    /// Save themselves.
    /// </summary>
    public void gobacckk()
    {
        FindObjectOfType<MenuCreator>().goback();
        FindObjectOfType<MenuCreator>().destroyallasks();
        FindObjectOfType<DataCollector>().Save();
    }
    /// <summary>
    /// Switches to page two and also calls destroyallasks, which back1 does not do when returning
    /// to page one.
    /// </summary>
    public void page2()
    {
        FindObjectOfType<MenuCreator>().gotoshoppage2();
        FindObjectOfType<MenuCreator>().destroyallasks();
    }
    /// <summary>
    /// Returns to page one without calling destroyallasks.
    /// </summary>
    public void back1()
    {
        FindObjectOfType<MenuCreator>().backtopage1();
    }
    /// <summary>
    /// Calls destroyallasks alone; the buy methods make the same call after a successful purchase.
    /// </summary>
    public void askdestroyer()
    {
        FindObjectOfType<MenuCreator>().destroyallasks();
    }
    /// <summary>
    /// Selects the default skin with no bought check or price, setting selecteddefaultskin true and
    /// the other eight selected flags false, so exactly one of the nine flags is set.
    /// </summary>
    public void selectdefault()
    {
        FindObjectOfType<DataCollector>().selecteddefaultskin = true;
        FindObjectOfType<DataCollector>().selectedturkeyskin = false;
        FindObjectOfType<DataCollector>().selectedblueskin = false;
        FindObjectOfType<DataCollector>().selectedgreenskin = false;
        FindObjectOfType<DataCollector>().selectedheartskin = false;
        FindObjectOfType<DataCollector>().selectedpinkskin = false;
        FindObjectOfType<DataCollector>().selectedturkiesskin = false;
        FindObjectOfType<DataCollector>().selectedorangeskin = false;
        FindObjectOfType<DataCollector>().selectedunicornskin = false;
    }
    /// <summary>
    /// Pattern shared by every ask method: if the skin is owned, set its selected flag and clear
    /// the other eight, keeping exactly one of the nine selected flags true; otherwise call that
    /// skin's MenuCreator prompt method (here askunicorrrnskin) and leave the current selection
    /// unchanged.
    /// </summary>
    public void askunicornskin()
    {
        if (FindObjectOfType<DataCollector>().boughtunicornskin == true)
        {   
            FindObjectOfType<DataCollector>().selectedblueskin = false;
            FindObjectOfType<DataCollector>().selecteddefaultskin = false;
            FindObjectOfType<DataCollector>().selectedturkeyskin = false;
            FindObjectOfType<DataCollector>().selectedgreenskin = false;
            FindObjectOfType<DataCollector>().selectedheartskin = false;
            FindObjectOfType<DataCollector>().selectedorangeskin = false;
            FindObjectOfType<DataCollector>().selectedpinkskin = false;
            FindObjectOfType<DataCollector>().selectedturkiesskin = false;
            FindObjectOfType<DataCollector>().selectedunicornskin = true;
        }
        else
        {
            FindObjectOfType<MenuCreator>().askunicorrrnskin();
        }
    }
    /// <summary>
    /// Pattern shared by every buy method, here at 5000000 coins, the highest price in the shop.
    /// The &gt;= check lets an exact balance through: 5000000 coins passes and leaves 0, while
    /// 4999999 calls notenoughscreen and changes nothing. Buying only sets the bought flag; the
    /// skin becomes selected when a later askunicornskin call finds it owned.
    /// </summary>
    public void buyunicornskin()
    {
        if (FindObjectOfType<DataCollector>().actualicoins >= 5000000)
        {
            FindObjectOfType<DataCollector>().actualicoins -= 5000000;
            FindObjectOfType<DataCollector>().boughtunicornskin = true;
            // Clearing coinsupdated on actualcoinscript and colorchanged on UnicornSkinButton
            // marks both for refresh; UnicornSkinButton's Update repaints the button on its next
            // frame because boughtunicornskin is now true.
            FindObjectOfType<actualcoinscript>().coinsupdated = false;
            FindObjectOfType<UnicornSkinButton>().colorchanged = false;
            // Save runs after both the deduction and the bought flag are written, so the stored
            // state includes the whole purchase.
            FindObjectOfType<DataCollector>().Save();
            FindObjectOfType<MenuCreator>().destroyallasks();
        }
        else
        {
            FindObjectOfType<MenuCreator>().notenoughscreen();
        }
    }
    /// <summary>
    /// Selects the pink skin when boughtpinkskin is set, clearing the other eight flags; otherwise
    /// calls askpinkskiiiin.
    /// </summary>
    public void askpinkskin()
    {
        if (FindObjectOfType<DataCollector>().boughtpinkskin == true)
        {   
            FindObjectOfType<DataCollector>().selectedblueskin = false;
            FindObjectOfType<DataCollector>().selecteddefaultskin = false;
            FindObjectOfType<DataCollector>().selectedturkeyskin = false;
            FindObjectOfType<DataCollector>().selectedgreenskin = false;
            FindObjectOfType<DataCollector>().selectedheartskin = false;
            FindObjectOfType<DataCollector>().selectedorangeskin = false;
            FindObjectOfType<DataCollector>().selectedpinkskin = true;
            FindObjectOfType<DataCollector>().selectedturkiesskin = false;
            FindObjectOfType<DataCollector>().selectedunicornskin = false;
        }
        else
        {
            FindObjectOfType<MenuCreator>().askpinkskiiiin();
        }
    }
    /// <summary>
    /// Costs 90000: a balance of 100000 drops to 10000 and sets boughtpinkskin, while 89999 calls
    /// notenoughscreen instead.
    /// </summary>
    public void buypinkskin()
    {
        if (FindObjectOfType<DataCollector>().actualicoins >= 90000)
        {
            FindObjectOfType<DataCollector>().actualicoins -= 90000;
            FindObjectOfType<DataCollector>().boughtpinkskin = true;
            FindObjectOfType<actualcoinscript>().coinsupdated = false;
            FindObjectOfType<PinkSkinButton>().colorchanged = false;
            FindObjectOfType<DataCollector>().Save();
            FindObjectOfType<MenuCreator>().destroyallasks();
        }
        else
        {
            FindObjectOfType<MenuCreator>().notenoughscreen();
        }
    }
    /// <summary>
    /// Same select-or-prompt flow, keyed on boughtheartskin and prompting through askheartskinnn.
    /// </summary>
    public void askheartskin()
    {
        if (FindObjectOfType<DataCollector>().boughtheartskin == true)
        {   
            FindObjectOfType<DataCollector>().selectedblueskin = false;
            FindObjectOfType<DataCollector>().selecteddefaultskin = false;
            FindObjectOfType<DataCollector>().selectedturkeyskin = false;
            FindObjectOfType<DataCollector>().selectedgreenskin = false;
            FindObjectOfType<DataCollector>().selectedheartskin = true;
            FindObjectOfType<DataCollector>().selectedorangeskin = false;
            FindObjectOfType<DataCollector>().selectedpinkskin = false;
            FindObjectOfType<DataCollector>().selectedturkiesskin = false;
            FindObjectOfType<DataCollector>().selectedunicornskin = false;
        }
        else
        {
            FindObjectOfType<MenuCreator>().askheartskinnn();
        }
    }
    /// <summary>
    /// Costs 70000; the refresh flags cleared here are on actualcoinscript and HeartSkinButton.
    /// </summary>
    public void buyheartskin()
    {
        if (FindObjectOfType<DataCollector>().actualicoins >= 70000)
        {
            FindObjectOfType<DataCollector>().actualicoins -= 70000;
            FindObjectOfType<DataCollector>().boughtheartskin = true;
            FindObjectOfType<actualcoinscript>().coinsupdated = false;
            FindObjectOfType<HeartSkinButton>().colorchanged = false;
            FindObjectOfType<DataCollector>().Save();
            FindObjectOfType<MenuCreator>().destroyallasks();
        }
        else
        {
            FindObjectOfType<MenuCreator>().notenoughscreen();
        }
    }
    /// <summary>
    /// Keyed on boughtturkiesskin, a separate flag from the boughtturkeyskin that askturkeyskin
    /// checks; the prompt here is askturkiiiesskin.
    /// </summary>
    public void askturkieskin()
    {
        if (FindObjectOfType<DataCollector>().boughtturkiesskin == true)
        {   
            FindObjectOfType<DataCollector>().selectedblueskin = false;
            FindObjectOfType<DataCollector>().selecteddefaultskin = false;
            FindObjectOfType<DataCollector>().selectedturkeyskin = false;
            FindObjectOfType<DataCollector>().selectedgreenskin = false;
            FindObjectOfType<DataCollector>().selectedheartskin = false;
            FindObjectOfType<DataCollector>().selectedorangeskin = false;
            FindObjectOfType<DataCollector>().selectedpinkskin = false;
            FindObjectOfType<DataCollector>().selectedturkiesskin = true;
            FindObjectOfType<DataCollector>().selectedunicornskin = false;
        }
        else
        {
            FindObjectOfType<MenuCreator>().askturkiiiesskin();
        }
    }
    /// <summary>
    /// Costs 50000 and clears colorchanged on TurkiesSKinButton, whose Update then repaints on its
    /// next frame.
    /// </summary>
    public void buyturkiesskin()
    {
        if (FindObjectOfType<DataCollector>().actualicoins >= 50000)
        {
            FindObjectOfType<DataCollector>().actualicoins -= 50000;
            FindObjectOfType<DataCollector>().boughtturkiesskin = true;
            FindObjectOfType<actualcoinscript>().coinsupdated = false;
            FindObjectOfType<TurkiesSKinButton>().colorchanged = false;
            FindObjectOfType<DataCollector>().Save();
            FindObjectOfType<MenuCreator>().destroyallasks();
        }
        else
        {
            FindObjectOfType<MenuCreator>().notenoughscreen();
        }
    }
    /// <summary>
    /// Selects via selectedblueskin when boughtblueskin is set; otherwise calls askblueeskin.
    /// </summary>
    public void askblueskin()
    {
        if (FindObjectOfType<DataCollector>().boughtblueskin == true)
        {   
            FindObjectOfType<DataCollector>().selectedblueskin = true;
            FindObjectOfType<DataCollector>().selecteddefaultskin = false;
            FindObjectOfType<DataCollector>().selectedturkeyskin = false;
            FindObjectOfType<DataCollector>().selectedgreenskin = false;
            FindObjectOfType<DataCollector>().selectedheartskin = false;
            FindObjectOfType<DataCollector>().selectedorangeskin = false;
            FindObjectOfType<DataCollector>().selectedpinkskin = false;
            FindObjectOfType<DataCollector>().selectedturkiesskin = false;
            FindObjectOfType<DataCollector>().selectedunicornskin = false;
        }
        else
        {
            FindObjectOfType<MenuCreator>().askblueeskin();
        }
    }
    /// <summary>
    /// Costs 10000, the same as orange and green, so with 25000 coins two of those three can be
    /// bought, leaving 5000.
    /// </summary>
    public void buyblueskin()
    {
        if (FindObjectOfType<DataCollector>().actualicoins >= 10000)
        {
            FindObjectOfType<DataCollector>().actualicoins -= 10000;
            FindObjectOfType<DataCollector>().boughtblueskin = true;
            FindObjectOfType<actualcoinscript>().coinsupdated = false;
            FindObjectOfType<BlueSkinButton>().colorchanged = false;
            FindObjectOfType<DataCollector>().Save();
            FindObjectOfType<MenuCreator>().destroyallasks();
        }
        else
        {
            FindObjectOfType<MenuCreator>().notenoughscreen();
        }
    }
    /// <summary>
    /// Same flow for orange; the flags are written in a different order than in the other ask
    /// methods, but the result is still that only selectedorangeskin is true.
    /// </summary>
    public void askoraaangeskin()
    {
        if (FindObjectOfType<DataCollector>().boughtorangeskin == true)
        {   
            FindObjectOfType<DataCollector>().selecteddefaultskin = false;
            FindObjectOfType<DataCollector>().selectedturkeyskin = false;
            FindObjectOfType<DataCollector>().selectedgreenskin = false;
            FindObjectOfType<DataCollector>().selectedheartskin = false;
            FindObjectOfType<DataCollector>().selectedorangeskin = true;
            FindObjectOfType<DataCollector>().selectedpinkskin = false;
            FindObjectOfType<DataCollector>().selectedturkiesskin = false;
            FindObjectOfType<DataCollector>().selectedunicornskin = false;
            FindObjectOfType<DataCollector>().selectedblueskin = false;
        }
        else
        {
            FindObjectOfType<MenuCreator>().askorangeeeeeskin();
        }
    }
    /// <summary>
    /// Costs 10000 and clears colorchanged on OrangeSkinButton.
    /// </summary>
    public void buyorangeskin()
    {
        if (FindObjectOfType<DataCollector>().actualicoins >= 10000)
        {
            FindObjectOfType<DataCollector>().actualicoins -= 10000;
            FindObjectOfType<DataCollector>().boughtorangeskin = true;
            FindObjectOfType<actualcoinscript>().coinsupdated = false;
            FindObjectOfType<OrangeSkinButton>().colorchanged = false;
            FindObjectOfType<DataCollector>().Save();
            FindObjectOfType<MenuCreator>().destroyallasks();
        }
        else
        {
            FindObjectOfType<MenuCreator>().notenoughscreen();
        }
    }
    /// <summary>
    /// Selects via selectedgreenskin when boughtgreenskin is set; otherwise calls askgreenssskin.
    /// </summary>
    public void askgreeenskin()
    {
        if (FindObjectOfType<DataCollector>().boughtgreenskin == true)
        {   
            FindObjectOfType<DataCollector>().selecteddefaultskin = false;
            FindObjectOfType<DataCollector>().selectedturkeyskin = false;
            FindObjectOfType<DataCollector>().selectedgreenskin = true;
            FindObjectOfType<DataCollector>().selectedblueskin = false;
            FindObjectOfType<DataCollector>().selectedheartskin = false;
            FindObjectOfType<DataCollector>().selectedorangeskin = false;
            FindObjectOfType<DataCollector>().selectedpinkskin = false;
            FindObjectOfType<DataCollector>().selectedturkiesskin = false;            
            FindObjectOfType<DataCollector>().selectedunicornskin = false;
        }
        else
        {
            FindObjectOfType<MenuCreator>().askgreenssskin();
        }
    }
    /// <summary>
    /// Costs 10000 and clears colorchanged on GreenSkinButton.
    /// </summary>
    public void buygreenskin()
    {
        if (FindObjectOfType<DataCollector>().actualicoins >= 10000)
        {
            FindObjectOfType<DataCollector>().actualicoins -= 10000;
            FindObjectOfType<DataCollector>().boughtgreenskin = true;
            FindObjectOfType<actualcoinscript>().coinsupdated = false;
            FindObjectOfType<GreenSkinButton>().colorchanged = false;
            FindObjectOfType<DataCollector>().Save();
            FindObjectOfType<MenuCreator>().destroyallasks();
        }
        else
        {
            FindObjectOfType<MenuCreator>().notenoughscreen();
        }
    }
    /// <summary>
    /// Forwards to MenuCreator's closenotenoughscreen, the counterpart of the notenoughscreen call
    /// the buy methods make when coins fall short.
    /// </summary>
    public void closenotenoughscreeen()
    {
        FindObjectOfType<MenuCreator>().closenotenoughscreen();
    }
    /// <summary>
    /// Selects via selectedturkeyskin when boughtturkeyskin is set; otherwise calls askturkeyy.
    /// </summary>
    public void askturkeyskin()
    {
        if (FindObjectOfType<DataCollector>().boughtturkeyskin == true)
        {   
            FindObjectOfType<DataCollector>().selecteddefaultskin = false;
            FindObjectOfType<DataCollector>().selectedturkeyskin = true;
            FindObjectOfType<DataCollector>().selectedgreenskin = false;
            FindObjectOfType<DataCollector>().selectedblueskin = false;
            FindObjectOfType<DataCollector>().selectedheartskin = false;
            FindObjectOfType<DataCollector>().selectedorangeskin = false;
            FindObjectOfType<DataCollector>().selectedpinkskin = false;
            FindObjectOfType<DataCollector>().selectedturkiesskin = false;
            FindObjectOfType<DataCollector>().selectedunicornskin = false;
        }
        else
        {
            FindObjectOfType<MenuCreator>().askturkeyy();
        }
    }
    /// <summary>
    /// The cheapest skin at 7000: with exactly 7000 coins the purchase goes through and leaves 0.
    /// </summary>
    public void buyturkeyskin()
    {
        if (FindObjectOfType<DataCollector>().actualicoins >= 7000)
        {
            FindObjectOfType<DataCollector>().actualicoins -= 7000;
            FindObjectOfType<DataCollector>().boughtturkeyskin = true;
            FindObjectOfType<actualcoinscript>().coinsupdated = false;
            FindObjectOfType<TurkeySkinButton>().colorchanged = false;
            FindObjectOfType<DataCollector>().Save();
            FindObjectOfType<MenuCreator>().destroyallasks();
        }
        else
        {
            FindObjectOfType<MenuCreator>().notenoughscreen();
        }
    }
    /// <summary>
    /// Quits the application; Application.Quit is ignored while running inside the Unity editor.
    /// </summary>
    public void close()
    {
        Application.Quit();
    }
}

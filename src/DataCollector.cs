/*
 * Holds the player's coin count, best speed and which skins are bought and selected, and writes
 * them to or reads them from a JSON file. Save copies every field into a PlayerData object and
 * overwrites playerInfo.dat under Application.persistentDataPath. Load reads that file back into
 * the same fields. Awake marks the object with DontDestroyOnLoad, so the values stay in memory
 * across scene changes, and other scripts find it by type or by the name SavingObject to read
 * them.
 */
using UnityEngine;
using System;
using System.IO;

public class DataCollector : MonoBehaviour
{
    //Coins und Speed
    public int actualicoins;
    public float highestspeed;
    //gekaufte Skins
    public bool boughtturkeyskin;
    public bool boughtgreenskin;
    public bool boughtorangeskin;
    public bool boughtblueskin;
    public bool boughtturkiesskin;
    public bool boughtheartskin;
    public bool boughtpinkskin;
    public bool boughtunicornskin;
    //Ausgewählte Skins
    public bool selecteddefaultskin;
    public bool selectedturkeyskin;
    public bool selectedgreenskin;
    public bool selectedorangeskin;
    public bool selectedblueskin;
    public bool selectedturkiesskin;
    public bool selectedheartskin;
    public bool selectedpinkskin;
    public bool selectedunicornskin;


    /// <summary>
    /// Without this call the object would be destroyed when a new scene loads, and any values not
    /// yet saved would be lost.
    /// </summary>
    public void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }

    public void Save()
    {
        // Some PlayerData field names differ from the ones here, for example boughttukerskin and
        // selectedturkeysin, so each pair has to be kept matched by hand in both Save and Load.
        PlayerData data = new PlayerData();
        //Coins und Speed
        data.actualicoins = actualicoins;
        data.highestspeed = highestspeed;
        //Gekaufte Skins
        data.boughttukerskin = boughtturkeyskin;
        data.boughtgreenskin = boughtgreenskin;
        data.boughtorangeskin = boughtorangeskin;
        data.boughtblueskin = boughtblueskin;
        data.boughtturkiesskin = boughtturkiesskin;
        data.boughtheartskin = boughtheartskin;
        data.boughtpinkskin = boughtpinkskin;
        data.boughtunicornskin = boughtunicornskin;
        //Ausgewählte Skins
        data.selectedturkeysin = selectedturkeyskin;
        data.selecteddefaultskin = selecteddefaultskin;
        data.selectedgreenskin = selectedgreenskin;
        data.selectedorangeskin = selectedorangeskin;
        data.selectedblueskin = selectedblueskin;
        data.selectedturkiesskin = selectedturkiesskin;
        data.selectedheartskin = selectedheartskin;
        data.selectedpinkskin = selectedpinkskin;
        data.selectedunicornskin = selectedunicornskin;

        //Serialisiert die Daten
        File.WriteAllText(Application.persistentDataPath + "/playerInfo.dat", JsonUtility.ToJson(data));
    }

    /// <summary>
    /// If the file does not exist, nothing changes, so the fields keep their current or default
    /// values, for example zero coins on a first start.
    /// </summary>
    public void Load()
    {
        if (File.Exists(Application.persistentDataPath + "/playerInfo.dat"))
        {
            PlayerData data;
            try
            {
                data = JsonUtility.FromJson<PlayerData>(File.ReadAllText(Application.persistentDataPath + "/playerInfo.dat"));
            }
            catch (ArgumentException)
            {
                // JsonUtility.FromJson throws ArgumentException on text that isn't valid JSON.
                // Returning here, before any assignment, leaves every field as it was.
                return;
            }
            if (data == null)
            {
                return;
            }
            //Coins und Speed
            actualicoins = data.actualicoins;
            highestspeed = data.highestspeed;
            //Gekaufte skins
            boughtturkeyskin = data.boughttukerskin;
            boughtgreenskin = data.boughtgreenskin;
            boughtorangeskin = data.boughtorangeskin;
            boughtblueskin = data.boughtblueskin;
            boughtturkiesskin = data.boughtturkiesskin;
            boughtheartskin = data.boughtheartskin;
            boughtpinkskin = data.boughtpinkskin;
            boughtunicornskin = data.boughtunicornskin;
            //Aktive Skins
            selectedturkeyskin = data.selectedturkeysin;
            selecteddefaultskin = data.selecteddefaultskin;
            selectedgreenskin = data.selectedgreenskin;
            selectedorangeskin = data.selectedorangeskin;
            selectedblueskin = data.selectedblueskin;
            selectedturkiesskin = data.selectedturkiesskin;
            selectedheartskin = data.selectedheartskin;
            selectedpinkskin = data.selectedpinkskin;
            selectedunicornskin = data.selectedunicornskin;

        }
    }
    
}

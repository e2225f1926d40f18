using UnityEngine;
using UnityEngine.UI;

public class highestspeedscript : MonoBehaviour
{
    Text Actualhighest;
    // Start is called before the first frame update
    void Start()
    {
        // The text is set only here, so a new top speed shows only when Start runs again.
        Actualhighest = GetComponent<Text>();
        //Im Hauptmenü wird im SavingObjekt die letzte höchste geschwindigkeit angezeigt. Da das geladene objekt aber noch nicht existiert wird der verweis auf das objekt an diesem script nicht gespeichert.
        //Unity sucht deshalb das SavingObjekt im Hauptmenü neu, lädt die Daten und holt sich diese geschwindigkeit dann raus.
        GameObject.Find("SavingObject").GetComponent<DataCollector>().Load();
        Actualhighest.text = GameObject.Find("SavingObject").GetComponent<DataCollector>().highestspeed.ToString("n2") + "ly/h";
    }
    void Update()
    {
        
    }

}

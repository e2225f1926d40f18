using UnityEngine;
using UnityEngine.UI;

public class actualcoinscript : MonoBehaviour
{
    public Text actcoins;
    public int realcoins;
    public bool coinsupdated;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Reads the coins only on the first frame, so later changes are not shown until
        // coinsupdated is cleared. Needs an active object named SavingObject.
        if (!coinsupdated) {
            actcoins = GetComponent<Text>();
            //Letzter spielstand loaden. wird im SAVING objekt gespeichert.
            realcoins = GameObject.Find("SavingObject").GetComponent<DataCollector>().actualicoins;
            //reset den text, addiert den wert aus den coins dazu
            actcoins.text = string.Empty;
            // Appending the int turns it into text, so 250 shows as "250".
            actcoins.text += realcoins;

            coinsupdated = true;
        }
        
    }
}

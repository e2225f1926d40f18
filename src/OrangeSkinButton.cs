/*
 * Recolors a shop button to green tones once the DataCollector reports the orange skin as bought,
 * checking every frame until then.
 */
using UnityEngine;
using UnityEngine.UI;

public class OrangeSkinButton : MonoBehaviour
{
    public bool colorchanged = false;
    Button theButton;
    ColorBlock theColor;
    // Start is called before the first frame update
    void Start()
    {
        theButton = GetComponent<Button>();
        theColor = GetComponent<Button>().colors;
    }

    // Update is called once per frame
    void Update()
    {
        if (FindObjectOfType<DataCollector>().boughtorangeskin == true)
        {
            if (colorchanged == false)
            {
                theColor.normalColor = new Color32(0, 255, 46, 255);
                theColor.highlightedColor = new Color32(0, 132, 2, 255);
                // ColorBlock is a struct, so the edited copy must be assigned back to take effect;
                // colorchanged then stops the repeat.
                theButton.colors = theColor;
                colorchanged = true;
            }

        }
        }
}

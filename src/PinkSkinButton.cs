/*
 * Works like the orange button but checks boughtpinkskin: it polls each frame and applies the
 * green color block once the pink skin is bought.
 */
using UnityEngine;
using UnityEngine.UI;

public class PinkSkinButton : MonoBehaviour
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
        if (FindObjectOfType<DataCollector>().boughtpinkskin == true)
        {
            if (colorchanged == false)
            {
                theColor.normalColor = new Color32(0, 255, 46, 255);
                theColor.highlightedColor = new Color32(0, 132, 2, 255);
                theButton.colors = theColor;
                // Later frames skip the recolor, though FindObjectOfType still runs every frame.
                colorchanged = true;
            }

        }
    }
}

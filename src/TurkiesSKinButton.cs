/*
 * Each frame, once DataCollector reports boughtturkiesskin, recolors this Button a single time,
 * using colorchanged to skip later frames until buyturkiesskin clears it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class TurkiesSKinButton : MonoBehaviour
{
    public bool colorchanged;
    private Button theButton;
    private ColorBlock theColor;

    void Start()
    {
        theButton = GetComponent<Button>();
        theColor = GetComponent<Button>().colors;
    }

    void Update()
    {
        if (FindObjectOfType<DataCollector>().boughtturkiesskin == true)
        {
            if(colorchanged == false)
            {
                theColor.normalColor = new Color32(0, 255, 46, 255);
                theColor.highlightedColor = new Color32(0, 132, 2, 255);
                // ColorBlock is a struct, so edits to theColor take effect only once assigned
                // back.
                theButton.colors = theColor;
                colorchanged = true;
            }
            
        }
    }
}

using UnityEngine;
using UnityEngine.UI;

public class BlueSkinButton : MonoBehaviour
{
    public bool colorchanged;
    //zwischenspeicher für farbe, um so per script auszuwählen welche farbe gewechselt wird.
    Button theButton;
    ColorBlock theColor;

    void Start()
    {
        //button und seine farbe werden zu zwischenobjekten welche ich bearbeiten kann zugewiesen.
        theButton = GetComponent<Button>();
        // ColorBlock is a struct, so this is a copy. Changes take effect only when assigned back
        // to the button's colors.
        theColor = GetComponent<Button>().colors;
    }
    
    void Update()
    {
        // Checks every frame until the skin is bought. It then turns the button green once and
        // does not switch it back.
        if (FindObjectOfType<DataCollector>().boughtblueskin && !colorchanged)
        {
            theColor.normalColor = new Color32(0, 255, 46, 255);
            theColor.highlightedColor = new Color32(0, 132, 2, 255);
            theButton.colors = theColor;
            colorchanged = true;
        }
    }
}

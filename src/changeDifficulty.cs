/*
 * Stores the chosen difficulty in PlayerPrefs under "difficulty" as 0, 1 or 2, and shows it by
 * tinting one of three buttons. Start reads the stored value and colours only the matching button.
 * changeDifficultySetting receives the pressed button, matches it by GameObject name, saves the
 * new value and sets the other two buttons back to the default colour.
 */
using UnityEngine;
using UnityEngine.UI;

public class changeDifficulty : MonoBehaviour {

    public GameObject easyButton;
    public GameObject mediumButton;
    public GameObject extremeButton;
    int difficulty;
    public Color defaultButtonColor;
    public Color selectedButtonColor;

    void Start() //We grab players choice and change the button set as their difficulty
    {
        // A default of 1 highlights medium on first run. A stored value outside 0 to 2 leaves
        // every button untinted.
        difficulty = PlayerPrefs.GetInt("difficulty", 1);
        if (difficulty == 0)
        {
            easyButton.GetComponent<Image>().color = selectedButtonColor; 
        }
        if (difficulty == 1)
        {
            mediumButton.GetComponent<Image>().color = selectedButtonColor;
        }
        if (difficulty == 2)
        {
            extremeButton.GetComponent<Image>().color = selectedButtonColor;
        }
    }

    public void changeDifficultySetting(GameObject pickedSetting)
    {
        // The name must equal "easyButton", "mediumButton" or "extremeButton" exactly. Any other
        // name saves nothing and leaves the colours unchanged.
        string name = pickedSetting.name;
        
        if(name == "easyButton")
        {
            PlayerPrefs.SetInt("difficulty", 0);
            easyButton.GetComponent<Image>().color = selectedButtonColor;
            mediumButton.GetComponent<Image>().color = defaultButtonColor;
            extremeButton.GetComponent<Image>().color = defaultButtonColor;
        }
        if (name == "mediumButton") 
        {
            PlayerPrefs.SetInt("difficulty", 1);
            mediumButton.GetComponent<Image>().color = selectedButtonColor;
            easyButton.GetComponent<Image>().color = defaultButtonColor;
            extremeButton.GetComponent<Image>().color = defaultButtonColor;
        }
        if (name == "extremeButton") 
        {
            PlayerPrefs.SetInt("difficulty", 2);
            extremeButton.GetComponent<Image>().color = selectedButtonColor;
            easyButton.GetComponent<Image>().color = defaultButtonColor;
            mediumButton.GetComponent<Image>().color = defaultButtonColor;
        }
    }
}

using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Runs one timed round: counts down, reshuffles the fifteen letter tiles, checks presses against
/// the target word, scores, levels up and saves a best score per difficulty.
/// </summary>
public class gameManager : MonoBehaviour
{
    //Random Letter Buttons
    public GameObject btn;
    public GameObject btn1;
    public GameObject btn2;
    public GameObject btn3;
    public GameObject btn4;
    public GameObject btn5;
    public GameObject btn6;
    public GameObject btn7;
    public GameObject btn8;
    public GameObject btn9;
    public GameObject btn10;
    public GameObject btn11;
    public GameObject btn12;
    public GameObject btn13;
    public GameObject btn14;

    //Time
    public static int minuteCount;
    public static int secondCount;
    /// <summary>
    /// Counts tenths of a second; one second passes each time it goes above 9.
    /// </summary>
    public static float miliCount;
    /// <summary>
    /// Also in tenths of a second, reset after each tile reshuffle; 20 means about two seconds.
    /// </summary>
    public static float interval;
    public GameObject minuteBox;
    public GameObject secondBox;
    
    //Other GameObjects
    public GameObject startButton;
    public GameObject resetButton;
    public GameObject levelText;
    public GameObject levelDisplay;
    public GameObject scoreText;
    public GameObject scoreDisplay;
    public GameObject word;
    public GameObject LetterDisplay;
    public GameObject highScoreText;
    public GameObject highScoreDisplay;
    
    //Audio
    public AudioClip rightButton;
    public AudioClip wrongButton;
    public AudioClip foundWordSnd;
    public AudioClip endGameSnd;
    public AudioClip countDownSnd;

    //Logic
    public bool gameRun;
    public int score;
    public int level = 1;
    public int badPress;
    public string wordToFind;
    public string foundWord = string.Empty;
    private char[] wordLetters;
    public TextAsset textFile;
    public Color defaultButtonColor;
    private char[] letters = new char[26];
    /// <summary>
    /// Holds one slot per letter position, so the nine slots cap words at nine letters, the level 7
    /// length.
    /// </summary>
    private string[] let = new string[9];
    /// <summary>
    /// Replaced wholesale by the split word list in populateDictionary.
    /// </summary>
    private string[] dictionary = new string[2];
    private ArrayList filteredWords = new ArrayList();
    public static string[] foundLetters = new string[1];
    /// <summary>
    /// Last second a countdown or end sound played for, so each sound fires once per second, not
    /// every frame.
    /// </summary>
    int lastnumber;
    public Animator anim;
    public Animator starAnim;
    public GameObject starImage;
    int difficulty; //Difficulty 0 = easy / 1 = medium / 2 = extreme

    // Use this for initialization
    void Start()
    {
        // Defaults to medium (1), matching changeDifficulty.
        difficulty = PlayerPrefs.GetInt("difficulty", 1);
        Input.backButtonLeavesApp = true;       //Makes the android back button actually work.
        populateAlphabet();
        populateDictionary();
        anim.GetComponent<Animator>();
        if (difficulty == 0)
        {
            // Each difficulty has its own best-score key, and endGame writes to the same three
            // keys.
            highScoreDisplay.GetComponent<Text>().text = PlayerPrefs.GetInt("easyHighScore", 0).ToString();
        }
        if (difficulty == 1)
        {
            highScoreDisplay.GetComponent<Text>().text = PlayerPrefs.GetInt("mediumHighScore", 0).ToString();
        }
        if (difficulty == 2)
        {
            highScoreDisplay.GetComponent<Text>().text = PlayerPrefs.GetInt("extremeHighScore", 0).ToString();
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (gameRun)
        {
            // Runs every frame while the game runs, so tiles turned off by a reshuffle come back
            // on the next frame.
            enableButtons();
            // Time.deltaTime is in seconds, times 10 gives tenths; at 60 fps each frame adds about
            // 0.17.
            miliCount += Time.deltaTime * 10;
            interval += Time.deltaTime * 10;
            if (secondCount > 0) //Time manipulation
            {
                // Resets to 0, not by subtracting 10, so the leftover fraction is dropped and each
                // second runs a little over its length.
                if (miliCount > 9)
                {
                    miliCount = 0;
                    secondCount -= 1;
                }
                // Ticks once for each of the last ten seconds, 10 down to 1.
                if (secondCount <= 10 && lastnumber != secondCount && secondCount > 0)
                {
                    AudioSource sfx = GetComponent<AudioSource>();
                    sfx.clip = countDownSnd;
                    sfx.Play();
                    lastnumber = secondCount;
                }
                // Never true here, as this block needs secondCount above 0.
                if (secondCount == 0 && lastnumber != secondCount)
                {
                    AudioSource sfx = GetComponent<AudioSource>();
                    sfx.clip = endGameSnd;
                    sfx.Play();
                    lastnumber = secondCount;
                }
                // Pads single digits, so 7 shows as ":07".
                if (secondCount <= 9)
                {
                    secondBox.GetComponent<Text>().text = ":0" + secondCount;
                }
                else { secondBox.GetComponent<Text>().text = ":" + secondCount; }
                // Even seconds from 10 down show red and odd ones black, making the timer flash.
                if (secondCount <= 10 && secondCount %2 ==0)
                {
                    secondBox.GetComponent<Text>().color = Color.red;
                    minuteBox.GetComponent<Text>().color = Color.red;
                }
                else
                {
                    secondBox.GetComponent<Text>().color = Color.black;
                    minuteBox.GetComponent<Text>().color = Color.black;
                }
            }
            else { endGame(); }
            //Automatically changes the random letters
            if (/*Easy Mode With Timers*/ difficulty == 0)
            {
                // Each reshuffle also turns the tiles off for the rest of that frame.
                if (level == 1 && secondCount > 0 && interval >= 24)
                {
                    populateLetters();
                    disableButtons();
                    interval = 0;
                }
                else if (level == 2 && secondCount > 0 && interval >= 22)
                {
                    populateLetters();
                    disableButtons();
                    interval = 0;
                }
                else if (level == 3 && secondCount > 0 && interval >= 22)
                {
                    populateLetters();
                    disableButtons();
                    interval = 0;
                }
                else if (level == 4 && secondCount > 0 && interval >= 20)
                {
                    populateLetters();
                    disableButtons();
                    interval = 0;
                }
                else if (level == 5 && secondCount > 0 && interval >= 20)
                {
                    populateLetters();
                    disableButtons();
                    interval = 0;
                }
                else if (level == 6 && secondCount > 0 && interval >= 18)
                {
                    populateLetters();
                    disableButtons();
                    interval = 0;
                }
                else if (level == 7 && secondCount > 0 && interval >= 16)
                {
                    populateLetters();
                    disableButtons();
                    interval = 0;
                }

            }
            else if (/*difficulty = Medium*/ difficulty == 1)
            {
                if (level == 1 && secondCount > 0 && interval >= 20)
                {
                    populateLetters();
                    disableButtons();
                    interval = 0;
                }
                else if (level == 2 && secondCount > 0 && interval >= 18)
                {
                    populateLetters();
                    disableButtons();
                    interval = 0;
                }
                else if (level == 3 && secondCount > 0 && interval >= 16)
                {
                    populateLetters();
                    disableButtons();
                    interval = 0;
                }
                else if (level == 4 && secondCount > 0 && interval >= 14)
                {
                    populateLetters();
                    disableButtons();
                    interval = 0;
                }
                else if (level == 5 && secondCount > 0 && interval >= 12)
                {
                    populateLetters();
                    disableButtons();
                    interval = 0;
                }
                else if (level == 6 && secondCount > 0 && interval >= 10)
                {
                    populateLetters();
                    disableButtons();
                    interval = 0;
                }
                else if (level == 7 && secondCount > 0 && interval >= 8)
                {
                    populateLetters();
                    disableButtons();
                    interval = 0;
                }
            }
            else if (/*Difficulty = Extreme*/ difficulty == 2)
            {
                if (level == 1 && secondCount > 0 && interval >= 18)
                {
                    populateLetters();
                    disableButtons();
                    interval = 0;
                }
                else if (level == 2 && secondCount > 0 && interval >= 16)
                {
                    populateLetters();
                    disableButtons();
                    interval = 0;
                }
                else if (level == 3 && secondCount > 0 && interval >= 14)
                {
                    populateLetters();
                    disableButtons();
                    interval = 0;
                }
                else if (level == 4 && secondCount > 0 && interval >= 12)
                {
                    populateLetters();
                    disableButtons();
                    interval = 0;
                }
                else if (level == 5 && secondCount > 0 && interval >= 10)
                {
                    populateLetters();
                    disableButtons();
                    interval = 0;
                }
                else if (level == 6 && secondCount > 0 && interval >= 8)
                {
                    populateLetters();
                    disableButtons();
                    interval = 0;
                }
                else if (level == 7 && secondCount > 0 && interval >= 8)
                {
                    populateLetters();
                    disableButtons();
                    interval = 0;
                }
            }
        }
    }

    /// <summary>
    /// Index 0 to 25 maps to 'A' to 'Z'; populateLetters reads this by random index.
    /// </summary>
    void populateAlphabet() //Adds all the alphabet letter in the 26 slot char array in alphabetical order
    {
        letters[0] = 'A';
        letters[1] = 'B';
        letters[2] = 'C';
        letters[3] = 'D';
        letters[4] = 'E';
        letters[5] = 'F';
        letters[6] = 'G';
        letters[7] = 'H';
        letters[8] = 'I';
        letters[9] = 'J';
        letters[10] = 'K';
        letters[11] = 'L';
        letters[12] = 'M';
        letters[13] = 'N';
        letters[14] = 'O';
        letters[15] = 'P';
        letters[16] = 'Q';
        letters[17] = 'R';
        letters[18] = 'S';
        letters[19] = 'T';
        letters[20] = 'U';
        letters[21] = 'V';
        letters[22] = 'W';
        letters[23] = 'X';
        letters[24] = 'Y';
        letters[25] = 'Z';
    }

    /// <summary>
    /// Tiles are drawn on their own with repeats allowed, so the word's letters may not all be
    /// present at once.
    /// </summary>
    public void populateLetters() //Puts random letters onto the buttons on the screen
    {

        //Resets button colors from correct or incorrect.
        btn.GetComponent<Image>().color = defaultButtonColor;
        btn1.GetComponent<Image>().color = defaultButtonColor;
        btn2.GetComponent<Image>().color = defaultButtonColor;
        btn3.GetComponent<Image>().color = defaultButtonColor;
        btn4.GetComponent<Image>().color = defaultButtonColor;
        btn5.GetComponent<Image>().color = defaultButtonColor;
        btn6.GetComponent<Image>().color = defaultButtonColor;
        btn7.GetComponent<Image>().color = defaultButtonColor;
        btn8.GetComponent<Image>().color = defaultButtonColor;
        btn9.GetComponent<Image>().color = defaultButtonColor;
        btn10.GetComponent<Image>().color = defaultButtonColor;
        btn11.GetComponent<Image>().color = defaultButtonColor;
        btn12.GetComponent<Image>().color = defaultButtonColor;
        btn13.GetComponent<Image>().color = defaultButtonColor;
        btn14.GetComponent<Image>().color = defaultButtonColor;

        //Resets score and level color
        scoreDisplay.GetComponent<Text>().color = Color.black;
        levelDisplay.GetComponent<Text>().color = Color.black;

        //Assigns the random letters onto the text of the display buttons
        btn.GetComponentInChildren<Text>().text = letters[Random.Range(0, 26)].ToString();
        btn1.GetComponentInChildren<Text>().text = letters[Random.Range(0, 26)].ToString();
        btn2.GetComponentInChildren<Text>().text = letters[Random.Range(0, 26)].ToString();
        btn3.GetComponentInChildren<Text>().text = letters[Random.Range(0, 26)].ToString();
        btn4.GetComponentInChildren<Text>().text = letters[Random.Range(0, 26)].ToString();
        btn5.GetComponentInChildren<Text>().text = letters[Random.Range(0, 26)].ToString();
        btn6.GetComponentInChildren<Text>().text = letters[Random.Range(0, 26)].ToString();
        btn7.GetComponentInChildren<Text>().text = letters[Random.Range(0, 26)].ToString();
        btn8.GetComponentInChildren<Text>().text = letters[Random.Range(0, 26)].ToString();
        btn9.GetComponentInChildren<Text>().text = letters[Random.Range(0, 26)].ToString();
        btn10.GetComponentInChildren<Text>().text = letters[Random.Range(0, 26)].ToString();
        btn11.GetComponentInChildren<Text>().text = letters[Random.Range(0, 26)].ToString();
        btn12.GetComponentInChildren<Text>().text = letters[Random.Range(0, 26)].ToString();
        btn13.GetComponentInChildren<Text>().text = letters[Random.Range(0, 26)].ToString();
        btn14.GetComponentInChildren<Text>().text = letters[Random.Range(0, 26)].ToString();
    }

    /// <summary>
    /// Sets the clock to 90 seconds and clears level and score before choosing the first word.
    /// </summary>
    public void startGame() //Initiates the start of the game from the main menu state
    {
        secondCount = 90; // Game space is 90 seconds
        level = 1; //Resets level to 1
        score = 0; //Resets score
        enableButtons(); //Makes sure all the buttons can be pushed instead of the endGame items. Check the disableButtons function for more details.
        populateLetters(); //Function for the action of filling the buttons with random letters
        // Must run before wordToFind is shown, since findWord sets it.
        findWord(); //Function to pick out the word we want the player to find
        gameRun = true; //Easy On/Off trigger
        startButton.SetActive(false); //Turns off the start button for the game once the game starts
        levelText.SetActive(true); //Turns on the level text since we're now in the game
        levelDisplay.SetActive(true); //Turns on the level display for the same feature above
        levelDisplay.GetComponent<Text>().text = level.ToString(); //Sets the int type to a string so we can set it as the text
        word.GetComponent<Text>().text = wordToFind; //Shows the word picked by findWord
        word.SetActive(true); //Turns on the word display on the screen
        anim.Play("findwordAnim"); //Plays the animation
        scoreDisplay.GetComponent<Text>().text = score.ToString(); //Sets the text type of score to the int score for display
        LetterDisplay.SetActive(true);
    }

    /// <summary>
    /// Saves the score only if it beats the stored best for the current difficulty.
    /// </summary>
    public void endGame() //Ends the game after time hits 0 and gives option to play again
    {
        //Resets buttons from pressed state of correct
        btn.GetComponent<Image>().color = defaultButtonColor;
        btn1.GetComponent<Image>().color = defaultButtonColor;
        btn2.GetComponent<Image>().color = defaultButtonColor;
        btn3.GetComponent<Image>().color = defaultButtonColor;
        btn4.GetComponent<Image>().color = defaultButtonColor;
        btn5.GetComponent<Image>().color = defaultButtonColor;
        btn6.GetComponent<Image>().color = defaultButtonColor;
        btn7.GetComponent<Image>().color = defaultButtonColor;
        btn8.GetComponent<Image>().color = defaultButtonColor;
        btn9.GetComponent<Image>().color = defaultButtonColor;
        btn10.GetComponent<Image>().color = defaultButtonColor;
        btn11.GetComponent<Image>().color = defaultButtonColor;
        btn12.GetComponent<Image>().color = defaultButtonColor;
        btn13.GetComponent<Image>().color = defaultButtonColor;
        btn14.GetComponent<Image>().color = defaultButtonColor;

        scoreDisplay.GetComponent<Text>().color = Color.black; //Sets the score text back to black from red or yellow bonus score

        if (difficulty == 0) //This changes high score and difficulty and saves it onto the players PlayerPref data for that saved difficulty
        {
            if (score > PlayerPrefs.GetInt("easyHighScore", 0)) //If score is higher than highscore then set current highscore to that score since you beat the highscore obviously
            {
                PlayerPrefs.SetInt("easyHighScore", score);
                highScoreDisplay.GetComponent<Text>().text = PlayerPrefs.GetInt("easyHighScore", 0).ToString();
            }
        }
        if (difficulty == 1)
        {
            if (score > PlayerPrefs.GetInt("mediumHighScore", 0))
            {
                PlayerPrefs.SetInt("mediumHighScore", score);
                highScoreDisplay.GetComponent<Text>().text = PlayerPrefs.GetInt("mediumHighScore", 0).ToString();
            }
        }
        if (difficulty == 2)
        {
            if (score > PlayerPrefs.GetInt("extremeHighScore", 0))
            {
                PlayerPrefs.SetInt("extremeHighScore", score);
                highScoreDisplay.GetComponent<Text>().text = PlayerPrefs.GetInt("extremeHighScore", 0).ToString();
            }
        }
        // Does not clear gameRun, so Update keeps calling this every frame and enableButtons turns
        // the tiles back on.
        disableButtons(); //This disables button so they can't be pressed once time hits 0
        resetButton.SetActive(true); //Turns on reset button
        levelText.SetActive(false); //Takes away level and score display
        levelDisplay.SetActive(false);
        word.SetActive(false); //Takes away current word
        LetterDisplay.SetActive(false);
    }

    /// <summary>
    /// Clears the word and the spelled letters, then starts a new game.
    /// </summary>
    public void reset() //Resets the game back to its start state
    {
        wordToFind = string.Empty; //Empties string
        LetterDisplay.GetComponent<Text>().text = string.Empty; //Empties LetterDisplay string
        resetButton.SetActive(false); //Takes away reset button
        startGame(); //Activates the startgame function
    }

    /// <summary>
    /// A found word is worth level × 10 plus the seconds left: at level 3 with 40 s left, 30 + 40 =
    /// 70.
    /// </summary>
    public void scoreCalc() //Calculates score different based on level and seconds left
    {
        score += level * 10 + secondCount;
        scoreDisplay.GetComponent<Text>().text = score.ToString();
    }

    /// <summary>
    /// Treats the whole file as one comma-separated list. Line breaks are kept in the entries, so a
    /// word next to a newline has a longer Length and is skipped by the length filters.
    /// </summary>
    private void populateDictionary() //Populates the Dictionary from the comma separated word list text file
    {
        dictionary = textFile.text.Split(',');
    }

    /// <summary>
    /// Keeps only words of length level + 2, so level 1 picks from 3-letter words and level 7 from
    /// 9-letter ones.
    /// </summary>
    private void findWord() //Finds a word based on character length restricted to current level
    {
        if (dictionary != null)
        {
            if (level == 1) //Level 1 is a word with 3 characters only
            {
                filteredWords.Clear();
                for (int i = 0; i < dictionary.Length; i++)
                {
                    if (dictionary[i].Length == 3)
                    {
                        filteredWords.Add(dictionary[i]);
                    }
                }
            }
            else if (level == 2) //Level 2 is 4 characters only
            {
                filteredWords.Clear();
                for (int i = 0; i < dictionary.Length; i++)
                {
                    if (dictionary[i].Length == 4)
                    {
                        filteredWords.Add(dictionary[i]);
                    }
                }
            }
            else if (level == 3) //Level 3 is 5 characters only and etc etc
            {
                filteredWords.Clear();
                for (int i = 0; i < dictionary.Length; i++)
                {
                    if (dictionary[i].Length == 5)
                    {
                        filteredWords.Add(dictionary[i]);
                    }
                }
            }
            else if (level == 4)
            {
                filteredWords.Clear();
                for (int i = 0; i < dictionary.Length; i++)
                {
                    if (dictionary[i].Length == 6)
                    {
                        filteredWords.Add(dictionary[i]);
                    }
                }
            }
            else if (level == 5)
            {
                filteredWords.Clear();
                for (int i = 0; i < dictionary.Length; i++)
                {
                    if (dictionary[i].Length == 7)
                    {
                        filteredWords.Add(dictionary[i]);
                    }
                }
            }
            else if (level == 6)
            {
                filteredWords.Clear();
                for (int i = 0; i < dictionary.Length; i++)
                {
                    if (dictionary[i].Length == 8)
                    {
                        filteredWords.Add(dictionary[i]);
                    }
                }
            }
            else if (level == 7)
            {
                filteredWords.Clear();
                for (int i = 0; i < dictionary.Length; i++)
                {
                    if (dictionary[i].Length == 9)
                    {
                        filteredWords.Add(dictionary[i]);
                    }
                }
            }
        }

        // Throws when no word has the required length, as Random.Range(0, 0) returns 0 on an empty
        // list.
        wordToFind = filteredWords[Random.Range(0, filteredWords.Count)].ToString(); //Finds a random word dependent on the above if statements length restriction based on level
        // The upper-case copy is what presses are checked against, so lower-case entries still
        // match the upper-case tiles.
        wordLetters = wordToFind.ToUpper().ToCharArray(); //Makes the word into a character array nad changes it to all caps to remian uniform
        word.GetComponent<Text>().text = wordToFind; //Sets the text of the word
        // Play only works on an active Animator.
        if (anim.gameObject.activeSelf)
        {
            anim.Play("findwordAnim"); //Plays the animation
        }

        // Refills all nine slots so no letter from the last word carries over.
        for (var i = 0; i < let.Length; i++) //Makes the "let" array be populated with "_" essentially making it a word country to let the player know how many letters will be in the new word
        {
            let[i] = "_";
        }
    }

    /// <summary>
    /// Checks a tapped letter against every position of the word. Letters already matched stay
    /// matched, so a word can be built in any order.
    /// </summary>
    public void chosenLetter(GameObject caller) //Function used for referencing the letters pressed on the button and if it is matched with character from letter array
    {
        foundWord = string.Empty; //Empties foundWord
        badPress = 0; //Sets count back to 0
        // Reads the first character of the tile's text, which must not be empty.
        string getChar = caller.GetComponentInChildren<Text>().text; //Grabs button child text or letter
        char[] pressedButton = getChar.ToCharArray(); //Changes string into character array to make it easier to match
        for (var i = 0; i < wordLetters.Length; i++) //Follows the same amount of letter length as the word we're looking for to know how many tiles we need
        {
            if (wordLetters[i].Equals(pressedButton[0])) //If the character of the button pressed equals same character in the word we're looking for then do the following
            {
                let[i] = pressedButton[0].ToString(); //Character pressed is replaces the "_" character of the word needed for that letter place
                AudioSource sfx = GetComponent<AudioSource>();
                sfx.clip = rightButton;
                sfx.Play();
                // The 20-point bonus is given only if the letter is not yet shown, so tapping a
                // known letter again adds nothing.
                if (!LetterDisplay.GetComponent<Text>().text.Contains(let[i]))
                {
                    score += 20;
                    // Color takes values from 0 to 1, so gold is 1, 215/255, 0.
                    scoreDisplay.GetComponent<Text>().color = new Color(1, 215f / 255, 0);
                }
                caller.GetComponent<Image>().color = Color.green; //Sets the pressed button to green for visual indicator that it's correct
            }
            else // If you picked the wrong letter then
            {
                // Counts the positions this letter does not fill.
                badPress += 1; //Indicates more button were wrong than the amount of characters in the word
            }
            // Builds the display from all positions, so untouched slots show "_".
            foundWord += let[i]; //If correct word character is found push current button press word onto that string
        }
        // Only a letter missing from every position counts as wrong.
        if (badPress == wordLetters.Length) //Indicator of the amount of bad button presses; if bad button presses are greater than amount of characters then
        {
            caller.GetComponent<Image>().color = Color.red; //Indicated bad button by the button color turning red
            scoreDisplay.GetComponent<Text>().color = Color.red; //Makes score text red
            AudioSource sfx = GetComponent<AudioSource>();
            sfx.clip = wrongButton;
            sfx.Play();
            // Takes off 10 points but never goes below zero.
            if (score >= 10)
            {
                score -= 10;
            }
            else { score = 0; }
        }
        scoreDisplay.GetComponent<Text>().text = score.ToString(); //Converts score into ToString and then sets score text to that integer converted into string value
        LetterDisplay.GetComponent<Text>().text = foundWord; //Sets found word into the letterdisplay under random letters for you to know what word you've spelled
        wordMatch(); //Function for when the player finds the word place from the word asking them to find
    }

    /// <summary>
    /// Compares the upper-cased target with the spelled letters, so a match means every "_" has
    /// been filled.
    /// </summary>
    void wordMatch()
    {
        if (word.GetComponent<Text>().text.ToUpper() == LetterDisplay.GetComponent<Text>().text) //If text of found word matches letter display string convertes to uppercase
        {
            AudioSource sfx = GetComponent<AudioSource>();
            sfx.clip = foundWordSnd;
            sfx.Play();
            scoreCalc(); //Refer to scoreCalc() to learn more about how we calculate the score but it's based and located in the level of the game you're in.
            scoreDisplay.GetComponent<Text>().color = new Color(1, 215f / 255, 0);//Sets score text to yellow to indicate how many points were gained from finding word
            // Level stops at 7, the longest word length findWord handles.
            if (level < 7) //If the level is less than 7 you can progress
            {
                level += 1; //Level adds 1
            }
            else //If not then keep at level 7
            {
                level = 7;
            }
            levelDisplay.GetComponent<Text>().text = level.ToString(); //Converts level into string and sets level text to level string
            levelDisplay.GetComponent<Text>().color = Color.blue; //Sets level text color to blue to indicate level progress
            scoreDisplay.GetComponent<Text>().text = score.ToString(); //Sets score text to new score if any points were made
            LetterDisplay.GetComponent<Text>().text = string.Empty; //Takes letter content of the floating word of random letters and resets it to empty
            for (var i = 0; i < let.Length; i++) //Resets the word or letter count to blank states "_"
            {
                let[i] = "_";
            }
            // Picks the new word for the raised level.
            findWord(); //Find word function again
        }
    }

    private void disableButtons() //Controls all the disabling and enabling of buttons based on the current state; this is disabled
    {
    	//As you can see by the next bit of code.. this is really hard to make a for loop with GameObject.Button items.. So I had to do it manually. Perhaps there's an easier way to do it.
        btn.GetComponent<Button>().interactable = false;
        btn1.GetComponent<Button>().interactable = false;
        btn2.GetComponent<Button>().interactable = false;
        btn3.GetComponent<Button>().interactable = false;
        btn4.GetComponent<Button>().interactable = false;
        btn5.GetComponent<Button>().interactable = false;
        btn6.GetComponent<Button>().interactable = false;
        btn7.GetComponent<Button>().interactable = false;
        btn8.GetComponent<Button>().interactable = false;
        btn9.GetComponent<Button>().interactable = false;
        btn10.GetComponent<Button>().interactable = false;
        btn11.GetComponent<Button>().interactable = false;
        btn12.GetComponent<Button>().interactable = false;
        btn13.GetComponent<Button>().interactable = false;
        btn14.GetComponent<Button>().interactable = false;
    }

    private void enableButtons() //This enables the buttons also which will be controlled by the Update() function on certain busy conditions.
    {
        btn.GetComponent<Button>().interactable = true;
        btn1.GetComponent<Button>().interactable = true;
        btn2.GetComponent<Button>().interactable = true;
        btn3.GetComponent<Button>().interactable = true;
        btn4.GetComponent<Button>().interactable = true;
        btn5.GetComponent<Button>().interactable = true;
        btn6.GetComponent<Button>().interactable = true;
        btn7.GetComponent<Button>().interactable = true;
        btn8.GetComponent<Button>().interactable = true;
        btn9.GetComponent<Button>().interactable = true;
        btn10.GetComponent<Button>().interactable = true;
        btn11.GetComponent<Button>().interactable = true;
        btn12.GetComponent<Button>().interactable = true;
        btn13.GetComponent<Button>().interactable = true;
        btn14.GetComponent<Button>().interactable = true;
    }

    //This changes the current scene to the scene number being assigned in the function. Makes it so we don't have to make many different functions but rather one function
    public void changeOfScene(int sceneIndex)
    {
        // Same scene change as in changeScene.
        UnityEngine.SceneManagement.SceneManager.LoadScene(sceneIndex);
    }
}

// One short test a job of shared/PROJECT.md, each through the start's scenes, clicks and frames,
// then the rules those jobs rest on.
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// xUnit makes a new instance for each test, so each test gets its own output and host. PlayerPrefs
/// (kept in a file) and gameManager's static fields are shared across tests, so the tests overwrite
/// the keys they check and reset those statics.
/// </summary>
public class JobTests
{
    private static readonly Color white = new Color(1, 1, 1);
    private static readonly Color yellow = new Color(1, 1, 0);
    private static readonly Color gold = new Color(1, 215f / 255, 0);
    /// <summary>
    /// Collects everything the host prints, such as refused scene loads.
    /// </summary>
    private readonly StringWriter output = new StringWriter();
    private Host host;

    /// <summary>
    /// Looked up on each use, so it always returns the current scene's gameManager. In scene 0,
    /// find returns null and this throws.
    /// </summary>
    private gameManager manager => host.find("game").GetComponent<gameManager>();

    private Text text(string name) => host.find(name).GetComponent<Text>();

    private Color image(string name) => host.find(name).GetComponent<Image>().color;

    private void menu(int difficulty)
    {
        // The difficulty is saved before the host is built, so the menu's Start reads it. The
        // tests show 0, 1 and 2 select the easy, medium and extreme buttons and high-score keys.
        PlayerPrefs.SetInt("difficulty", difficulty);
        host = new Host(output);
    }

    /// <summary>
    /// The clock is kept in static fields, so each round starts it from nothing.
    /// </summary>
    private void round(int difficulty)
    {
        gameManager.miliCount = 0;
        gameManager.interval = 0;
        menu(difficulty);
        // Each click also runs one frame. Play builds scene 1 and runs its Start, and only then is
        // startButton found.
        host.click("playButton");
        host.click("startButton");
    }

    private void press(char letter, string tile = "btn")
    {
        // Writing the letter onto the tile first lets a test press any letter, whatever letter was
        // dealt there.
        text(tile).text = letter.ToString();
        host.click(tile);
    }

    private static char letterNotIn(string word)
    {
        // The comparison is case sensitive, so callers pass the upper-cased word. First would
        // throw if the word held all 26 letters.
        return Enumerable.Range('A', 26).Select(code => (char)code).First(letter => !word.Contains(letter));
    }

    private void spellWord()
    {
        // Distinct presses a repeated letter only once, in the order each letter first appears.
        foreach (char letter in manager.wordToFind.ToUpper().Distinct())
        {
            press(letter);
        }
    }

    private void endRound()
    {
        // With one second left, one more second of frames ends the round. The later checks on
        // endGameSnd, highScoreDisplay and resetButton rely on this.
        gameManager.secondCount = 1;
        host.wait(1);
    }

    [Fact]
    public void loadingTheMenuPlaysTheIntroMusic()
    {
        menu(1);
        // EndsWith checks that introMusic is the only sound played since the host was built.
        Assert.EndsWith("sounds: introMusic", host.screen());
    }

    [Fact]
    public void aDifficultyButtonSavesItsPickAndIsTheOnlyOneSelected()
    {
        menu(1);
        // Difficulty 1 starts with the medium button selected.
        Assert.Equal(yellow, image("mediumButton"));
        host.click("extremeButton");
        Assert.Equal(2, PlayerPrefs.GetInt("difficulty", 1));
        Assert.Equal(new[] { white, white, yellow }, new[] { image("easyButton"), image("mediumButton"), image("extremeButton") });
    }

    [Fact]
    public void playAndMenuButtonsChangeSceneAndAnIndexOutsideTheBuildListIsRefused()
    {
        menu(1);
        host.click("playButton");
        Assert.Equal(1, host.scene);
        // Asks for an index outside the build list directly; the refusal line lands in output.
        manager.changeOfScene(2);
        Assert.Equal(1, host.scene);
        Assert.Contains("scene 2 is not in the build list", output.ToString());
        host.click("menuButton");
        Assert.Equal(0, host.scene);
    }

    [Fact]
    public void theGameShowsTheBestScoreOfTheChosenDifficulty()
    {
        PlayerPrefs.SetInt("easyHighScore", 5);
        PlayerPrefs.SetInt("extremeHighScore", 77);
        menu(2);
        host.click("playButton");
        Assert.Equal("77", text("highScoreDisplay").text);
    }

    [Fact]
    public void startingARoundDealsFifteenLettersAndAThreeLetterWord()
    {
        round(1);
        // Three values are compared in one tuple: clock seconds, level and score.
        Assert.Equal((90, 1, 0), (gameManager.secondCount, manager.level, manager.score));
        string[] tiles = host.objects.Where(shown => shown.name.StartsWith("btn")).Select(tile => tile.GetComponent<Text>().text).ToArray();
        Assert.Equal(15, tiles.Length);
        Assert.All(tiles, letter => Assert.Matches("^[A-Z]$", letter));
        Assert.Equal(3, text("word").text.Length);
        // The dealt word must be one of the comma-separated entries in words.txt.
        Assert.Contains(text("word").text, File.ReadAllText("words.txt").Split(','));
        Assert.False(host.find("startButton").activeSelf);
        Assert.All(new[] { "levelText", "levelDisplay", "word", "LetterDisplay" }, name => Assert.True(host.find(name).activeSelf));
    }

    [Fact]
    public void theClockCountsDownFlashesAndSoundsTheLastSeconds()
    {
        round(1);
        gameManager.secondCount = 8;
        // Drains the sounds played when the round started, so the later EndsWith sees only
        // countdown sounds.
        host.screen();
        host.wait(1);
        Assert.Equal((":07", Color.black), (text("secondBox").text, text("secondBox").color));
        host.wait(1);
        Assert.Equal((":06", Color.red), (text("secondBox").text, text("secondBox").color));
        Assert.EndsWith("sounds: countDownSnd, countDownSnd, countDownSnd", host.screen());
        endRound();
        Assert.EndsWith("endGameSnd", host.screen());
    }

    [Fact]
    public void theTilesAreReshuffledEachIntervalOfTheDifficulty()
    {
        // Pairs each difficulty with its reshuffle time in seconds. With difficulty 1, the first
        // wait is 1.9 s (114 frames) and the second adds 6 frames, reaching 120.
        foreach ((int difficulty, double interval) in new[] { (1, 2.0), (0, 2.4), (2, 1.8) })
        {
            round(difficulty);
            // A red tile marks that no reshuffle has happened yet; the reshuffle resets it to
            // white.
            host.find("btn").GetComponent<Image>().color = Color.red;
            host.wait(interval - 0.1);
            Assert.Equal(Color.red, image("btn"));
            host.wait(0.1);
            Assert.Equal(white, image("btn"));
        }
    }

    [Fact]
    public void aLetterOfTheWordIsPlacedAndScoredAndAnotherLetterIsWrong()
    {
        round(1);
        string word = manager.wordToFind.ToUpper();
        host.screen();
        press(word[0]);
        // For a three-letter word, the found letter sits in its place and the other two places
        // show underscores.
        Assert.Equal(word[0] + "__", text("LetterDisplay").text);
        Assert.Equal((Color.green, 20, gold), (image("btn"), manager.score, text("scoreDisplay").color));
        press(letterNotIn(word), "btn1");
        // After a correct letter (20 points), a wrong letter turns its tile red and takes the
        // shown score to 10, in red.
        Assert.Equal((Color.red, "10", Color.red), (image("btn1"), text("scoreDisplay").text, text("scoreDisplay").color));
        Assert.EndsWith("sounds: rightButton, wrongButton", host.screen());
    }

    [Fact]
    public void aFoundWordScoresTheLevelAndSecondsAndRaisesTheLevel()
    {
        round(1);
        spellWord();
        // The 90 equals the clock's starting seconds that startingARound asserts; the score text
        // turns gold.
        Assert.Equal((60 + 10 + 90, 2, gold), (manager.score, manager.level, text("scoreDisplay").color));
        // Level 2 deals a four-letter word and clears the letter display.
        Assert.Equal((4, "2", ""), (text("word").text.Length, text("levelDisplay").text, text("LetterDisplay").text));
        Assert.Contains("foundWordSnd", host.screen());
    }

    [Fact]
    public void theEndOfARoundKeepsAHigherScoreAsTheBestAndDisablesTheTiles()
    {
        PlayerPrefs.SetInt("easyHighScore", 30);
        round(0);
        manager.score = 50;
        endRound();
        // The new score of 50 beats the stored 30, so it is saved under the easy key and shown.
        Assert.Equal((50, "50"), (PlayerPrefs.GetInt("easyHighScore", 0), text("highScoreDisplay").text));
        Assert.False(host.find("btn").GetComponent<Button>().interactable);
        Assert.True(host.find("resetButton").activeSelf);
        Assert.All(new[] { "levelText", "levelDisplay", "word", "LetterDisplay" }, name => Assert.False(host.find(name).activeSelf));
    }

    [Fact]
    public void playAgainClearsTheLettersAndStartsANewRound()
    {
        round(1);
        press(manager.wordToFind.ToUpper()[0]);
        endRound();
        host.click("resetButton");
        // Play again puts the level back to 1 and the score to 0, and clears the letter placed in
        // the last round.
        Assert.Equal((1, 0, ""), (manager.level, manager.score, text("LetterDisplay").text));
        Assert.False(host.find("resetButton").activeSelf);
        Assert.True(host.find("word").activeSelf);
        Assert.True(host.find("btn").GetComponent<Button>().interactable);
    }

    [Fact]
    public void scoringRules()
    {
        round(1);
        string word = manager.wordToFind.ToUpper();
        // A wrong letter at score 0 leaves the score at 0.
        press(letterNotIn(word));
        Assert.Equal(0, manager.score);
        press(word[0]);
        // Pressing the same right letter twice scores it only once, so the score stays 20.
        press(word[0]);
        Assert.Equal(20, manager.score);
        // The test expects level 7 to stay at 7 after a found word and to deal a nine-letter word.
        manager.level = 7;
        spellWord();
        Assert.Equal((7, 9), (manager.level, manager.wordToFind.Length));
    }

    [Fact]
    public void aButtonOfAnotherNameChangesNoDifficulty()
    {
        menu(1);
        // playButton is not one of the three difficulty buttons, so the saved setting and all
        // button colours stay as they were.
        host.find("menu").GetComponent<changeDifficulty>().changeDifficultySetting(host.find("playButton"));
        Assert.Equal(1, PlayerPrefs.GetInt("difficulty", 0));
        Assert.Equal(new[] { white, yellow, white }, new[] { image("easyButton"), image("mediumButton"), image("extremeButton") });
    }

    [Fact]
    public void theBestScoreIsKeptOnlyWhenHigherAndUnderTheChosenDifficulty()
    {
        PlayerPrefs.SetInt("mediumHighScore", 30);
        PlayerPrefs.SetInt("extremeHighScore", 10);
        round(1);
        manager.score = 20;
        // 20 is below the medium best of 30, so nothing is saved. The extreme key is untouched,
        // and the display shows 30.
        endRound();
        Assert.Equal((30, 10, "30"), (PlayerPrefs.GetInt("mediumHighScore", 0), PlayerPrefs.GetInt("extremeHighScore", 0), text("highScoreDisplay").text));
    }
}

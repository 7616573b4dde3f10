/*
 * Checks the menus, the options, the timer, the score box, the dropdown sample and the input
 * validators, each opened straight at its build index.
 */
using UnityEngine;
using Xunit;

public class StartTests : Session
{
    [Fact]
    public void MainMenuPlaysGoesBackAndQuits()
    {
        Program.Open(0);
        Do("PlayGame");
        Assert.Equal(1, Scene);
        Do("Back");
        Assert.Equal(0, Scene);
        Do("QuitGame");
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void OptionsShowTheRoundsAndStoreHardMode()
    {
        Program.Open(1);
        Do("OnValueChanged 3", "HardModeTick true");
        Assert.Equal("3", Text("Rounds"));
        Assert.Equal(3, PreTaskText.roundswant);
        Assert.True(PreTaskText.hardmode);
    }

    [Fact]
    public void TaskEndsWhenTheTimerRunsOut()
    {
        Program.Open(3);
        // 7230 frames are enough for the timer to show 00:00; running out of time leaves cash
        // unchanged.
        Do("wait 120.5");
        Assert.Equal("00:00", Text("timeText"));
        Assert.Equal("You ran out of time!", Text("popupmessage"));
        Do("wait 2");
        Assert.Equal(2, Scene);
        Assert.Equal(100, Score.cash);
    }

    [Fact]
    public void ScoreBoxShowsCashAndScore()
    {
        Score.cash = 120;
        Score.score = 2;
        Program.Open(2);
        Assert.Equal("\n Cash: 120  \n Score: 2  ", Text("CashBox"));
    }

    [Fact]
    public void DropdownSampleShowsBothChoicesOrAnError()
    {
        Program.Open(12);
        // Pick sets each value with no frame, and OnButtonClick reads both; the -1 below is the
        // placeholder's no-choice value.
        Do("pick dropdownWithoutPlaceholder 2", "pick dropdownWithPlaceholder 1", "OnButtonClick");
        Assert.Equal("Selected values:\n2 - 1", Text("text"));
        Do("pick dropdownWithPlaceholder -1", "OnButtonClick");
        Assert.Equal("Error: Please make a selection", Text("text"));
    }

    [Fact]
    public void ValidatorsTakeDigitsAndFormatPhoneNumbers()
    {
        // No scene is needed, since type builds the validator itself; caret 14 is the length of
        // the formatted number.
        Assert.Equal("text: 12  caret: 2", Program.Command("type TMP_DigitValidator 1a2"));
        Assert.Equal("text: (555) 123-4567  caret: 14", Program.Command("type TMP_PhoneNumberValidator 5551234567"));
    }
}

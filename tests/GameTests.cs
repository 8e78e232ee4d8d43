using UnityEngine;
using Xunit;

/// <summary>
/// Each test loads the start's scene with no save and plays it in the engine stand-in. The tests
/// share the engine and the saved-game file, so they stay in this one class and run one by one.
/// </summary>
public class GameTests
{
    private GameObject click;

    private Click game;

    private GoldPerSec goldPerSec;

    public GameTests()
    {
        // This clears both the in-memory store and the file, because an earlier test's autosave
        // may have filled them.
        PlayerPrefs.DeleteAll();
        this.click = Scene.Load();
        this.game = this.click.GetComponent<Click>();
        this.goldPerSec = this.click.GetComponent<GoldPerSec>();
    }

    private string GoldShown
    {
        get { return this.game.GoldDisplay.text; }
    }

    /// <summary>
    /// Zeroes the three values that feed the per-second payment, so that Gold changes only through
    /// tax or direct sets.
    /// </summary>
    private void StopIncome()
    {
        this.goldPerSec.tick = 0L;
        this.goldPerSec.SecMoney = 0L;
        this.click.GetComponent<Happiness>().Final_Fine_Gold = 0L;
    }

    [Fact]
    public void IncomeIsPaidEverySecondAndRestartsTheLabelTween()
    {
        // One second is 64 frames of 1/64 s. With the scene's values, one payment is 257, and the
        // income label's tween has just restarted at a scale of 1.2.
        Player.Run(1f);
        Assert.Equal("257", this.GoldShown);
        Assert.Equal("257/s", this.goldPerSec.GPSDisplay.text);
        Assert.Equal(new Vector3(1.2f, 1.2f, 1f), this.goldPerSec.GpsLabel.transform.localScale);

        this.StopIncome();
        this.game.Gold = 0L;
        Player.Run(1f);
        Assert.Equal("0", this.GoldShown);
        Assert.Equal("0/s", this.goldPerSec.GPSDisplay.text);
        Assert.Equal(new Vector3(1f, 1f, 1f), this.goldPerSec.GpsLabel.transform.localScale);
    }

    [Fact]
    public void SkillBoostMultipliesIncomeByAutoBuster()
    {
        this.goldPerSec.SkillButton_GPS = true;
        Player.Run(1f);
        // autoBuster is 2, so the payment of 257 doubles to 514.
        Assert.Equal("514", this.GoldShown);
        Assert.Equal("514/s", this.goldPerSec.GPSDisplay.text);
    }

    [Fact]
    public void GovernmentModeHidesControlsSavesAndKeepsPaying()
    {
        this.click.SendMessage("true_Gavement");
        Assert.False(this.goldPerSec.Contorl_1.activeSelf);
        Assert.False(this.goldPerSec.Contorl_2.activeSelf);
        // bool.ToString writes "True", which the load's bool.Parse reads back.
        Assert.Equal("True", PlayerPrefs.GetString("Gavment"));
        Player.Run(1f);
        Assert.Equal("257", this.GoldShown);
    }

    [Fact]
    public void AutosavesEveryTenSecondsAndLoadsTheSave()
    {
        // After 9 seconds nothing is saved yet; at 10 seconds the save holds ten payments of 257.
        Player.Run(9f);
        Assert.Equal("", PlayerPrefs.GetString("Gold"));
        Player.Run(1f);
        Assert.Equal("2570", PlayerPrefs.GetString("Gold"));
        this.game.Gold = 5L;
        this.click.SendMessage("loadStart");
        // loadStart puts 2570 back over the 5 set just before it.
        Assert.Equal("2,570", this.GoldShown);
    }

    [Fact]
    public void EndingClockStopsAtTheLastBuildingLevel()
    {
        Player.Run(2f);
        Assert.Equal(2L, this.goldPerSec.totalTime);
        Assert.Equal(2L, this.goldPerSec.Ending_Time);

        // At level 1121, totalTime keeps counting while Ending_Time stays at 2.
        this.game.BuildingLv = 1121;
        Player.Run(1f);
        Assert.Equal(3L, this.goldPerSec.totalTime);
        Assert.Equal(2L, this.goldPerSec.Ending_Time);
        Assert.Equal(0L, this.goldPerSec.Low_Ending_Time);

        // A Low_Ending_Time of 5 reads 2 one second later.
        this.goldPerSec.Low_Ending_Time = 5L;
        Player.Run(1f);
        Assert.Equal(2L, this.goldPerSec.Low_Ending_Time);
    }

    /// <summary>
    /// Each row gives the building level, Gold, InviGold, the expected label, the expected InviGold
    /// and a notice index, where -1 means no notice. At level 1121, 1000 loses 20% to 800; at 1120
    /// it loses 15% to 850; at 1100 it loses 10% to 900. Level 1000, and 2 gold at level 1121, pay
    /// nothing.
    /// </summary>
    [Theory]
    [InlineData(1121, 1000L, 1000L, "800", 800L, 258)]
    [InlineData(1120, 1000L, 2L, "850", 2L, 255)]
    [InlineData(1100, 1000L, 1000L, "900", 900L, 256)]
    [InlineData(1000, 1000L, 1000L, "1,000", 1000L, -1)]
    [InlineData(1121, 2L, 1000L, "2", 1000L, -1)]
    public void TaxIsTakenEveryTwentySecondsByBuildingLevel(int buildingLv, long gold, long inviGold, string goldShown, long inviGoldLeft, int notice)
    {
        this.StopIncome();
        this.game.BuildingLv = buildingLv;
        this.game.Gold = gold;
        this.game.InviGold = inviGold;
        // Running 21 seconds passes the first tax at twenty seconds; the notice then hides within
        // 3 more seconds.
        Player.Run(21f);
        Assert.Equal(goldShown, this.GoldShown);
        Assert.Equal(inviGoldLeft, this.game.InviGold);
        Assert.Equal(notice >= 0, this.goldPerSec.notReady.activeSelf);
        Assert.Equal(notice >= 0 ? this.click.GetComponent<Button_Lo>().Localstring[notice] : "", this.goldPerSec.notReady.GetComponent<UILabel>().text);
        Player.Run(3f);
        Assert.False(this.goldPerSec.notReady.activeSelf);
    }

    [Theory]
    [InlineData("CallEndingDeMessege_2", 257)]
    [InlineData("CallEndingDeMessege_3", 259)]
    public void EndingNoticeShowsAndHidesOnceFaded(string message, int notice)
    {
        // The notice is shown at the two-second check and is hidden one second later.
        this.click.SendMessage(message);
        Player.Run(2f);
        Assert.True(this.goldPerSec.notReady.activeSelf);
        Assert.Equal(this.click.GetComponent<Button_Lo>().Localstring[notice], this.goldPerSec.notReady.GetComponent<UILabel>().text);
        Player.Run(1f);
        Assert.False(this.goldPerSec.notReady.activeSelf);
    }

    [Fact]
    public void AutoGoldPerSecCreditsTheIncomeOnce()
    {
        this.click.SendMessage("AutoGoldPerSec");
        Assert.Equal("257", this.GoldShown);
    }

    [Fact]
    public void SlidePositionMovesTheGoldLabelAfterItsDelay()
    {
        GoldTweenAni goldTweenAni = this.click.GetComponent<GoldTweenAni>();
        Vector3 shown = goldTweenAni.Gold.transform.localPosition;
        this.click.SendMessage("SlidePosition");
        Player.Run(goldTweenAni.startDelay);
        Assert.Equal(shown, goldTweenAni.Gold.transform.localPosition);
        Player.Run(goldTweenAni.duration);
        Assert.Equal(goldTweenAni.startPosition, goldTweenAni.Gold.transform.localPosition);
    }
}

/*
 * Builds the game's objects in a fresh scene and fixes the values the tests' expected numbers rest
 * on. Every game component goes onto the Click object, which is then returned. The other objects
 * are the gold label, the income label with its scale tween, a hidden notice with fade and scale
 * tweens, two control objects, and SaveSys. SaveSys carries a second SaveSystemIT that points back
 * at Click.
 */
using UnityEngine;

/// <summary>
/// The game's scene, which is not written as a file: builds its objects with their inspector values
/// in a fresh scene and returns the Click object.
/// </summary>
public static class Scene
{
    public static GameObject Load()
    {
        // Clearing first keeps an earlier load's objects out of Player.objects, because each new
        // GameObject adds itself to that list.
        Player.NewScene();
        GameObject click = new GameObject("Click");
        GameObject saveSys = new GameObject("SaveSys");
        GameObject gold = new GameObject("Gold");
        GameObject gpsDisplay = new GameObject("GPSDisplay");
        GameObject notReady = new GameObject("notReady");
        GameObject contorl_1 = new GameObject("Contorl_1");
        GameObject contorl_2 = new GameObject("Contorl_2");

        gold.transform.localPosition = new Vector3(0f, 60f, 0f);
        gpsDisplay.AddComponent<UILabel>();
        // The tween starts from a scale of 1.2 and ends at the default of 1, so restarting it
        // makes the label pop and then settle back over 0.3 seconds.
        TweenScale gpsScale = gpsDisplay.AddComponent<TweenScale>();
        gpsScale.from = new Vector3(1.2f, 1.2f, 1f);
        gpsScale.duration = 0.3f;
        notReady.AddComponent<UILabel>();
        TweenAlpha fade = notReady.AddComponent<TweenAlpha>();
        fade.to = 0f;
        notReady.AddComponent<TweenScale>().from = new Vector3(0.5f, 0.5f, 1f);
        // The notice starts inactive, so its tweens get no Update until it is shown.
        notReady.SetActive(false);

        Click game = click.AddComponent<Click>();
        game.GoldDisplay = gold.AddComponent<UILabel>();
        game.LandTicPer = 0.2f;
        game.GirlTicPer = 0.3f;
        click.AddComponent<Happiness>().Final_Fine_Gold = 250L;
        // Only index 7 and indexes 255 to 259 are filled; the rest stay null.
        string[] localstring = new string[260];
        localstring[7] = "/s";
        localstring[255] = "Tax: 15% of your gold";
        localstring[256] = "Tax: 10% of your gold";
        localstring[257] = "Ending notice 1";
        localstring[258] = "Tax: 20% of your gold";
        localstring[259] = "Ending notice 2";
        click.AddComponent<Button_Lo>().Localstring = localstring;
        click.AddComponent<ItemManager_Main>().GpsLabel = gpsDisplay;
        click.AddComponent<SaveSystemIT>().click = click;
        GoldTweenAni goldTweenAni = click.AddComponent<GoldTweenAni>();
        goldTweenAni.Gold = gold;
        goldTweenAni.startDelay = 0.5f;
        GoldPerSec goldPerSec = click.AddComponent<GoldPerSec>();
        goldPerSec.notReady = notReady;
        goldPerSec.Contorl_1 = contorl_1;
        goldPerSec.Contorl_2 = contorl_2;
        goldPerSec.SaveSys = saveSys;
        goldPerSec.GpsLabel = gpsDisplay;
        goldPerSec.GPSDisplay = gpsDisplay.GetComponent<UILabel>();
        goldPerSec.click = click;
        goldPerSec.tick = 100L;
        goldPerSec.tickOverValue = 1.5f;
        goldPerSec.SecMoney = 20L;
        goldPerSec.autoBuster = 2f;
        saveSys.AddComponent<SaveSystemIT>().click = click;
        return click;
    }
}

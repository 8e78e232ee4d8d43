using UnityEngine;

/// <summary>
/// Saves and loads the game held by the click object, so that every SaveSystemIT that points at it
/// saves the same game.
/// </summary>
public class SaveSystemIT : MonoBehaviour
{
    public GameObject click;

    public void SaveIT()
    {
        Click game = this.click.GetComponent<Click>();
        GoldPerSec goldPerSec = this.click.GetComponent<GoldPerSec>();
        PlayerPrefs.SetString("Gold", game.Gold.ToString());
        PlayerPrefs.SetString("InviGold", game.InviGold.ToString());
        PlayerPrefs.SetString("BuildingLv", game.BuildingLv.ToString());
        PlayerPrefs.SetString("Gavment", goldPerSec.Gavment.ToString());
        PlayerPrefs.SetString("totalTime", goldPerSec.totalTime.ToString());
        PlayerPrefs.SetString("Ending_Time", goldPerSec.Ending_Time.ToString());
        PlayerPrefs.SetString("Low_Ending_Time", goldPerSec.Low_Ending_Time.ToString());
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Reads the saved game back; with nothing saved, the game stays as it is.
    /// </summary>
    public void Load()
    {
        if (PlayerPrefs.GetString("Gold") == "")
        {
            return;
        }
        Click game = this.click.GetComponent<Click>();
        GoldPerSec goldPerSec = this.click.GetComponent<GoldPerSec>();
        game.Gold = long.Parse(PlayerPrefs.GetString("Gold"));
        game.InviGold = long.Parse(PlayerPrefs.GetString("InviGold"));
        game.BuildingLv = int.Parse(PlayerPrefs.GetString("BuildingLv"));
        goldPerSec.Gavment = bool.Parse(PlayerPrefs.GetString("Gavment"));
        goldPerSec.totalTime = long.Parse(PlayerPrefs.GetString("totalTime"));
        goldPerSec.Ending_Time = long.Parse(PlayerPrefs.GetString("Ending_Time"));
        goldPerSec.Low_Ending_Time = long.Parse(PlayerPrefs.GetString("Low_Ending_Time"));
        game.UpdateMoney();
    }
}

using UnityEngine;

public class Click : MonoBehaviour
{
    public long Gold;

    public long InviGold;

    public float LandTicPer;

    public float GirlTicPer;

    public int girlTic_int;

    public int BuildingLv;

    public UILabel GoldDisplay;

    /// <summary>
    /// Writes Gold to the gold label in the form GoldPerSec uses, and "0" for zero, which that form
    /// would print as nothing.
    /// </summary>
    public void UpdateMoney()
    {
        if (this.Gold != 0L)
        {
            this.GoldDisplay.text = string.Format("{0:###,###,###}", this.Gold);
        }
        else
        {
            this.GoldDisplay.text = "0";
        }
    }
}

using UnityEngine;

public class ItemManager_Main : MonoBehaviour
{
    public GameObject GpsLabel;

    /// <summary>
    /// Restarts the scale animation of the income label.
    /// </summary>
    public void AniLable()
    {
        this.GpsLabel.GetComponent<TweenScale>().ResetToBeginning();
        this.GpsLabel.GetComponent<TweenScale>().PlayForward();
    }
}

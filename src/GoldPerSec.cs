/*
 * Credits gold once per second into the Click component on the click object and shows the rate on
 * GPSDisplay. It also autosaves every 10 seconds and, every 20 seconds, cuts gold by a tier set by
 * Click.BuildingLv. Start launches AutoTick, a per-frame coroutine that drives GetGoldPerSec,
 * SaveIT and EndingDE from accumulated Time.deltaTime. GetGoldPerSec builds fainalTick from tick,
 * tickOverValue and SecMoney, then hands off to UpdateTick or, once true_Gavement has set Gavment,
 * to UpdateTick_GV. Those apply the Click land and girl multipliers plus a Happiness share, credit
 * Gold and refresh the money display, and each gold cut shows a localized toast on notReady that
 * is checked for hiding three seconds later.
 */
using System.Collections;
using UnityEngine;

public class GoldPerSec : MonoBehaviour
{
    /// <summary>
    /// Set to the reciprocal of autoBuster whenever an update tick runs with SkillButton_GPS on;
    /// for autoBuster 2 it becomes 0.5.
    /// </summary>
    public float isautoBuster = 1f;

    public GameObject notReady;

    public bool Read_GVMessege;

    public bool Gavment;

    public GameObject GavementWin;

    public GameObject Contorl_1;

    public GameObject Contorl_2;

    public GameObject SaveSys;

    public GameObject GpsLabel;

    /// <summary>
    /// Multiplies the credited and displayed income only while SkillButton_GPS is true; otherwise
    /// it has no effect.
    /// </summary>
    public float autoBuster = 1f;

    public float tickOverValue = 1f;

    public bool SkillButton_GPS;

    public UILabel GPSDisplay;

    public GameObject click;

    public ItemManager[] items;

    public float bustAutoMoney;

    public long girlTic;

    public long middleTick;

    /// <summary>
    /// Base income per second, rebuilt in GetGoldPerSec just before each update tick reads it.
    /// </summary>
    public long fainalTick;

    public long tick;

    public long count1;

    public long totalTime;

    public long Ending_Time;

    public long Low_Ending_Time;

    /// <summary>
    /// Seconds since EndingDE last ran; AutoTick fires it once this passes 20.
    /// </summary>
    public float EndingFloat;

    public long _timeInt;

    /// <summary>
    /// Flat amount added after tick is scaled by tickOverValue in GetGoldPerSec.
    /// </summary>
    public long SecMoney;

    public long FinalTic_F;

    /// <summary>
    /// Zeroed before each use, so subtracting it from FinalTic_F leaves the amount unchanged.
    /// </summary>
    public long SpMoney;

    public long KingDomTex;

    public long KingDomOut;

    public long KingDomFine;

    public bool LoadAble;

    /// <summary>
    /// Seconds since the last one-second income tick.
    /// </summary>
    private float t;

    /// <summary>
    /// Seconds since the last autosave.
    /// </summary>
    private float Load_t;

    private void Start()
    {
        this.EndingFloat = 0f;
        this.Gavment = false;
        this.t = 0f;
        // AutoTick loops forever, so this one call drives all periodic income, saving and gold
        // cuts.
        base.StartCoroutine(this.AutoTick());
        this.LoadAble = false;
    }

    /// <summary>
    /// Hides both controls and sets Gavment so later ticks go through UpdateTick_GV, then saves
    /// through the SaveSystemIT on this GameObject rather than the one on SaveSys.
    /// </summary>
    public void true_Gavement()
    {
        this.Contorl_1.SetActive(false);
        this.Contorl_2.SetActive(false);
        this.Gavment = true;
        base.GetComponent<SaveSystemIT>().SaveIT();
    }

    public void UpdateTick()
    {
        // LandTicPer 0.2 and GirlTicPer 0.3 give a multiplier of 1.5; with neither bonus it is 1.
        float tickMultiplier = this.click.GetComponent<Click>().LandTicPer + 1f + this.click.GetComponent<Click>().GirlTicPer;
        if (this.SkillButton_GPS)
        {
            this.isautoBuster = 1f / this.autoBuster;
            // Example: fainalTick 160, multiplier 1.5 and Final_Fine_Gold 500 give 240 + 5 = 245,
            // and with autoBuster 2 the tick credits 490.
            this.FinalTic_F = (long)(this.fainalTick * tickMultiplier + (long)(this.click.GetComponent<Happiness>().Final_Fine_Gold * 0.01f));
            this.SpMoney = 0L;
            // The "###,###,###" format prints nothing for zero, so zero income takes the else
            // branch that writes a literal "0" before the per-second suffix from Localstring[7].
            if ((this.FinalTic_F - this.SpMoney) * this.autoBuster != 0f)
            {
                this.GPSDisplay.text = string.Format("{0:###,###,###}", (this.FinalTic_F - this.SpMoney) * this.autoBuster) + this.click.GetComponent<Button_Lo>().Localstring[7];
            }
            else
            {
                this.GPSDisplay.text = "0" + this.click.GetComponent<Button_Lo>().Localstring[7];
            }
            // The float product is truncated to a whole number when added to Gold, and the label
            // animation below plays even when the amount is zero.
            this.click.GetComponent<Click>().Gold += (long)((this.FinalTic_F - this.SpMoney) * this.autoBuster);
            this.click.GetComponent<Click>().UpdateMoney();
            this.click.GetComponent<ItemManager_Main>().AniLable();
            return;
        }
        // Here fainalTick * tickMultiplier multiplies a long by a float. The C# rules convert the long
        // to float first, so precision is lost above about 16 million.
        this.FinalTic_F = (long)(this.fainalTick * tickMultiplier + (long)(this.click.GetComponent<Happiness>().Final_Fine_Gold * 0.01f));
        this.SpMoney = 0L;
        // Same zero handling as the boosted branch; 1234567 would show as "1,234,567".
        if (this.FinalTic_F - this.SpMoney != 0L)
        {
            this.GPSDisplay.text = string.Format("{0:###,###,###}", this.FinalTic_F - this.SpMoney) + this.click.GetComponent<Button_Lo>().Localstring[7];
        }
        else
        {
            this.GPSDisplay.text = "0" + this.click.GetComponent<Button_Lo>().Localstring[7];
        }
        this.click.GetComponent<Click>().Gold += this.FinalTic_F - this.SpMoney;
        this.click.GetComponent<Click>().UpdateMoney();
        // Unlike the boosted branch, the label animation runs only when something was earned.
        if (this.FinalTic_F - this.SpMoney != 0L)
        {
            this.click.GetComponent<ItemManager_Main>().AniLable();
        }
    }
    /// <summary>
    /// Performs the same steps as UpdateTick; GetGoldPerSec picks it once Gavment is true.
    /// </summary>
    public void UpdateTick_GV()
    {
        float tickMultiplier = this.click.GetComponent<Click>().LandTicPer + 1f + this.click.GetComponent<Click>().GirlTicPer;
        if (this.SkillButton_GPS)
        {
            this.isautoBuster = 1f / this.autoBuster;
            this.FinalTic_F = (long)(this.fainalTick * tickMultiplier + (long)(this.click.GetComponent<Happiness>().Final_Fine_Gold * 0.01f));
            this.SpMoney = 0L;
            if ((this.FinalTic_F - this.SpMoney) * this.autoBuster != 0f)
            {
                this.GPSDisplay.text = string.Format("{0:###,###,###}", (this.FinalTic_F - this.SpMoney) * this.autoBuster) + this.click.GetComponent<Button_Lo>().Localstring[7];
            }
            else
            {
                this.GPSDisplay.text = "0" + this.click.GetComponent<Button_Lo>().Localstring[7];
            }
            this.click.GetComponent<Click>().Gold += (long)((this.FinalTic_F - this.SpMoney) * this.autoBuster);
            this.click.GetComponent<Click>().UpdateMoney();
            this.click.GetComponent<ItemManager_Main>().AniLable();
            return;
        }
        this.FinalTic_F = (long)(this.fainalTick * tickMultiplier + (long)(this.click.GetComponent<Happiness>().Final_Fine_Gold * 0.01f));
        this.SpMoney = 0L;
        if (this.FinalTic_F - this.SpMoney != 0L)
        {
            this.GPSDisplay.text = string.Format("{0:###,###,###}", this.FinalTic_F - this.SpMoney) + this.click.GetComponent<Button_Lo>().Localstring[7];
        }
        else
        {
            this.GPSDisplay.text = "0" + this.click.GetComponent<Button_Lo>().Localstring[7];
        }
        this.click.GetComponent<Click>().Gold += this.FinalTic_F - this.SpMoney;
        this.click.GetComponent<Click>().UpdateMoney();
        if (this.FinalTic_F - this.SpMoney != 0L)
        {
            this.click.GetComponent<ItemManager_Main>().AniLable();
        }
    }
    /// <summary>
    /// Copies girlTic from Click, rebuilds fainalTick as tick * tickOverValue + SecMoney truncated
    /// to long (tick 100, tickOverValue 1.5 and SecMoney 10 give 160), and credits one tick through
    /// the branch chosen by Gavment.
    /// </summary>
    public void GetGoldPerSec()
    {
        this.girlTic = this.click.GetComponent<Click>().girlTic_int;
        this.fainalTick = (long)(this.tick * this.tickOverValue + this.SecMoney);
        if (this.Gavment)
        {
            this.UpdateTick_GV();
            return;
        }
        this.UpdateTick();
    }

    public void AutoGoldPerSec()
    {
        // The income is computed here, then GetGoldPerSec recomputes it and credits Gold once.
        float tickMultiplier = this.click.GetComponent<Click>().LandTicPer + 1f + this.click.GetComponent<Click>().GirlTicPer;
        this.girlTic = this.click.GetComponent<Click>().girlTic_int;
        this.FinalTic_F = (long)(this.fainalTick * tickMultiplier + (long)(this.click.GetComponent<Happiness>().Final_Fine_Gold * 0.01f));
        this.SpMoney = 0L;
        Debug.Log(this.SpMoney);
        this.GetGoldPerSec();
        this.click.GetComponent<Click>().UpdateMoney();
    }

    /// <summary>
    /// Runs once per frame forever, using three independent timers fed by Time.deltaTime.
    /// </summary>
    private IEnumerator AutoTick()
    {
        for (;;)
        {
            this.Load_t += Time.deltaTime;
            this.t += Time.deltaTime;
            if (this.t >= 1f)
            {
                // Resetting to zero rather than subtracting one drops any overshoot, so at most
                // one tick fires per frame and a long frame produces no catch-up ticks.
                this.t = 0f;
                // totalTime counts every tick, while Ending_Time counts only while BuildingLv is
                // not 1121.
                this.totalTime += 1L;
                if (base.GetComponent<Click>().BuildingLv != 1121)
                {
                    this.Ending_Time += 1L;
                }
                else if (this.Low_Ending_Time != 0L && this.Low_Ending_Time > this.Ending_Time)
                {
                    this.Low_Ending_Time = this.Ending_Time;
                }
                this.GetGoldPerSec();
            }
            // Every ten seconds the save system on SaveSys writes the game.
            if (this.Load_t >= 10f)
            {
                this.LoadAble = true;
                if (this.LoadAble)
                {
                    this.Load_t = 0f;
                    this.SaveSys.GetComponent<SaveSystemIT>().SaveIT();
                }
            }
            this.EndingFloat += Time.deltaTime;
            // Strictly more than 20 seconds must pass before EndingDE runs.
            if (this.EndingFloat > 20f)
            {
                this.EndingFloat = 0f;
                this.EndingDE();
            }
            yield return null;
        }
    }
    /// <summary>
    /// Cuts Gold, and InviGold when above 2, by tier of BuildingLv: above 1120 keeps 80%, 1101 to
    /// 1120 keeps 85%, 1001 to 1100 keeps 90%, each with its own message; levels 1000 and below, or
    /// Gold of 2 or less, change nothing and show nothing.
    /// </summary>
    public void EndingDE()
    {
        if (base.GetComponent<Click>().BuildingLv > 800)
        {
            if (base.GetComponent<Click>().BuildingLv > 1120)
            {
                if (base.GetComponent<Click>().Gold > 2L)
                {
                    // Example: Gold 1000 becomes 800; the product is truncated toward zero when
                    // cast back to long.
                    base.GetComponent<Click>().Gold = (long)(base.GetComponent<Click>().Gold * 0.8f);
                    if (base.GetComponent<Click>().InviGold > 2L)
                    {
                        base.GetComponent<Click>().InviGold = (long)(base.GetComponent<Click>().InviGold * 0.8f);
                    }
                    this.CallEndingDeMessege_0();
                    return;
                }
            }
            else if (base.GetComponent<Click>().BuildingLv > 1100)
            {
                if (base.GetComponent<Click>().Gold > 2L)
                {
                    base.GetComponent<Click>().Gold = (long)(base.GetComponent<Click>().Gold * 0.85f);
                    if (base.GetComponent<Click>().InviGold > 2L)
                    {
                        base.GetComponent<Click>().InviGold = (long)(base.GetComponent<Click>().InviGold * 0.85f);
                    }
                    this.CallEndingDeMessege();
                    return;
                }
            }
            else if (base.GetComponent<Click>().BuildingLv > 1000)
            {
                if (base.GetComponent<Click>().Gold > 2L)
                {
                    base.GetComponent<Click>().Gold = (long)(base.GetComponent<Click>().Gold * 0.9f);
                    if (base.GetComponent<Click>().InviGold > 2L)
                    {
                        base.GetComponent<Click>().InviGold = (long)(base.GetComponent<Click>().InviGold * 0.9f);
                    }
                    this.CallEndingDeMessege_1();
                }
            }
        }
    }
    /// <summary>
    /// Shows the toast text Localstring[258], restarts its fade and scale tweens from the
    /// beginning, and schedules NotreadyFalse three seconds later.
    /// </summary>
    public void CallEndingDeMessege_0()
    {
        this.notReady.SetActive(true);
        this.notReady.GetComponent<UILabel>().text = this.click.GetComponent<Button_Lo>().Localstring[258];
        this.notReady.GetComponent<TweenAlpha>().ResetToBeginning();
        this.notReady.GetComponent<TweenAlpha>().PlayForward();
        this.notReady.GetComponent<TweenScale>().ResetToBeginning();
        this.notReady.GetComponent<TweenScale>().PlayForward();
        // Invoke finds the method by its string name, so renaming NotreadyFalse breaks this call
        // without a compile error.
        base.Invoke("NotreadyFalse", 3f);
    }
    /// <summary>
    /// Same toast with Localstring[255].
    /// </summary>
    public void CallEndingDeMessege()
    {
        this.notReady.SetActive(true);
        this.notReady.GetComponent<UILabel>().text = this.click.GetComponent<Button_Lo>().Localstring[255];
        this.notReady.GetComponent<TweenAlpha>().ResetToBeginning();
        this.notReady.GetComponent<TweenAlpha>().PlayForward();
        this.notReady.GetComponent<TweenScale>().ResetToBeginning();
        this.notReady.GetComponent<TweenScale>().PlayForward();
        base.Invoke("NotreadyFalse", 3f);
    }
    /// <summary>
    /// Same toast with Localstring[256].
    /// </summary>
    public void CallEndingDeMessege_1()
    {
        this.notReady.SetActive(true);
        this.notReady.GetComponent<UILabel>().text = this.click.GetComponent<Button_Lo>().Localstring[256];
        this.notReady.GetComponent<TweenAlpha>().ResetToBeginning();
        this.notReady.GetComponent<TweenAlpha>().PlayForward();
        this.notReady.GetComponent<TweenScale>().ResetToBeginning();
        this.notReady.GetComponent<TweenScale>().PlayForward();
        base.Invoke("NotreadyFalse", 3f);
    }
    /// <summary>
    /// Same toast with Localstring[257].
    /// </summary>
    public void CallEndingDeMessege_2()
    {
        this.notReady.SetActive(true);
        this.notReady.GetComponent<UILabel>().text = this.click.GetComponent<Button_Lo>().Localstring[257];
        this.notReady.GetComponent<TweenAlpha>().ResetToBeginning();
        this.notReady.GetComponent<TweenAlpha>().PlayForward();
        this.notReady.GetComponent<TweenScale>().ResetToBeginning();
        this.notReady.GetComponent<TweenScale>().PlayForward();
        base.Invoke("NotreadyFalse", 3f);
    }
    /// <summary>
    /// Same toast with Localstring[259].
    /// </summary>
    public void CallEndingDeMessege_3()
    {
        this.notReady.SetActive(true);
        this.notReady.GetComponent<UILabel>().text = this.click.GetComponent<Button_Lo>().Localstring[259];
        this.notReady.GetComponent<TweenAlpha>().ResetToBeginning();
        this.notReady.GetComponent<TweenAlpha>().PlayForward();
        this.notReady.GetComponent<TweenScale>().ResetToBeginning();
        this.notReady.GetComponent<TweenScale>().PlayForward();
        base.Invoke("NotreadyFalse", 3f);
    }
    /// <summary>
    /// Hides the toast only if its alpha tween has faded to 0.1 or less, otherwise leaves it
    /// visible, and refreshes the money display either way.
    /// </summary>
    private void NotreadyFalse()
    {
        if (0.1f >= this.notReady.GetComponent<TweenAlpha>().value)
        {
            this.notReady.SetActive(false);
        }
        base.GetComponent<Click>().UpdateMoney();
    }
    /// <summary>
    /// Loads saved data through the SaveSystemIT on SaveSys.
    /// </summary>
    public void loadStart()
    {
        this.SaveSys.GetComponent<SaveSystemIT>().Load();
    }
}

/*
 * Drives per-frame UI timers and animations from static state shared through PlayerInfo. Each
 * Update auto-hides the BuyBGImage panel, regenerates and saves stamina, then, while the target
 * hero head panel holds a bag slot, fades its EXP bar and level label in turns between the Temp
 * preview values and the hero's stored values. Last, it animates the battle result EXP bars. Other
 * code starts that animation by setting BattleOverLevelup to zero or more.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIUpData : MonoBehaviour
{
    /// <summary>
    /// Preview EXP pair drawn in state 1 as a fill ratio; the defaults 50 and 100 give a half-full
    /// bar.
    /// </summary>
    public static int TempNowExp = 50;

    public static int TempExp = 100;

    public static int TempLevel;

    /// <summary>
    /// Which values the head panel shows: 1 draws the Temp preview in green, any other value draws
    /// the hero's stored EXP and level in white.
    /// </summary>
    public static int TempLevelState = 1;

    /// <summary>
    /// Seconds until the next stamina timer save; starting at 0.5 makes the first save come after
    /// half a second, later ones about every second.
    /// </summary>
    public static float TiliTimeSaveCD = 0.5f;

    /// <summary>
    /// Battle result animation state: -1 idle, zero or more requests a pass, 1 means a bar is still
    /// moving, -2 means every bar has settled.
    /// </summary>
    public static int BattleOverLevelup = -1;

    public static float RechargeTime = 3f;

    public static float TempEffectTime;

    private void Update()
    {
        Recharge();
        MainUITILI();
        if (PlayerInfo.GameUI.TargetHeroHeadUI.HeorHeadPanel.GetComponent<UGUIDrag>().BagID != -1)
        {
            // Each second, alpha returns to full and the state flips, so each set of values fades
            // out over one second before the other replaces it.
            if (TempEffectTime > 1f)
            {
                TempEffectTime = 0f;
                PlayerInfo.GameUI.TargetHeroHeadUI.HeroEXPImage.color = new Color(PlayerInfo.GameUI.TargetHeroHeadUI.HeroEXPImage.color.r, PlayerInfo.GameUI.TargetHeroHeadUI.HeroEXPImage.color.g, PlayerInfo.GameUI.TargetHeroHeadUI.HeroEXPImage.color.b, 1f);
                PlayerInfo.GameUI.TargetHeroHeadUI.HeroLevel.color = new Color(1f, 1f, 1f, 1f);
                if (TempLevelState == 1)
                {
                    TempLevelState = 2;
                }
                else
                {
                    TempLevelState = 1;
                }
            }
            else
            {
                TempEffectTime += Time.deltaTime;
                if (TempLevelState == 1)
                {
                    PlayerInfo.GameUI.TargetHeroHeadUI.HeroEXPImage.color = new Color(PlayerInfo.GameUI.TargetHeroHeadUI.HeroEXPImage.color.r, PlayerInfo.GameUI.TargetHeroHeadUI.HeroEXPImage.color.g, PlayerInfo.GameUI.TargetHeroHeadUI.HeroEXPImage.color.b, PlayerInfo.GameUI.TargetHeroHeadUI.HeroEXPImage.color.a - Time.deltaTime);
                    PlayerInfo.GameUI.TargetHeroHeadUI.HeroEXPImage.fillAmount = (float)TempNowExp / (float)TempExp;
                    PlayerInfo.GameUI.TargetHeroHeadUI.HeroLevel.color = new Color(0f, 1f, 0f, PlayerInfo.GameUI.TargetHeroHeadUI.HeroLevel.color.a - Time.deltaTime);
                    PlayerInfo.GameUI.TargetHeroHeadUI.HeroLevel.text = "Lv:" + TempLevel;
                }
                else
                {
                    PlayerInfo.GameUI.TargetHeroHeadUI.HeroEXPImage.color = new Color(PlayerInfo.GameUI.TargetHeroHeadUI.HeroEXPImage.color.r, PlayerInfo.GameUI.TargetHeroHeadUI.HeroEXPImage.color.g, PlayerInfo.GameUI.TargetHeroHeadUI.HeroEXPImage.color.b, PlayerInfo.GameUI.TargetHeroHeadUI.HeroEXPImage.color.a - Time.deltaTime);
                    // BagID indexes PlayerHeroList directly, so whenever it is not -1 it must be a
                    // valid index.
                    PlayerInfo.GameUI.TargetHeroHeadUI.HeroEXPImage.fillAmount = (float)PlayerInfo.PlayerHeroList[PlayerInfo.GameUI.TargetHeroHeadUI.HeorHeadPanel.GetComponent<UGUIDrag>().BagID].HeroNowExp / (float)PlayerInfo.PlayerHeroList[PlayerInfo.GameUI.TargetHeroHeadUI.HeorHeadPanel.GetComponent<UGUIDrag>().BagID].HeroExp;
                    PlayerInfo.GameUI.TargetHeroHeadUI.HeroLevel.color = new Color(1f, 1f, 1f, PlayerInfo.GameUI.TargetHeroHeadUI.HeroLevel.color.a - Time.deltaTime);
                    PlayerInfo.GameUI.TargetHeroHeadUI.HeroLevel.text = "Lv:" + PlayerInfo.PlayerHeroList[PlayerInfo.GameUI.TargetHeroHeadUI.HeorHeadPanel.GetComponent<UGUIDrag>().BagID].HeroLevel;
                }
            }
        }
        BattleOverExpLevelup();
    }

    public void MainUITILI()
    {
        if (PlayerInfo.NowTiLi < PlayerInfo.MAXTiLi)
        {
            // When the countdown expires, one stamina point is added, the countdown restarts from
            // TiLiCD and the game is saved.
            if (PlayerInfo.TiLiTime <= 0f)
            {
                PlayerInfo.TiliChange(1);
                PlayerInfo.TiLiTime = PlayerInfo.TiLiCD;
                PlayerInfo.GameUI.TiliImage.fillAmount = (float)PlayerInfo.NowTiLi / (float)PlayerInfo.MAXTiLi;
                PlayerInfo.GameUI.TiliText.text = PlayerInfo.NowTiLi + "/" + PlayerInfo.MAXTiLi;
                if (PlayerInfo.NowTiLi == PlayerInfo.MAXTiLi)
                {
                    PlayerInfo.GameUI.TiliTimeText.text = string.Empty;
                }
                PlayerInfo.SaveGame.SaveButton();
            }
            else
            {
                PlayerInfo.TiLiTime -= Time.deltaTime;
                // Shown as whole minutes and seconds without padding, so 125.7 seconds reads 2:5.
                PlayerInfo.GameUI.TiliTimeText.text = (int)(PlayerInfo.TiLiTime / 60f) + ":" + (int)(PlayerInfo.TiLiTime % 60f);
            }
        }
        // Runs whether or not stamina is full, so the remaining countdown is stored about once a
        // second.
        if (TiliTimeSaveCD <= 0f)
        {
            TiliTimeSaveCD = 1f;
            PlayerInfo.SaveGame.SaveTiLiTime();
        }
        else
        {
            TiliTimeSaveCD -= Time.deltaTime;
        }
    }

    public void Recharge()
    {
        // Hides the panel once it has stayed active a little over three seconds, then resets the
        // timer for its next showing.
        if (PlayerInfo.GameUI.BuyBGImage.activeInHierarchy)
        {
            if (RechargeTime < 0f)
            {
                PlayerInfo.GameUI.BuyBGImage.SetActive(value: false);
                RechargeTime = 3f;
            }
            else
            {
                RechargeTime -= Time.deltaTime;
            }
        }
    }

    public void BattleOverExpLevelup()
    {
        if (BattleOverLevelup > -1)
        {
            // Assumes every bar is done; any hero still animating sets the state back to 1 below,
            // so the pass continues next frame.
            BattleOverLevelup = -2;
            for (int i = 0; i < 3; i++)
            {
                if (PlayerInfo.BattleHeroList[i].HeroID == -1)
                {
                    continue;
                }
                // A label that differs from the hero's level means a level-up is still being
                // shown.
                if ("Lv:" + PlayerInfo.BattleHeroList[i].HeroLevel != PlayerInfo.GameUI.BattleUIObj.BattleResultHerolList[i].HeroLevel.text)
                {
                    // The step shrinks as the bar nears full, so it is floored at 0.001. At fill
                    // 0.5 with a 0.016 s frame the step is 0.008. Reaching full wraps the bar to
                    // empty and writes the final level, so the next frame takes the easing branch.
                    float num = (1f - PlayerInfo.GameUI.BattleUIObj.BattleResultHerolList[i].HeroEXPImage.fillAmount) * Time.deltaTime;
                    if (num < 0.001f)
                    {
                        num = 0.001f;
                    }
                    PlayerInfo.GameUI.BattleUIObj.BattleResultHerolList[i].HeroEXPImage.fillAmount += num;
                    BattleOverLevelup = 1;
                    if (PlayerInfo.GameUI.BattleUIObj.BattleResultHerolList[i].HeroEXPImage.fillAmount >= 1f)
                    {
                        PlayerInfo.GameUI.BattleUIObj.BattleResultHerolList[i].HeroEXPImage.fillAmount = 0f;
                        PlayerInfo.GameUI.BattleUIObj.BattleResultHerolList[i].HeroLevel.text = "Lv:" + PlayerInfo.BattleHeroList[i].HeroLevel;
                    }
                }
                else
                {
                    // Eases toward NowExp/Exp by a fraction of the gap: from 0.2 toward 0.8 with a
                    // 0.02 s frame, the bar moves 0.012.
                    PlayerInfo.GameUI.BattleUIObj.BattleResultHerolList[i].HeroEXPImage.fillAmount += ((float)PlayerInfo.BattleHeroList[i].HeroNowExp / (float)PlayerInfo.BattleHeroList[i].HeroExp - PlayerInfo.GameUI.BattleUIObj.BattleResultHerolList[i].HeroEXPImage.fillAmount) * Time.deltaTime;
                    // Only a bar still more than 0.001 short of its target keeps the pass running;
                    // a bar above its target lets the pass end.
                    if (PlayerInfo.GameUI.BattleUIObj.BattleResultHerolList[i].HeroEXPImage.fillAmount < (float)PlayerInfo.BattleHeroList[i].HeroNowExp / (float)PlayerInfo.BattleHeroList[i].HeroExp - 0.001f)
                    {
                        BattleOverLevelup = 1;
                    }
                }
            }
        }
        // Once settled, the state stays -2, so the snap below repeats every frame until other code
        // changes it.
        if (BattleOverLevelup != -2)
        {
            return;
        }
        // Snaps each occupied slot to its exact ratio and level, removing any easing remainder.
        for (int j = 0; j < 3; j++)
        {
            if (PlayerInfo.BattleHeroList[j].HeroID != -1)
            {
                PlayerInfo.GameUI.BattleUIObj.BattleResultHerolList[j].HeroEXPImage.fillAmount = (float)PlayerInfo.BattleHeroList[j].HeroNowExp / (float)PlayerInfo.BattleHeroList[j].HeroExp;
                PlayerInfo.GameUI.BattleUIObj.BattleResultHerolList[j].HeroLevel.text = "Lv:" + PlayerInfo.BattleHeroList[j].HeroLevel;
            }
        }
    }
}

/*
 * Drives the stage selection panel: closing it, paging through its 12 pages, and starting the
 * battle for one node. Starting a battle first moves the tutorial from group 2 to 3, or from 3 to
 * 4, when it is at the matching step. It then needs stamina above zero and at least one filled
 * team slot, and spends one stamina point. Next it looks up the current page and this button's
 * BattleID in ReadXml's parallel tables. A matching row closes the panel, loads the map and battle
 * values, sets the timer to 300, clears old buffs, resets skill effect animators and switches to
 * battle music.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class CombatNudeButton : MonoBehaviour
{
    /// <summary>
    /// Node number within the current page, matched against ReadXml.CombatNudeSonID.
    /// </summary>
    public int BattleID;
    //战斗确定按钮
    public void CloseCombatNudePanel()
    {
        PlayerInfo.AotuSound.AotuSound(1);
        PlayerInfo.GameUI.CombatNudePanel.SetActive(false);
    }
    public void BattleStart()
    {
        PlayerInfo.AotuSound.AotuSound(1);
        PlayerInfo.GameUI.NewTalkUIObj.NewTalkState(10);
        //引导
        if (PlayerInfo.NewTalkGroudid == 3)
        {
            // Group 3 is checked before group 2, so a call that moves the tutorial from group 2 to
            // 3 does not also move it on to 4.
            if (PlayerInfo.NewNowTalkLevel != 0)
            {
                if (PlayerInfo.NewNowTalkLevel == 7)
                
                    {
                    PlayerInfo.NewTalkGroudid = 4;
                    PlayerInfo.NewNowTalkLevel = 1;
                    // Setting NewTalkLevel to 1 here stops the NewTalkLevel == 7 check below from
                    // firing a second time in the same call.
                    PlayerInfo.NewTalkLevel = 1;
                    PlayerInfo.SaveGame.SaveButton();
                }
            }
            if (PlayerInfo.NewTalkLevel == 7)
            {
                PlayerInfo.NewTalkGroudid = 4;
                PlayerInfo.NewNowTalkLevel = 1;
                PlayerInfo.NewTalkLevel = 1;
                PlayerInfo.SaveGame.SaveButton();
            }
       
        }
        if (PlayerInfo.NewTalkGroudid == 2)
        {
            if (PlayerInfo.NewNowTalkLevel != 0)
            {
                if (PlayerInfo.NewNowTalkLevel == 9)
                {
                    PlayerInfo.NewTalkGroudid = 3;
                    PlayerInfo.NewNowTalkLevel = 1;
                    PlayerInfo.NewTalkLevel = 1;
                    PlayerInfo.SaveGame.SaveButton();
                }
            }
            if (PlayerInfo.NewTalkLevel == 9)
            {
                PlayerInfo.NewTalkGroudid = 3;
                PlayerInfo.NewNowTalkLevel = 1;
                PlayerInfo.NewTalkLevel = 1;
                PlayerInfo.SaveGame.SaveButton();
            }

        }
        // The tutorial steps above run before this check, so they advance even when no battle
        // starts.
        if (PlayerInfo.NowTiLi <= 0)
        {
            TipsButton.OpenError(11, 1, "1");
            return;
        }
        // Counts team slots that are not -1; with every slot empty, error 10 is shown and no
        // stamina is spent.
        int num = 0;
        for(int i=0;i<PlayerInfo.PlayerTeamList.Length;i++)
        {
            if(PlayerInfo.PlayerTeamList[i] != -1)
            {
                num++;
            }
        }
        if (num != 0)
        {
            // One stamina point is spent before the table lookup below.
            PlayerInfo.TiliChange(-1);
            int BattleID = this.GetComponent<CombatNudeButton>().BattleID;
            PlayerInfo.CombatNudeID = BattleID;
            // ReadXml.CombatNudeID, CombatNudeSonID and ComBatMapID are read as parallel arrays
            // that share the row index i.
            for (int i = 0; i < ReadXml.CombatNudeSonID.Length; i++)
            {
                if (PlayerInfo.NowCombatNudePageID == ReadXml.CombatNudeID[i] && BattleID == ReadXml.CombatNudeSonID[i])
                {
                    PlayerInfo.GameUI.CombatNudePanel.SetActive(false);
                    PlayerInfo.GameUI.BattleUIObj.ResetMap(ReadXml.ComBatMapID[i]);
                    //读取战斗中阵亡敌人数量，总数，数值等，预览时间，初始化ui
                    PlayerInfo.GameUI.BattleUIObj.RestBattleVaule(BattleID);
                    //刷新战斗时间
                    BattleUpData.BattleTime = 300;
                    //删除战斗之前所有的buff
                    if (BattleUpData.BuffList != null)
                    {
                        // j-- followed by j++ leaves j at 0, so each pass destroys the first
                        // buff's UI panel and removes that buff, until Count reaches 0.
                        for (int j = 0; j < BattleUpData.BuffList.Count; j--, j++)
                        {
                            Object.DestroyImmediate(((buff)BattleUpData.BuffList[j]).BuffUIObj.BuffUIlPanel);
                            BattleUpData.BuffList.RemoveAt(j);
                        }
                    }
                    // Only slots whose BattleHeroList entry has a HeroID other than -1 get their
                    // cast and hit animators reset to the shared empty skill effect.
                    for(int t =0;t< PlayerInfo.GameUI.BattleUIObj.BattleCastSkillEffect.Length;t++)
                    {
                        if (PlayerInfo.BattleHeroList[t].HeroID != -1)
                        {
                            PlayerInfo.GameUI.BattleUIObj.BattleCastSkillEffect[t].runtimeAnimatorController = Resources.Load("skilleffect/kongjineng/kongskilleffect", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
                            PlayerInfo.GameUI.BattleUIObj.BattleSkillHitEffect[t].runtimeAnimatorController = Resources.Load("skilleffect/kongjineng/kongskilleffect", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
                        }

                    }
                    //更换bgm
                    if (PlayerInfo.Music1 == 1)
                    {
                        // Battle music plays at 0.2 volume; BattleExit puts it back to 1.
                        PlayerInfo.GameUI.Music.volume = 0.2f;
                        PlayerInfo.GameUI.Music.clip = Resources.Load("Music/BattleMusic", typeof(AudioClip)) as AudioClip;
                        PlayerInfo.GameUI.MusicObj.SetActive(false);
                        PlayerInfo.GameUI.MusicObj.SetActive(true);
                    }

                    // A new list replaces the emptied one, so buffs from the last battle are not
                    // carried over.
                    BattleUpData.BuffList = new System.Collections.ArrayList();
                }
            }
        }
        else
        {
            TipsButton.OpenError(10,1,"1");
        }

    }

    public void LeftButton()
    {
        PlayerInfo.AotuSound.AotuSound(1);
        // Pages wrap between 1 and 12: going left from page 1 lands on page 12.
        PlayerInfo.NowCombatNudePageID--;
        if (PlayerInfo.NowCombatNudePageID < 1)
        {
            PlayerInfo.NowCombatNudePageID = 12;
        }
        PlayerInfo.GameUI.ResetCombatNude();
    }

    public void RightButton()
    {
        PlayerInfo.AotuSound.AotuSound(1);
        PlayerInfo.NowCombatNudePageID++;
        // Going right from page 12 wraps to page 1.
        if (PlayerInfo.NowCombatNudePageID > 12)
        {
            PlayerInfo.NowCombatNudePageID = 1;
        }
        PlayerInfo.GameUI.ResetCombatNude();
        
    }
}

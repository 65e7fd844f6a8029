/*
 * Handles button presses inside the battle screen through static state held in BattleUpData and
 * PlayerInfo. The auto button switches BattleUpData.AotuState between 0 and 1 and keeps its panel
 * and label in step. The exit button plays a click, brings back the main music, hides the battle
 * panels and player objects, and sets the battle UI state to -1. It then re-shows tutorial step 1
 * for tutorial groups 3 and 4. The surrender button sets a flag and opens a tip dialog.
 */
using UnityEngine;
using UnityEngine.UI;

public class BattleButton : MonoBehaviour
{
    //战斗自动工能按钮
    public void AotuButton()
    {
        // Any value other than 1 counts as off, so a first press from 0 turns auto on.
        if (BattleUpData.AotuState == 1)
        {
            BattleUpData.AotuState = 0;
            PlayerInfo.GameUI.BattleUIObj.BattleAotuPanel.SetActive(false);
            PlayerInfo.GameUI.BattleUIObj.BattleAotuText.text = "自动";
        }
        else
        {
            BattleUpData.AotuState = 1;
            PlayerInfo.GameUI.BattleUIObj.BattleAotuPanel.SetActive(true);
            PlayerInfo.GameUI.BattleUIObj.BattleAotuText.text = "取消自动";
        }

    }
    public void BattleExit()
    {
        PlayerInfo.AotuSound.AotuSound(1);
        if (PlayerInfo.Music1 == 1)
        {
            // Battle start lowers the volume to 0.2, so exit puts it back to full when music is
            // enabled.
            PlayerInfo.GameUI.Music.volume = 1f;
            PlayerInfo.GameUI.Music.clip = Resources.Load("Music/MainBG", typeof(AudioClip)) as AudioClip;
            // Turning the music object off and on again re-enables it after its clip has been
            // swapped.
            PlayerInfo.GameUI.MusicObj.SetActive(false);
            PlayerInfo.GameUI.MusicObj.SetActive(true);
        }
        PlayerInfo.GameUI.BattleUIObj.BattleScenePanel.SetActive(false);
        PlayerInfo.GameUI.BattleUIObj.BattleResultPanel.SetActive(false);
        for (int i = 0; i < PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjList.Length; i++)
        {
            PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjList[i].SetActive(false);
        }
        BattleUpData.BattleUIState = -1;
        //战斗引导
        if (PlayerInfo.NewTalkGroudid == 3)
        {
            // The current tutorial step is NewNowTalkLevel when that is nonzero, otherwise
            // NewTalkLevel; only step 1 re-opens the group's first dialogue.
            if(PlayerInfo.NewNowTalkLevel !=0)
            {
                if (PlayerInfo.NewNowTalkLevel == 1)
                {
                    PlayerInfo.GameUI.NewTalkUIObj.ResetNewTalk(3, 1);
                }
            }
            else
            {
                if (PlayerInfo.NewTalkLevel == 1)
                {
                    PlayerInfo.GameUI.NewTalkUIObj.ResetNewTalk(3, 1);
                }
            }

        }
        if (PlayerInfo.NewTalkGroudid == 4)
        {
            if (PlayerInfo.NewNowTalkLevel != 0)
            {
                if (PlayerInfo.NewNowTalkLevel == 1)
                {
                    PlayerInfo.GameUI.NewTalkUIObj.ResetNewTalk(4, 1);
                }
            }
            else
            {
                if (PlayerInfo.NewTalkLevel == 1)
                {
                    PlayerInfo.GameUI.NewTalkUIObj.ResetNewTalk(4, 1);
                }
            }

        }
    }

    public void touxiangbutton()
    {
        // Sets the surrender flag to 2 and opens buy-tips type 4; no battle state is ended in this
        // method.
        BattleUpData.Battletouxiang = 2;
        TipsButton.OpenBuyTips(4,0,0,0,string.Empty);
        PlayerInfo.AotuSound.AotuSound(1);
    }

}

/*
 * Handlers for the pub desk window. Each handler derives a desk capacity from
 * PlayerInfo.NowPubLevel: 3 at level 1, otherwise level × 5, giving 10, 15 and 20 for levels 2–4.
 * LeftButton and RightButton cycle NowPubLevel through 1–4 and redraw the desk. RandomPub fills
 * each desk slot with an item that has enough stock in PubListNum. StartBusiness requires every
 * slot to be filled, copies DeskPubState into the PubVauleList entry for OpenDeskID, starts its
 * timer and saves.
 */
using UnityEngine;

public class PubUI : MonoBehaviour {

    public void PubButton(int PubID)
    {
        PlayerInfo.AotuSound.AotuSound(1);
        int NowMaxHaveNum = 0;

        switch (PlayerInfo.NowPubLevel)
        {
            case 1:
                NowMaxHaveNum = 3;
                break;

            default:
                NowMaxHaveNum = PlayerInfo.NowPubLevel * 5;
                break;
        }
        // Opens window 2 with PubID first, then redraws the desk using this level's capacity.
        PlayerInfo.GameUI.OpenWoindows(2, 0, PubID);
        PlayerInfo.GameUI.ResetDesk(NowMaxHaveNum);
    }

    public void LeftButton()
    {
        PlayerInfo.AotuSound.AotuSound(1);
        // The capacity is taken before NowPubLevel changes, so ResetDesk receives the old level's
        // value, e.g. moving left from level 2 passes 10 while the level becomes 1.
        int NowMaxHaveNum = 0;

        switch (PlayerInfo.NowPubLevel)
        {
            case 1:
                NowMaxHaveNum = 3;
                break;

            default:
                NowMaxHaveNum = PlayerInfo.NowPubLevel * 5;
                break;
        }
        // Below 1 wraps round to level 4.
        PlayerInfo.NowPubLevel--;
        if (PlayerInfo.NowPubLevel < 1)
        {
            PlayerInfo.NowPubLevel = 4;
        }
        PlayerInfo.GameUI.ResetDesk(NowMaxHaveNum);
    }

    public void RightButton()
    {
        PlayerInfo.AotuSound.AotuSound(1);
        int NowMaxHaveNum = 0;

        switch (PlayerInfo.NowPubLevel)
        {
            case 1:
                NowMaxHaveNum = 3;
                break;

            default:
                NowMaxHaveNum = PlayerInfo.NowPubLevel * 5;
                break;
        }
        // Same old-level capacity as LeftButton; stepping past level 4 wraps to 1.
        PlayerInfo.NowPubLevel++;
        if (PlayerInfo.NowPubLevel > 4)
        {
            PlayerInfo.NowPubLevel = 1;
        }
        PlayerInfo.GameUI.ResetDesk(NowMaxHaveNum);
    }

    public void StartBusiness()
    {
        PlayerInfo.AotuSound.AotuSound(1);
        int NowMaxHaveNum = 0;

        switch (PlayerInfo.NowPubLevel)
        {
            case 1:
                NowMaxHaveNum = 3;
                break;

            default:
                NowMaxHaveNum = PlayerInfo.NowPubLevel * 5;
                break;
        }

        // A slot value of -1 marks it as empty; any empty slot shows error 2, which asks for a
        // full table, and returns before anything is written.
        for (int i = 0; i < PlayerInfo.DeskPubState.Length; i++)
        {
            if (PlayerInfo.DeskPubState[i] == -1)
            {
                TipsButton.OpenError(2, 1, string.Empty);
                return;
            }
        }

        PlayerInfo.PubVauleList[PlayerInfo.OpenDeskID].PubState = 1;
        // Copies slot by slot, so the desk's PubItem array must be at least as long as
        // DeskPubState.
        for (int i = 0; i < PlayerInfo.DeskPubState.Length; i++)
        {
            PlayerInfo.PubVauleList[PlayerInfo.OpenDeskID].PubItem[i] = PlayerInfo.DeskPubState[i];
        }
        // The cooldown scales with level, e.g. level 3 gives CDTime 6, counted up from NowCDTime
        // 0.
        PlayerInfo.PubVauleList[PlayerInfo.OpenDeskID].CDTime = PlayerInfo.NowPubLevel * 2;
        PlayerInfo.PubVauleList[PlayerInfo.OpenDeskID].NowCDTime = 0;
        PlayerInfo.GameUI.PubNewImage[PlayerInfo.OpenDeskID].SetActive(false);
        PlayerInfo.PubVauleList[PlayerInfo.OpenDeskID].PubNowLeve = PlayerInfo.NowPubLevel;

        // Reopens window 2 with ID 0 and redraws the desk with capacity 0, then refreshes the main
        // pub view before saving.
        PlayerInfo.GameUI.OpenWoindows(2, 0, 0);

        PlayerInfo.GameUI.ResetDesk(0);
        MainUI.ReSetMainPubUI();

        PlayerInfo.SaveGame.SaveButton();
    }

    public void RandomPub()
    {
        PlayerInfo.AotuSound.AotuSound(1);
        // Only levels up to the unlocked PubLevel can be filled; otherwise the click just plays
        // the sound.
        if (PlayerInfo.NowPubLevel <= PlayerInfo.PubLevel)
        {
            int NowMaxHaveNum = 100;
            switch (PlayerInfo.NowPubLevel)
            {
                case 1:
                    NowMaxHaveNum = 3;
                    break;

                default:
                    NowMaxHaveNum = PlayerInfo.NowPubLevel * 5;
                    break;
            }
            for (int i = 0; i < PlayerInfo.DeskPubState.Length; i++)
            {
                // Picks a random start among the 12 stock entries; if it has enough stock the slot
                // gets it directly.
                int Index = PlayerInfo.RandomNum.Random(0, 11);
                if (PlayerInfo.PubListNum[Index] >= NowMaxHaveNum)
                {
                    PlayerInfo.GameUI.SetDeskItem(i, Index, NowMaxHaveNum);
                }
                else
                {
                    // Walks forward up to 12 entries, wrapping 11 to 0, and takes the first with
                    // enough stock. For example, with capacity 10, if entries 7 and 8 are short
                    // and 9 holds 12, the slot gets item 9. If no entry qualifies, the slot is
                    // left as it was.
                    for (int k = 0; k < 12; k++)
                    {
                        Index++;
                        if (Index > 11)
                        {
                            Index = 0;
                        }
                        if (PlayerInfo.PubListNum[Index] >= NowMaxHaveNum)
                        {
                            PlayerInfo.GameUI.SetDeskItem(i, Index, NowMaxHaveNum);
                            break;
                        }
                    }
                }
            }
        }
    }
}

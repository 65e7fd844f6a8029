/*
 * Button handlers that advance or skip the tutorial dialogue. Progress is tracked by
 * PlayerInfo.NewTalkGroudid as the group and by the NewNowTalkLevel and NewTalkLevel step
 * counters. NextTalkButton scans the ReadXml talk table for a later step in the current group and
 * shows it through ResetNewTalk. When no later step exists, it closes the panel and moves groups 3
 * and 4 to the next group, then saves. SkipNewTalk closes the panel at once and applies a jump
 * chosen by group.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;

public class NewTalkButton : MonoBehaviour {

	public void NextTalkButton()
	{	
		// The first row, in table order, whose group matches and whose level exceeds the current
		// step is shown; e.g. at step 2 with levels 1, 2, 3 it shows level 3 and returns.
		for (int i = 0; i < ReadXml.NewTalkLevel.Length; i++) {
			if(PlayerInfo.NewTalkGroudid == ReadXml.NewTalkGroudID[i])
			{
				// NewNowTalkLevel is the comparison base when non-zero; at 0 the code compares
				// against NewTalkLevel instead.
				if(PlayerInfo.NewNowTalkLevel != 0)
				{
					if(ReadXml.NewTalkLevel[i] > PlayerInfo.NewNowTalkLevel)
					{
						PlayerInfo.GameUI.NewTalkUIObj.ResetNewTalk(PlayerInfo.NewTalkGroudid, ReadXml.NewTalkLevel[i]);
						return;
					}
				}
				else
				{
					if(ReadXml.NewTalkLevel[i] > PlayerInfo.NewTalkLevel)
					{
						PlayerInfo.GameUI.NewTalkUIObj.ResetNewTalk(PlayerInfo.NewTalkGroudid, ReadXml.NewTalkLevel[i]);
						return;
					}
				}
			}
		}

		// When group 1 runs out it opens the first-hero picker, whose confirm button starts group
		// 2.
		if(PlayerInfo.NewTalkGroudid == 1)
		{
            PlayerInfo.GameUI.SlectFristHeroUIObj.SelectFristHeroPanel.SetActive(true);
        }
		PlayerInfo.GameUI.NewTalkUIObj.NewTalkUIPanel.SetActive(false);
		// Only groups 3 and 4 advance and save here; any other group keeps its id after the panel
		// closes.
		if(PlayerInfo.NewTalkGroudid == 3)
		{
			PlayerInfo.NewTalkGroudid = 4;
			PlayerInfo.NewNowTalkLevel = 1;
			PlayerInfo.NewTalkLevel = 1;
            PlayerInfo.SaveGame.SaveButton();
		}
		else if(PlayerInfo.NewTalkGroudid == 4)
		{
			PlayerInfo.NewTalkGroudid = 5;
			PlayerInfo.NewNowTalkLevel = 1;
			PlayerInfo.NewTalkLevel = 1;
			PlayerInfo.SaveGame.SaveButton();
        }
	}

    /// <summary>
    /// Unlike NextTalkButton, this also advances group 2 to 3, while group 1 only reopens the hero
    /// picker without changing the group.
    /// </summary>
    public void SkipNewTalk()
    {
		PlayerInfo.GameUI.NewTalkUIObj.NewTalkUIPanel.SetActive(false);
		if (PlayerInfo.NewTalkGroudid == 1)
        {
            PlayerInfo.GameUI.SlectFristHeroUIObj.SelectFristHeroPanel.SetActive(true);
        }
        else if (PlayerInfo.NewTalkGroudid == 2)
        {
			PlayerInfo.NewTalkGroudid = 3;
			PlayerInfo.NewNowTalkLevel = 1;
			PlayerInfo.NewTalkLevel = 1;
			PlayerInfo.SaveGame.SaveButton();
		}
		else if (PlayerInfo.NewTalkGroudid == 3)
        {
			PlayerInfo.NewTalkGroudid = 4;
			PlayerInfo.NewNowTalkLevel = 1;
			PlayerInfo.NewTalkLevel = 1;
			PlayerInfo.SaveGame.SaveButton();
		}
		else if (PlayerInfo.NewTalkGroudid == 4)
		{
			// Skipping group 4 at step 4 or earlier adds 3 to each of the first five PubListNum
			// entries, or to fewer if the array is shorter.
			if (PlayerInfo.NewNowTalkLevel <= 4 || PlayerInfo.NewTalkLevel <= 4)
			{
				for (int i = 0; i < PlayerInfo.PubListNum.Length; i++)
				{
					if (i < 5)
					{
						PlayerInfo.PubListNum[i] += 3;
					}
				}
			}
			PlayerInfo.NewTalkGroudid = 5;
			PlayerInfo.NewNowTalkLevel = 1;
			PlayerInfo.NewTalkLevel = 1;
			PlayerInfo.SaveGame.SaveButton();
        }
    }
}

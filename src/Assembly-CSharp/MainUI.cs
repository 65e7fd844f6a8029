/*
 * Runs the main screen's tavern, team menus and hero feeding, all through the shared static
 * PlayerInfo state and PlayerInfo.GameUI widgets. A tavern press flows PubButton → GetPubHeroID →
 * PubTypeNum for each element → GetHeroID, and the rolled heroes go into free PlayerHeroList slots
 * before ReSetMainPubUI refreshes the screen and the game is saved. The menu buttons go through
 * OpenTeamPanel, which calls CloseTeamUIPanel before it opens one panel. Hero feeding reads the
 * BagIDs that the drag slots hold, converts the fed heroes into experience with GetHeroExp, and
 * then re-derives slot indices from hero UIDs.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class MainUI : MonoBehaviour
{
	/// <summary>
	/// Handles a tavern press. An idle tavern (PubState 0) opens its window. A finished one pays
	/// out one to three heroes. An unfinished one offers to buy out the remaining time.
	/// </summary>
	public void PubButton(int PubID)
	{
		PlayerInfo.AotuSound.AotuSound(1);
		// Tutorial hook: in group 4 at step 3, the current step is NewNowTalkLevel when it is
		// non-zero, otherwise NewTalkLevel. It adds 3 to each of the first five PubListNum entries
		// and moves the tutorial to state 11.
		if ((PlayerInfo.NewTalkGroudid == 4) && ((PlayerInfo.NewNowTalkLevel != 0) ? (PlayerInfo.NewNowTalkLevel == 3) : (PlayerInfo.NewTalkLevel == 3)))
		{
			for (int i = 0; i < PlayerInfo.PubListNum.Length; i++)
			{
				if (i < 5)
				{
					PlayerInfo.PubListNum[i] += 3;
				}
			}
			PlayerInfo.GameUI.NewTalkUIObj.NewTalkState(11);
		}
		// The selection is recorded before any branch, so the window opened for an idle tavern can
		// read it.
		PlayerInfo.SelectPubID = PubID;
		if (PlayerInfo.PubVauleList[PubID].PubState == 0)
		{
			PlayerInfo.GameUI.OpenWoindows(1, 0, PubID);
			return;
		}
		// Ready once NowCDTime has reached CDTime. With CDTime 30 and NowCDTime 12 the code falls
		// through to the buy tip at the end.
		if (PlayerInfo.PubVauleList[PubID].CDTime <= PlayerInfo.PubVauleList[PubID].NowCDTime)
		{
			int freeSlotCount = 0;
			int slotIndex;
			// Empty hero slots are marked by HeroID -1. Their count caps how many heroes this
			// payout can add.
			for (slotIndex = 0; slotIndex < PlayerInfo.PlayerHeroList.Length; slotIndex++)
			{
				if (PlayerInfo.PlayerHeroList[slotIndex].HeroID == -1)
				{
					freeSlotCount++;
				}
			}
			if (freeSlotCount == 0)
			{
				TipsButton.OpenBuyTips(2, 50, 0, 0, string.Empty);
				return;
			}
			// The item count shown for each consumed item is 3 at tavern level 1 and level × 5
			// otherwise, so level 3 shows 15.
			int itemNum = 0;
			if (PlayerInfo.PubVauleList[PubID].PubNowLeve == 1)
			{
				itemNum = 3;
			}
			else
			{
				itemNum = PlayerInfo.PubVauleList[PubID].PubNowLeve * 5;
			}
			for (int j = 0; j < PlayerInfo.PubVauleList[PubID].PubItem.Length; j++)
			{
				PlayerInfo.GameUI.LostItemImageList[j].overrideSprite = (Resources.Load("ItemIcon/Pub" + PlayerInfo.PubVauleList[PubID].PubItem[j], typeof(Sprite)) as Sprite);
				PlayerInfo.GameUI.LostItemNameList[j].text = UI.GetPubType(PlayerInfo.PubVauleList[PubID].PubItem[j])[1];
				PlayerInfo.GameUI.LostItemTypeList[j].text = UI.GetPubType(PlayerInfo.PubVauleList[PubID].PubItem[j])[0];
				PlayerInfo.GameUI.LostItemNumList[j].text = itemNum.ToString();
			}
			Hero hero = new Hero();
			int rollNum = 1;
			// Roll weights: a roll up to 100 gives three heroes, up to 500 gives two, and any
			// higher roll gives one.
			rollNum = PlayerInfo.RandomNum.Random(0, 10000);
			if (rollNum <= 100)
			{
				rollNum = 3;
			}
			else if (rollNum <= 500)
			{
				rollNum = 2;
			}
			else if (rollNum <= 10000)
			{
				rollNum = 1;
			}
			// With only one free slot, a roll of three still yields one hero, so no hero is
			// created without a slot.
			if (rollNum > freeSlotCount)
			{
				rollNum = freeSlotCount;
			}
			for (int k = 0; k < rollNum; k++)
			{
				int heroID = this.GetPubHeroID(PubID);
				int heroLevel = 1;
				// Level band by tavern level: level 1 draws between 1 and 10, level 2 between 20
				// and 30, level 3 between 45 and 55, and level 4 between 65 and 80. Any other
				// level keeps level 1. The last two CreatHero arguments also change with the
				// tavern level.
				switch (PlayerInfo.PubVauleList[PubID].PubNowLeve)
				{
				case  1:
					heroLevel = PlayerInfo.RandomNum.Random(PlayerInfo.PubVauleList[PubID].PubNowLeve, PlayerInfo.PubVauleList[PubID].PubNowLeve * 10);
					hero = hero.CreatHero(1, heroID, 0, heroLevel, 1, 1);
					break;
				case  2:
					heroLevel = PlayerInfo.RandomNum.Random(20, 30);
					hero = hero.CreatHero(1, heroID, 0, heroLevel, 1, 2);
					break;
				case  3:
					heroLevel = PlayerInfo.RandomNum.Random(45, 55);
					hero = hero.CreatHero(1, heroID, 0, heroLevel, 1, 3);
					break;
				case  4:
					heroLevel = PlayerInfo.RandomNum.Random(65, 80);
					hero = hero.CreatHero(1, heroID, 0, heroLevel, 2, 3);
					break;
				default:
					hero = hero.CreatHero(1, heroID, 0, heroLevel, 1, 1);
					break;
				}
				// Places the hero in the first slot whose HeroID is -1. The cap above guarantees
				// such a slot exists for each loop pass.
				for (int l = 0; l < PlayerInfo.PlayerHeroList.Length; l++)
				{
					if (PlayerInfo.PlayerHeroList[l].HeroID == -1)
					{
						PlayerInfo.PlayerHeroList[l] = hero;
						break;
					}
				}
				// Task progress for each new hero: type 4 counts every recruit. Type 8 counts a
				// hero with exactly three skills when TaskNeedVaule1 is 2. Type 9 counts a hero
				// whose team equals TaskNeedVaule1.
				for (int m = 0; m < PlayerInfo.TaskList.Count; m++)
				{
					switch (((TaskVaule)PlayerInfo.TaskList[m]).TaskNeedType)
					{
					case  4:
						((TaskVaule)PlayerInfo.TaskList[m]).TaskChangeNum((TaskVaule)PlayerInfo.TaskList[m], 1, 0);
						break;
					case  8:
						if ((hero.SkillList != null) && (hero.SkillList.Length == 3) && (((TaskVaule)PlayerInfo.TaskList[m]).TaskNeedVaule1 == 2))
						{
							((TaskVaule)PlayerInfo.TaskList[m]).TaskChangeNum((TaskVaule)PlayerInfo.TaskList[m], 1, 0);
						}
						break;
					case  9:
						if (hero.HeroTeam == ((TaskVaule)PlayerInfo.TaskList[m]).TaskNeedVaule1)
						{
							((TaskVaule)PlayerInfo.TaskList[m]).TaskChangeNum((TaskVaule)PlayerInfo.TaskList[m], 1, 0);
						}
						break;
					}
				}
				// Result head k shows hero k. The loop below hides the unused heads among the
				// three.
				PlayerInfo.GameUI.GetHeroHeadUIList[k].HeorHeadPanel.SetActive(true);
				PlayerInfo.GameUI.ResetHeroHeadPanel(1, 0, 0, hero, -1, PlayerInfo.GameUI.GetHeroHeadUIList[k]);
			}
			for (int n = 0; n < 3; n++)
			{
				if (n >= rollNum)
				{
					PlayerInfo.GameUI.GetHeroHeadUIList[n].HeorHeadPanel.SetActive(false);
				}
			}
			// Returns the tavern to idle and hides its "new" marker before the reward panel opens
			// and the game is saved.
			PlayerInfo.PubVauleList[PubID].PubState = 0;
			PlayerInfo.GameUI.PubNewImage[PubID].SetActive(false);
			PlayerInfo.GameUI.PubRewardPanel.SetActive(true);
			ReSetMainPubUI();
			PlayerInfo.SaveGame.SaveButton();
			return;
		}
		// Buy-out price is 10 per remaining time unit. For example, CDTime 30 with NowCDTime 12
		// gives 10 × 18 = 180.
		TipsButton.OpenBuyTips(1, 10 * (PlayerInfo.PubVauleList[PubID].CDTime - PlayerInfo.PubVauleList[PubID].NowCDTime), 0, 0, string.Empty);
		PlayerInfo.SaveGame.SaveButton();
	}

	public void ClosePubRewardPanel()
	{
		PlayerInfo.AotuSound.AotuSound(1);
		PlayerInfo.GameUI.PubRewardPanel.SetActive(false);
	}

	/// <summary>
	/// Picks the hero ID for one recruit from the tavern's items. It plays sound 2 on every call,
	/// so a three-hero roll plays it three times.
	/// </summary>
	public int GetPubHeroID(int PubID)
	{
		PlayerInfo.AotuSound.AotuSound(2);
		int specialItemFlag = -1;
		// Any item with value 11 bypasses the element scoring and draws from pool type 6 with
		// score 1.
		for (int i = 0; i < PlayerInfo.PubVauleList[PubID].PubItem.Length; i++)
		{
			if (PlayerInfo.PubVauleList[PubID].PubItem[i] == 11)
			{
				specialItemFlag = 1;
			}
		}
		if (specialItemFlag != 1)
		{
			int goldScore = this.PubTypeNum(PubID, 1);
			int woodScore = this.PubTypeNum(PubID, 2);
			int waterScore = this.PubTypeNum(PubID, 3);
			int fireScore = this.PubTypeNum(PubID, 4);
			int earthScore = this.PubTypeNum(PubID, 5);
			int[] scores = new int[]
			{
				goldScore,
				woodScore,
				waterScore,
				fireScore,
				earthScore
			};
			int[] maxFlags = new int[]
			{
				-1,
				-1,
				-1,
				-1,
				-1
			};
			// One pass finds the top score and flags every index that ties it. A strictly higher
			// score clears all flags. Index 0 always flags itself on the first pass, because it
			// equals itself.
			int maxIndex = 0;
			for (int i = 0; i < scores.Length; i++)
			{
				if (scores[i] > scores[maxIndex])
				{
					maxIndex = i;
					for (int j = 0; j < maxFlags.Length; j++)
					{
						maxFlags[j] = -1;
					}
					maxFlags[i] = 1;
				}
				else if (scores[i] == scores[maxIndex])
				{
					maxFlags[i] = 1;
				}
			}
			int maxCount = 0;
			for (int i = 0; i < maxFlags.Length; i++)
			{
				if (maxFlags[i] == 1)
				{
					maxCount++;
				}
			}
			if (maxCount == 1)
			{
				for (int i = 0; i < maxFlags.Length; i++)
				{
					if (maxFlags[i] == 1)
					{
						maxIndex = i;
					}
				}
			}
			else if (maxCount > 1)
			{
				// A tie is broken by cycling through the flagged indices and counting down a
				// random number. With ties at 1 and 3 and a draw of 3, the count goes 1→2, 3→1,
				// 1→0, so index 1 wins.
				int pickCount = PlayerInfo.RandomNum.Random(1, 10);
				while (pickCount > 0)
				{
					for (int i = 0; i < maxFlags.Length; i++)
					{
						if (maxFlags[i] == 1)
						{
							pickCount--;
							maxIndex = i;
							if (pickCount <= 0)
							{
								// This break leaves only the for loop. The while then sees
								// pickCount at zero and stops.
								break;
							}
						}
					}
				}
			}
			else
			{
				UnityEngine.Debug.Log("报错了，这里出现了错误！！！！！！！！！！！！！！，没有谁是最大的！");
			}
			// Element indices 0–4 become pool types 1–5, and the winning score selects the tier.
			return this.GetHeroID(maxIndex + 1, scores[maxIndex]);
		}
		return this.GetHeroID(6, 1);
	}

	/// <summary>
	/// Returns a random hero ID from the ReadXml rows whose PubTypeID equals Type and whose PubNum
	/// equals the tier. At least one row must match, because the random index is taken into the
	/// filtered list.
	/// </summary>
	public int GetHeroID(int Type, int Score)
	{
		int result = -1;
		int scoreTier = 0;
		ArrayList heroIDList = new ArrayList();
		// Element types map the score onto tiers 0, 40, 80 and 120. A score of 30 gives tier 0, 95
		// gives tier 80, and 200 gives tier 120. Type 6 always uses tier 1.
		if (Type != 6)
		{
			if (Score < 40)
			{
				scoreTier = 0;
			}
			else if (Score < 80)
			{
				scoreTier = 40;
			}
			else if (Score < 120)
			{
				scoreTier = 80;
			}
			else
			{
				scoreTier = 120;
			}
			for (int i = 0; i < ReadXml.PubTypeID.Length; i++)
			{
				if (ReadXml.PubTypeID[i] == Type && ReadXml.PubNum[i] == scoreTier)
				{
					heroIDList.Add(ReadXml.PubHeroID[i]);
				}
			}
			result = (int)heroIDList[PlayerInfo.RandomNum.Random(0, heroIDList.Count - 1)];
		}
		else
		{
			scoreTier = 1;
			for (int j = 0; j < ReadXml.PubTypeID.Length; j++)
			{
				if (ReadXml.PubTypeID[j] == Type && ReadXml.PubNum[j] == scoreTier)
				{
					heroIDList.Add(ReadXml.PubHeroID[j]);
				}
			}
			result = (int)heroIDList[PlayerInfo.RandomNum.Random(0, heroIDList.Count - 1)];
		}
		return result;
	}

	/// <summary>
	/// Scores one element (1–5) from the tavern's items. Base points come first, then a doubling
	/// for every matching item.
	/// </summary>
	public int PubTypeNum(int PubID, int PubType)
	{
		int score = 0;
		for (int i = 0; i < PlayerInfo.PubVauleList[PubID].PubItem.Length; i++)
		{
			// An item equal to PubType−1 adds 5. An item equal to PubType+4, or any item 10, adds
			// 10. For gold (1) with items [0, 5, 4], the total is 5 + 10 = 15.
			if (PlayerInfo.PubVauleList[PubID].PubItem[i] == PubType - 1)
			{
				score += 5;
			}
			if (PlayerInfo.PubVauleList[PubID].PubItem[i] == PubType + 4 || PlayerInfo.PubVauleList[PubID].PubItem[i] == 10)
			{
				score += 10;
			}
		}
		// The doubling runs only after every base point is summed, so order doesn't matter. Each
		// listed item doubles once per occurrence, and item 10 is in every element's list. In the
		// gold example, item 4 doubles 15 to 30.
		for (int i = 0; i < PlayerInfo.PubVauleList[PubID].PubItem.Length; i++)
		{
			switch (PubType)
			{
			case 1:
				switch (PlayerInfo.PubVauleList[PubID].PubItem[i])
				{
				case 4:
					score *= 2;
					break;
				case 9:
					score *= 2;
					break;
				case 10:
					score *= 2;
					break;
				}
				break;
			case 2:
				switch (PlayerInfo.PubVauleList[PubID].PubItem[i])
				{
				case 2:
					score *= 2;
					break;
				case 7:
					score *= 2;
					break;
				case 10:
					score *= 2;
					break;
				}
				break;
			case 3:
				switch (PlayerInfo.PubVauleList[PubID].PubItem[i])
				{
				case 0:
					score *= 2;
					break;
				case 4:
					score *= 2;
					break;
				case 10:
					score *= 2;
					break;
				}
				break;
			case 4:
				switch (PlayerInfo.PubVauleList[PubID].PubItem[i])
				{
				case 1:
					score *= 2;
					break;
				case 6:
					score *= 2;
					break;
				case 10:
					score *= 2;
					break;
				}
				break;
			case 5:
				switch (PlayerInfo.PubVauleList[PubID].PubItem[i])
				{
				case 3:
					score *= 2;
					break;
				case 8:
					score *= 2;
					break;
				case 10:
					score *= 2;
					break;
				}
				break;
			}
		}
		// Logs the final score under that element's name.
		switch (PubType)
		{
		case 1:
			UnityEngine.Debug.Log("金的得分:" + score);
			break;
		case 2:
			UnityEngine.Debug.Log("木的得分:" + score);
			break;
		case 3:
			UnityEngine.Debug.Log("水的得分:" + score);
			break;
		case 4:
			UnityEngine.Debug.Log("火的得分:" + score);
			break;
		case 5:
			UnityEngine.Debug.Log("土的得分:" + score);
			break;
		}
		return score;
	}

	/// <summary>
	/// Static refresh of the main screen. It redraws the three team heads and the combat power,
	/// feeds that power to type-5 tasks, and relabels the tavern buttons.
	/// </summary>
	public static void ReSetMainPubUI()
	{
		int combatPower = 0;
		for (int i = 0; i < 3; i++)
		{
			// Team entries hold hero UIDs, not slot indices, so each one is found by scanning
			// PlayerHeroList. An entry of -1 draws a blank Hero.
			if (PlayerInfo.PlayerTeamList[i] != -1)
			{
				for (int j = 0; j < PlayerInfo.PlayerHeroList.Length; j++)
				{
					if (PlayerInfo.PlayerHeroList[j].HeroUID == PlayerInfo.PlayerTeamList[i])
					{
						PlayerInfo.GameUI.ResetHeroHeadPanel(0, 0, 0, PlayerInfo.PlayerHeroList[j], -1, PlayerInfo.GameUI.MainTeamHeroHead[i]);
						// Combat power is the sum of HeroBattleATK + HeroBattleHP over the team
						// members found.
						combatPower += PlayerInfo.PlayerHeroList[j].HeroBattleATK + PlayerInfo.PlayerHeroList[j].HeroBattleHP;
					}
				}
			}
			else
			{
				PlayerInfo.GameUI.ResetHeroHeadPanel(0, 0, 0, new Hero(), -1, PlayerInfo.GameUI.MainTeamHeroHead[i]);
			}
		}
		PlayerInfo.GameUI.MainCombatPowerText.text = "战斗力：" + combatPower;
		for (int i = 0; i < PlayerInfo.TaskList.Count; i++)
		{
			if (((TaskVaule)PlayerInfo.TaskList[i]).TaskNeedType == 5)
			{
				((TaskVaule)PlayerInfo.TaskList[i]).TaskChangeNum((TaskVaule)PlayerInfo.TaskList[i], 0, combatPower);
			}
		}
		// Runs over PubVauleList's length but indexes DeskOpenState, so DeskOpenState must be at
		// least that long. Only indices 0–3 have button texts, so any higher index is ignored.
		for (int i = 0; i < PlayerInfo.PubVauleList.Length; i++)
		{
			if (PlayerInfo.DeskOpenState[i] == 1)
			{
				// A working tavern (state 1) shows its progress as NowCDTime/CDTime under the
				// status line. Any other state shows the tavern's number, counting from 1.
				if (PlayerInfo.PubVauleList[i].PubState == 1)
				{
					switch (i)
					{
					case 0:
						PlayerInfo.GameUI.PubButtonText1.text = string.Concat(new object[]
						{
							"营业中\n",
							PlayerInfo.PubVauleList[i].NowCDTime,
							"/",
							PlayerInfo.PubVauleList[i].CDTime
						});
						break;
					case 1:
						PlayerInfo.GameUI.PubButtonText2.text = string.Concat(new object[]
						{
							"营业中\n",
							PlayerInfo.PubVauleList[i].NowCDTime,
							"/",
							PlayerInfo.PubVauleList[i].CDTime
						});
						break;
					case 2:
						PlayerInfo.GameUI.PubButtonText3.text = string.Concat(new object[]
						{
							"营业中\n",
							PlayerInfo.PubVauleList[i].NowCDTime,
							"/",
							PlayerInfo.PubVauleList[i].CDTime
						});
						break;
					case 3:
						PlayerInfo.GameUI.PubButtonText4.text = string.Concat(new object[]
						{
							"营业中\n",
							PlayerInfo.PubVauleList[i].NowCDTime,
							"/",
							PlayerInfo.PubVauleList[i].CDTime
						});
						break;
					}
				}
				else
				{
					switch (i)
					{
					case 0:
						PlayerInfo.GameUI.PubButtonText1.text = "酒馆" + (i + 1);
						break;
					case 1:
						PlayerInfo.GameUI.PubButtonText2.text = "酒馆" + (i + 1);
						break;
					case 2:
						PlayerInfo.GameUI.PubButtonText3.text = "酒馆" + (i + 1);
						break;
					case 3:
						PlayerInfo.GameUI.PubButtonText4.text = "酒馆" + (i + 1);
						break;
					}
				}
			}
		}
		// Locked desks get disabled and relabelled. This pass only disables buttons and never sets
		// interactable back to true.
		for (int i = 0; i < PlayerInfo.DeskOpenState.Length; i++)
		{
			switch (i)
			{
			case 0:
				if (PlayerInfo.DeskOpenState[i] != 1)
				{
					PlayerInfo.GameUI.PubButton1.interactable = false;
					PlayerInfo.GameUI.PubButtonText1.text = "未解锁";
				}
				break;
			case 1:
				if (PlayerInfo.DeskOpenState[i] != 1)
				{
					PlayerInfo.GameUI.PubButton2.interactable = false;
					PlayerInfo.GameUI.PubButtonText2.text = "未解锁";
				}
				break;
			case 2:
				if (PlayerInfo.DeskOpenState[i] != 1)
				{
					PlayerInfo.GameUI.PubButton3.interactable = false;
					PlayerInfo.GameUI.PubButtonText3.text = "未解锁";
				}
				break;
			case 3:
				if (PlayerInfo.DeskOpenState[i] != 1)
				{
					PlayerInfo.GameUI.PubButton4.interactable = false;
					PlayerInfo.GameUI.PubButtonText4.text = "未解锁";
				}
				break;
			}
		}
	}

	/// <summary>
	/// Dispatches the main menu buttons by UIID 1–11. Each case first hides every panel through
	/// CloseTeamUIPanel, then opens its own. Any other UIID only plays the sound and clears the
	/// selections.
	/// </summary>
	public void OpenTeamPanel(int UIID)
	{
		PlayerInfo.AotuSound.AotuSound(1);
		PlayerInfo.SelectEquipID = -1;
		PlayerInfo.SelectTeamID = -1;
		PlayerInfo.SelectEquipID = -1;
		switch (UIID)
		{
		case 1:
			this.CloseTeamUIPanel();
			this.ResetTeam();
			PlayerInfo.GameUI.NewTalkUIObj.NewTalkState(9);
			break;
		case 2:
			// Equipment (2) and attributes (4) need a selected hero, so they show error 4 and
			// leave every panel as it was.
			if (PlayerInfo.NowSelectHero < 0)
			{
				TipsButton.OpenError(4, 0, string.Empty);
				return;
			}
			this.CloseTeamUIPanel();
			this.ResetEquipBag();
			// Tutorial hook: group 3 at step 4, read the same way as in PubButton, moves on to
			// group 3, step 5.
			if ((PlayerInfo.NewTalkGroudid == 3) && ((PlayerInfo.NewNowTalkLevel != 0) ? (PlayerInfo.NewNowTalkLevel == 4) : (PlayerInfo.NewTalkLevel == 4)))
			{
				PlayerInfo.GameUI.NewTalkUIObj.ResetNewTalk(3, 5);
			}
			break;
		case 3:
			this.CloseTeamUIPanel();
			this.OpenHeroStrengthen();
			break;
		case 4:
			if (PlayerInfo.NowSelectHero < 0)
			{
				TipsButton.OpenError(4, 0, string.Empty);
				return;
			}
			this.CloseTeamUIPanel();
			this.OpenHeroAttributePanel();
			break;
		case 5:
			this.CloseTeamUIPanel();
			PlayerInfo.GameUI.ResetCombatNude();
			PlayerInfo.GameUI.CombatNudePanel.SetActive(true);
			PlayerInfo.GameUI.NewTalkUIObj.NewTalkState(3);
			break;
		case 6:
			this.CloseTeamUIPanel();
			this.OpenSuitPanel();
			break;
		case 7:
			this.CloseTeamUIPanel();
			this.OpenTask();
			break;
		case 8:
			this.CloseTeamUIPanel();
			this.OpenShop();
			break;
		case 9:
			this.CloseTeamUIPanel();
			this.OpenIllustrations();
			break;
		case 10:
			this.CloseTeamUIPanel();
			this.OpenSetting();
			break;
		case 11:
			this.CloseTeamUIPanel();
			this.OpenShop2();
			break;
		}
	}

	public void OpenShop2()
	{
		PlayerInfo.GameUI.ShopOBJ.ShopPanel.SetActive(true);
		PlayerInfo.ShopList[0].RechargeObj.ResetRechargeUI();
	}

	public void OpenSetting()
	{
		PlayerInfo.GameUI.SettingUiOBJ.SettingPanel.SetActive(true);
		PlayerInfo.GameUI.SettingUiOBJ.ResetSettingPanel();
	}

	public void OpenIllustrations()
	{
		PlayerInfo.GameUI.IllustrationsUIObj.IllustrationsPanel.SetActive(true);
		PlayerInfo.GameUI.IllustrationsUIObj.ResetIllustrations();
	}

	public void CloseShop()
	{
		PlayerInfo.AotuSound.AotuSound(1);
		PlayerInfo.GameUI.ShopUIPanel.ShopMainPanel.SetActive(false);
		PlayerInfo.RechargeVauleList[0].RechargeObj.ResetRechargeUI();
	}

	public void CloseTask()
	{
		PlayerInfo.AotuSound.AotuSound(1);
		PlayerInfo.GameUI.TaskUIPanel.TaskMainPanel.SetActive(false);
	}

	public void OpenTask()
	{
		PlayerInfo.GameUI.TaskUIPanel.TaskMainPanel.SetActive(true);
	}

	public void OpenShop()
	{
		PlayerInfo.GameUI.ShopUIPanel.closeRechargePanel();
		PlayerInfo.GameUI.ShopUIPanel.ShopMainPanel.SetActive(true);
		PlayerInfo.GameUI.ShopUIPanel.ShopRechargButton.isOn = true;
		PlayerInfo.GameUI.ShopUIPanel.MaskPanel.content = PlayerInfo.GameUI.ShopUIPanel.ShopRechargeListPanl.GetComponent<RectTransform>();
		PlayerInfo.GameUI.ShopUIPanel.ShopRechargeListPanl.SetActive(true);
		PlayerInfo.GameUI.ShopUIPanel.ShopRechargeMonthListButton.isOn = false;
		PlayerInfo.GameUI.ShopUIPanel.ShopRechargeDayListButton.isOn = false;
		PlayerInfo.GameUI.ShopUIPanel.ShopRechargeRewardButton.isOn = false;
	}

	/// <summary>
	/// Hides every panel that OpenTeamPanel can open, so only one menu is visible after the
	/// dispatch.
	/// </summary>
	public void CloseTeamUIPanel()
	{
		PlayerInfo.GameUI.ShopUIPanel.ShopMainPanel.SetActive(false);
		PlayerInfo.GameUI.TeamPanel.SetActive(false);
		PlayerInfo.GameUI.EquipBagPanel.SetActive(false);
		PlayerInfo.GameUI.EquipListPanel.SetActive(false);
		PlayerInfo.GameUI.TeamListPanel.SetActive(false);
		PlayerInfo.GameUI.HeroListPanel.SetActive(false);
		PlayerInfo.GameUI.HeroAttributePanel.SetActive(false);
		PlayerInfo.GameUI.CombatNudePanel.SetActive(false);
		PlayerInfo.GameUI.EquipPanel.SetActive(false);
		PlayerInfo.GameUI.SuitPanel.SetActive(false);
		PlayerInfo.GameUI.SuitPanel.SetActive(false);
		PlayerInfo.GameUI.HeroLevelBGImage.SetActive(false);
		PlayerInfo.GameUI.TaskUIPanel.TaskMainPanel.SetActive(false);
		PlayerInfo.GameUI.IllustrationsUIObj.IllustrationsPanel.SetActive(false);
		PlayerInfo.GameUI.SettingUiOBJ.SettingPanel.SetActive(false);
		PlayerInfo.GameUI.ShopOBJ.ShopPanel.SetActive(false);
	}

	/// <summary>
	/// Sets NowUIID to 1 before the team panel is rebuilt.
	/// </summary>
	public void ResetTeam()
	{
		PlayerInfo.NowUIID = 1;
		PlayerInfo.GameUI.ReSetTeamPanel();
		PlayerInfo.GameUI.TeamPanel.SetActive(true);
		PlayerInfo.GameUI.TeamListPanel.SetActive(true);
		PlayerInfo.GameUI.HeroListPanel.SetActive(true);
	}

	public void OpenHeroSkillUP()
	{
		PlayerInfo.GameUI.HeroLevelBGImage.SetActive(true);
		PlayerInfo.GameUI.HeroLevelPanel.SetActive(false);
		PlayerInfo.GameUI.HeroSkillPangl.SetActive(true);
	}

	/// <summary>
	/// Clears the target slot and all four feed slots, by setting each BagID to -1, before the
	/// level panel is redrawn. Stale picks therefore can't carry into HeroLevelupButton.
	/// </summary>
	public void OpenHeroLevelUP()
	{
		PlayerInfo.GameUI.TargetHeroHeadUI.HeorHeadPanel.GetComponent<UGUIDrag>().BagID = -1;
		PlayerInfo.GameUI.LostHeroHeadUI1.HeorHeadPanel.GetComponent<UGUIDrag>().BagID = -1;
		PlayerInfo.GameUI.LostHeroHeadUI2.HeorHeadPanel.GetComponent<UGUIDrag>().BagID = -1;
		PlayerInfo.GameUI.LostHeroHeadUI3.HeorHeadPanel.GetComponent<UGUIDrag>().BagID = -1;
		PlayerInfo.GameUI.LostHeroHeadUI4.HeorHeadPanel.GetComponent<UGUIDrag>().BagID = -1;
		PlayerInfo.GameUI.HeroLevelBGImage.SetActive(true);
		PlayerInfo.GameUI.HeroLevelPanel.SetActive(true);
		PlayerInfo.GameUI.HeroSkillPangl.SetActive(false);
		PlayerInfo.GameUI.ResetHeroLevelPanel();
	}

	public void OpenHeroStrengthen()
	{
		PlayerInfo.GameUI.EquipListPanel.SetActive(false);
		PlayerInfo.GameUI.TeamPanel.SetActive(true);
		PlayerInfo.GameUI.HeroListPanel.SetActive(true);
		PlayerInfo.GameUI.ReSetHeroAttributePanel();
		PlayerInfo.GameUI.TeamListPanel.SetActive(false);
		this.OpenHeroLevelUP();
	}

	/// <summary>
	/// Marks the equipment view with NowUIID 2. OpenSuitPanel checks this ID to decide which way to
	/// toggle.
	/// </summary>
	public void ResetEquipBag()
	{
		PlayerInfo.GameUI.TeamPanel.SetActive(true);
		PlayerInfo.GameUI.EquipListPanel.SetActive(true);
		PlayerInfo.GameUI.EquipBagPanel.SetActive(true);
		PlayerInfo.GameUI.EquipPanel.SetActive(true);
		PlayerInfo.GameUI.ReSetEquipBagePanel();
		PlayerInfo.NowUIID = 2;
	}

	public void OpenHeroAttributePanel()
	{
		PlayerInfo.GameUI.TeamPanel.SetActive(true);
		PlayerInfo.GameUI.HeroAttributePanel.SetActive(true);
		PlayerInfo.GameUI.HeroListPanel.SetActive(true);
		PlayerInfo.GameUI.ReSetHeroAttributePanel();
	}

	/// <summary>
	/// Works as a toggle. When the suit view is already open (NowUIID 6), it goes back to the
	/// equipment bag. Otherwise it opens the suit view, records 6 and labels the button for
	/// returning.
	/// </summary>
	public void OpenSuitPanel()
	{
		if (PlayerInfo.NowUIID == 6)
		{
			this.ResetEquipBag();
			return;
		}
		PlayerInfo.GameUI.TeamPanel.SetActive(true);
		PlayerInfo.GameUI.EquipListPanel.SetActive(true);
		PlayerInfo.GameUI.EquipBagPanel.SetActive(true);
		PlayerInfo.GameUI.SuitPanel.SetActive(true);
		PlayerInfo.GameUI.ResetSuit();
		PlayerInfo.NowUIID = 6;
		PlayerInfo.GameUI.SuitButtonText.text = "返回";
	}

	/// <summary>
	/// Stamina top-up. At or above MAXTiLi it shows error 23. Otherwise it offers a purchase at 10
	/// per missing point, so 40 of 100 costs 600.
	/// </summary>
	public void GetTiLi()
	{
		if (PlayerInfo.MAXTiLi <= PlayerInfo.NowTiLi)
		{
			TipsButton.OpenError(23, 0, string.Empty);
			return;
		}
		TipsButton.OpenBuyTips(5, (PlayerInfo.MAXTiLi - PlayerInfo.NowTiLi) * 10, 0, 0, string.Empty);
	}

	/// <summary>
	/// Adds ten random equipment items, each to the first bag slot whose EquipID is -1. A draw
	/// finds no slot once the bag is full and is skipped. Each placed item takes the next
	/// HeroSumNum as its UID.
	/// </summary>
	public void TestTquip()
	{
		int equipID = 0;
		int equipType = 0;
		int quality = 0;
		for (int i = 0; i < 10; i++)
		{
			equipID = PlayerInfo.RandomNum.Random(1, ReadXml.EquipATKID.Length - 1);
			equipType = PlayerInfo.RandomNum.Random(1, 2);
			quality = PlayerInfo.RandomNum.Random(0, 3);
			for (int j = 0; j < PlayerInfo.PlayerEquipBagList.Length; j++)
			{
				if (PlayerInfo.PlayerEquipBagList[j].EquipID == -1)
				{
					PlayerInfo.PlayerEquipBagList[j] = PlayerInfo.PlayerEquipBagList[j].CreatEquip(equipID, equipType, quality);
					PlayerInfo.PlayerEquipBagList[j].EquipUID = PlayerInfo.HeroSumNum;
					PlayerInfo.HeroSumNum++;
					break;
				}
			}
		}
	}

	/// <summary>
	/// Feeds up to four heroes into a target hero. All five come from the BagIDs of the drag slots,
	/// where -1 means empty.
	/// </summary>
	public void HeroLevelupButton()
	{
		int targetBagID = PlayerInfo.GameUI.TargetHeroHeadUI.HeorHeadPanel.GetComponent<UGUIDrag>().BagID;
		int lostBagID1 = PlayerInfo.GameUI.LostHeroHeadUI1.HeorHeadPanel.GetComponent<UGUIDrag>().BagID;
		int lostBagID2 = PlayerInfo.GameUI.LostHeroHeadUI2.HeorHeadPanel.GetComponent<UGUIDrag>().BagID;
		int lostBagID3 = PlayerInfo.GameUI.LostHeroHeadUI3.HeorHeadPanel.GetComponent<UGUIDrag>().BagID;
		int lostBagID4 = PlayerInfo.GameUI.LostHeroHeadUI4.HeorHeadPanel.GetComponent<UGUIDrag>().BagID;
		if (targetBagID == -1)
		{
			TipsButton.OpenError(7, 0, string.Empty);
			return;
		}
		// Every BagID is at least -1, so a sum of -4 means all four feed slots are empty, and
		// error 8 is shown.
		if (lostBagID1 + lostBagID2 + lostBagID3 + lostBagID4 == -4)
		{
			TipsButton.OpenError(8, 0, string.Empty);
			return;
		}
		if (PlayerInfo.GameUI.LostHeroHeadUI1.HeorHeadPanel.GetComponent<UGUIDrag>().BagID != -1)
		{
			// Experience is computed against the target before the fed hero's slot is replaced
			// with a blank Hero. A fed hero that was selected clears the selection.
			PlayerInfo.PlayerHeroList[PlayerInfo.GameUI.TargetHeroHeadUI.HeorHeadPanel.GetComponent<UGUIDrag>().BagID].HeroNowExp += MainUI.GetHeroExp(PlayerInfo.PlayerHeroList[PlayerInfo.GameUI.TargetHeroHeadUI.HeorHeadPanel.GetComponent<UGUIDrag>().BagID], PlayerInfo.PlayerHeroList[PlayerInfo.GameUI.LostHeroHeadUI1.HeorHeadPanel.GetComponent<UGUIDrag>().BagID]);
			PlayerInfo.PlayerHeroList[PlayerInfo.GameUI.LostHeroHeadUI1.HeorHeadPanel.GetComponent<UGUIDrag>().BagID] = new Hero();
			if (PlayerInfo.NowSelectHero == PlayerInfo.GameUI.LostHeroHeadUI1.HeorHeadPanel.GetComponent<UGUIDrag>().BagID)
			{
				PlayerInfo.NowSelectHero = -1;
			}
		}
		if (PlayerInfo.GameUI.LostHeroHeadUI2.HeorHeadPanel.GetComponent<UGUIDrag>().BagID != -1)
		{
			PlayerInfo.PlayerHeroList[PlayerInfo.GameUI.TargetHeroHeadUI.HeorHeadPanel.GetComponent<UGUIDrag>().BagID].HeroNowExp += MainUI.GetHeroExp(PlayerInfo.PlayerHeroList[PlayerInfo.GameUI.TargetHeroHeadUI.HeorHeadPanel.GetComponent<UGUIDrag>().BagID], PlayerInfo.PlayerHeroList[PlayerInfo.GameUI.LostHeroHeadUI2.HeorHeadPanel.GetComponent<UGUIDrag>().BagID]);
			PlayerInfo.PlayerHeroList[PlayerInfo.GameUI.LostHeroHeadUI2.HeorHeadPanel.GetComponent<UGUIDrag>().BagID] = new Hero();
			if (PlayerInfo.NowSelectHero == PlayerInfo.GameUI.LostHeroHeadUI2.HeorHeadPanel.GetComponent<UGUIDrag>().BagID)
			{
				PlayerInfo.NowSelectHero = -1;
			}
		}
		if (PlayerInfo.GameUI.LostHeroHeadUI3.HeorHeadPanel.GetComponent<UGUIDrag>().BagID != -1)
		{
			PlayerInfo.PlayerHeroList[PlayerInfo.GameUI.TargetHeroHeadUI.HeorHeadPanel.GetComponent<UGUIDrag>().BagID].HeroNowExp += MainUI.GetHeroExp(PlayerInfo.PlayerHeroList[PlayerInfo.GameUI.TargetHeroHeadUI.HeorHeadPanel.GetComponent<UGUIDrag>().BagID], PlayerInfo.PlayerHeroList[PlayerInfo.GameUI.LostHeroHeadUI3.HeorHeadPanel.GetComponent<UGUIDrag>().BagID]);
			PlayerInfo.PlayerHeroList[PlayerInfo.GameUI.LostHeroHeadUI3.HeorHeadPanel.GetComponent<UGUIDrag>().BagID] = new Hero();
			if (PlayerInfo.NowSelectHero == PlayerInfo.GameUI.LostHeroHeadUI3.HeorHeadPanel.GetComponent<UGUIDrag>().BagID)
			{
				PlayerInfo.NowSelectHero = -1;
			}
		}
		if (PlayerInfo.GameUI.LostHeroHeadUI4.HeorHeadPanel.GetComponent<UGUIDrag>().BagID != -1)
		{
			PlayerInfo.PlayerHeroList[PlayerInfo.GameUI.TargetHeroHeadUI.HeorHeadPanel.GetComponent<UGUIDrag>().BagID].HeroNowExp += MainUI.GetHeroExp(PlayerInfo.PlayerHeroList[PlayerInfo.GameUI.TargetHeroHeadUI.HeorHeadPanel.GetComponent<UGUIDrag>().BagID], PlayerInfo.PlayerHeroList[PlayerInfo.GameUI.LostHeroHeadUI4.HeorHeadPanel.GetComponent<UGUIDrag>().BagID]);
			PlayerInfo.PlayerHeroList[PlayerInfo.GameUI.LostHeroHeadUI4.HeorHeadPanel.GetComponent<UGUIDrag>().BagID] = new Hero();
			if (PlayerInfo.NowSelectHero == PlayerInfo.GameUI.LostHeroHeadUI4.HeorHeadPanel.GetComponent<UGUIDrag>().BagID)
			{
				PlayerInfo.NowSelectHero = -1;
			}
		}
		// Captures the selected hero's UID, or -1. The loop at the end uses it to find that hero's
		// slot again.
		int selectHeroUID = PlayerInfo.NowSelectHero == -1 ? -1 : PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].HeroUID;
		// Levels up for as long as the experience reaches the threshold. HeroLevelup must lower
		// HeroNowExp or raise HeroExp each time, or this loop never ends.
		while (PlayerInfo.PlayerHeroList[PlayerInfo.GameUI.TargetHeroHeadUI.HeorHeadPanel.GetComponent<UGUIDrag>().BagID].HeroNowExp >= PlayerInfo.PlayerHeroList[PlayerInfo.GameUI.TargetHeroHeadUI.HeorHeadPanel.GetComponent<UGUIDrag>().BagID].HeroExp)
		{
			PlayerInfo.PlayerHeroList[PlayerInfo.GameUI.TargetHeroHeadUI.HeorHeadPanel.GetComponent<UGUIDrag>().BagID].HeroLevelup(PlayerInfo.PlayerHeroList[PlayerInfo.GameUI.TargetHeroHeadUI.HeorHeadPanel.GetComponent<UGUIDrag>().BagID]);
		}
		TipsButton.OpenError(9, PlayerInfo.PlayerHeroList[PlayerInfo.GameUI.TargetHeroHeadUI.HeorHeadPanel.GetComponent<UGUIDrag>().BagID].HeroLevel, PlayerInfo.PlayerHeroList[PlayerInfo.GameUI.TargetHeroHeadUI.HeorHeadPanel.GetComponent<UGUIDrag>().BagID].HeroName);
		// Empties all five drag slots, so a second press fails the checks above.
		PlayerInfo.GameUI.TargetHeroHeadUI.HeorHeadPanel.GetComponent<UGUIDrag>().BagID = -1;
		PlayerInfo.GameUI.LostHeroHeadUI1.HeorHeadPanel.GetComponent<UGUIDrag>().BagID = -1;
		PlayerInfo.GameUI.LostHeroHeadUI2.HeorHeadPanel.GetComponent<UGUIDrag>().BagID = -1;
		PlayerInfo.GameUI.LostHeroHeadUI3.HeorHeadPanel.GetComponent<UGUIDrag>().BagID = -1;
		PlayerInfo.GameUI.LostHeroHeadUI4.HeorHeadPanel.GetComponent<UGUIDrag>().BagID = -1;
		PlayerInfo.GameUI.ReSetHeroAttributePanel();
		PlayerInfo.GameUI.ResetHeroLevelPanel();
		PlayerInfo.SelectEquipID = -1;
		// Each successful press advances type-6 tasks once, however many heroes were fed.
		for (int i = 0; i < PlayerInfo.TaskList.Count; i++)
		{
			if (((TaskVaule)PlayerInfo.TaskList[i]).TaskNeedType == 6)
			{
				((TaskVaule)PlayerInfo.TaskList[i]).TaskChangeNum((TaskVaule)PlayerInfo.TaskList[i], 1, 0);
			}
		}
		// Re-derives the team heads' BagIDs and NowSelectHero by matching hero UIDs against the
		// current slots, so the indices match what PlayerHeroList now holds.
		for (int i = 0; i < PlayerInfo.PlayerHeroList.Length; i++)
		{
			if (PlayerInfo.PlayerHeroList[i].HeroUID != -1)
			{
				if (PlayerInfo.PlayerTeamList[0] == PlayerInfo.PlayerHeroList[i].HeroUID)
				{
					PlayerInfo.GameUI.TeamHeroHead[0].HeorHeadPanel.gameObject.GetComponent<UGUIDrag>().BagID = i;
				}
				if (PlayerInfo.PlayerTeamList[1] == PlayerInfo.PlayerHeroList[i].HeroUID)
				{
					PlayerInfo.GameUI.TeamHeroHead[1].HeorHeadPanel.gameObject.GetComponent<UGUIDrag>().BagID = i;
				}
				if (PlayerInfo.PlayerTeamList[2] == PlayerInfo.PlayerHeroList[i].HeroUID)
				{
					PlayerInfo.GameUI.TeamHeroHead[2].HeorHeadPanel.gameObject.GetComponent<UGUIDrag>().BagID = i;
				}
				if (selectHeroUID == PlayerInfo.PlayerHeroList[i].HeroUID)
				{
					PlayerInfo.NowSelectHero = i;
				}
			}
		}
	}

	/// <summary>
	/// Experience that hero B gives when fed to A. The base comes from the HeroLevelLostExp row for
	/// B's level, multiplied by the restraint rate, ×2 for the same team and ×2 for the same hero
	/// ID.
	/// </summary>
	public static int GetHeroExp(Hero A, Hero B)
	{
		int exp = 0;
		float restraintRate = 1f;
		int teamRate = 1;
		int sameHeroRate = 1;
		if (A.HeroTeam == B.HeroTeam)
		{
			teamRate = 2;
		}
		if (A.HeroID == B.HeroID)
		{
			sameHeroRate = 2;
		}
		// GetRestraint codes 1–5 map to 0.5, 2, 1.5, 4 and 0.75. Any other code keeps the rate at
		// 1.
		switch (A.GetRestraint(A.HeroATKState, B.HeroATKState))
		{
		case 1:
			restraintRate = 0.5f;
			break;
		case 2:
			restraintRate = 2f;
			break;
		case 3:
			restraintRate = 1.5f;
			break;
		case 4:
			restraintRate = 4f;
			break;
		case 5:
			restraintRate = 0.75f;
			break;
		}
		for (int i = 0; i < ReadXml.HeroLevelID.Length; i++)
		{
			if (ReadXml.HeroLevelID[i] == B.HeroLevel)
			{
				// The result is truncated to an integer. With base 100, restraint 1.5 and the same
				// team: 100 × 1.5 × 2 = 300. With base 15 and rate 0.75: 11.25 becomes 11. If no
				// row matches B's level the result is 0, and if several match, the last one wins.
				exp = (int)(ReadXml.HeroLevelLostExp[i] * restraintRate * teamRate * sameHeroRate);
				UnityEngine.Debug.Log(string.Concat(new object[]
				{
					B.HeroName,
					B.HeroLevel,
					"奖励经验值:",
					(int)(ReadXml.HeroLevelLostExp[i] * restraintRate * teamRate * sameHeroRate)
				}));
			}
		}
		return exp;
	}
}

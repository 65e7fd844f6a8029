/*
 * Runs a three-versus-three battle frame by frame as a Unity component. All battle state lives in
 * static fields and in PlayerInfo.BattleHeroList, where slots 0–2 are the player's heroes and 3–5
 * the enemies. Each frame Update ticks cooldowns, buffs, regeneration and UI timers and scrolls
 * the background, then moves the acting slot (ATKState) through its State code: 6 choose a skill
 * and targets, 1 walk to the target, 2 strike, 7 play the hit, 5 walk home. GetTarget turns a
 * target type into slot indices, and BattleOverState decides the result, records progress and
 * saves.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
//游戏战斗控制
public class BattleUpData : MonoBehaviour


{
	/// <summary>
	/// Battle phase shared by every method here. At 0 the timer, scrolling, cooldowns, buffs and
	/// regeneration are idle. At 1 every hero is waiting on its attack cooldown, and at 2 the slot
	/// in ATKState is acting. At 10 BattleOverState has ended the fight, which stops the countdown
	/// and the cooldown loop but not scrolling or regeneration.
	/// </summary>
	public static int BattleUIState = 0;

	/// <summary>
	/// Any non-zero value makes Update return at once, freezing the whole battle, floating text and
	/// skill titles included.
	/// </summary>
	public static int Battletouxiang = 0;

	public static float BattleMoveXY = 0f;

	public static int BattleMoveROW = 0;

	/// <summary>
	/// Slot index (0–5) of the hero now acting, or -1 when nobody is. Every state block in Update
	/// is guarded on it, and it is reset to -1 when the actor gets home and when the battle ends.
	/// </summary>
	public static int ATKState = -1;

	/// <summary>
	/// Scroll speed in local units per second. It is applied to the background tiles and to fallen
	/// heroes (State 4), so both drift together. The 226.74/320 ratio is close to the 255/360 tile
	/// step used by the wrap-around in Update.
	/// </summary>
	public static float MoveX = 320f;

	public static float MoveY = 226.74f;

	/// <summary>
	/// Countdown for the State 7 strike. Hit visuals fire once it drops below 0.4, and the actor
	/// moves on when it goes negative, at which point it is reset to 0.9. Later strikes therefore
	/// show their hit after about 0.5 s; the first, counting down from 1, takes 0.6 s.
	/// </summary>
	public static float ATKTimeCD = 1f;

	/// <summary>
	/// 1 while a strike's hit effects and HP bar refresh are still pending in State 7, 2 once they
	/// have run. The strike sets it to 1, so the refresh runs once per strike.
	/// </summary>
	public static int DamageState = 2;

	/// <summary>
	/// When 1, player heroes pick a random active skill as enemies do; otherwise they only cast the
	/// skill held in SelectSkillID.
	/// </summary>
	public static int AotuState = 1;

	/// <summary>
	/// Per-slot countdown in seconds to the next regeneration tick, one entry for each of the six
	/// battle slots; FiveHp advances only the entries of living heroes.
	/// </summary>
	public static float[] FiveReplyHP = new float[]
	{
		5,
		5,
		5,
		5,
		5,
		5
	};

	/// <summary>
	/// Seconds left in the fight. When it runs out, the player's three heroes are set to 0 HP and
	/// the battle is resolved.
	/// </summary>
	public static float BattleTime = 300f;

	/// <summary>
	/// Active buff objects for both sides. BuffListTime expires them, and Update scans the list for
	/// type 10000 entries on the actor, which block skill use.
	/// </summary>
	public static ArrayList BuffList;

	/// <summary>
	/// The state blocks are checked in the order 6, 7, 2, 1, 5 against the same ATKState, so one
	/// frame can carry an actor through several states. For example, 6 can lead into 2 (a skill
	/// cast without walking) and then the strike of 2 into 7, or 7 can lead into 5 and the first
	/// step home.
	/// </summary>
	private void Update()
	{
		if (Battletouxiang != 0) return;
		// These six updaters run on every unpaused frame; the first two ignore BattleUIState,
		// while the other four do nothing when it is 0.
		DamageTextUpData();
		SkillNameImage();
		AtkCDUpData();
		SkillCDUpData();
		FiveHp();
		BuffListTime();
		// The countdown runs in every active phase except 10, and the display truncates, so 12.9
		// seconds shows as 12.
		if (BattleUIState > 0 && BattleUIState != 10)
		{
			// On timeout the player's slots are zeroed so BattleOverState reports defeat. It
			// checks enemies first, so if all enemies are already down the timeout still records a
			// win.
			if (BattleTime <= 0f)
			{
				BattleTime = 300f;
				PlayerInfo.BattleHeroList[0].HeroBattleNowHP = 0;
				PlayerInfo.BattleHeroList[1].HeroBattleNowHP = 0;
				PlayerInfo.BattleHeroList[2].HeroBattleNowHP = 0;
				BattleOverState();
				return;
			}
			else
			{
				PlayerInfo.GameUI.BattleUIObj.BattleTime.text = ((int)BattleTime).ToString();
				BattleTime -= Time.deltaTime;
			}
		}
		if (BattleUIState > 0)
		{
			// Every background tile moves by the same diagonal step, so their layout stays fixed
			// while the whole map scrolls.
			for (int i = 0; i < PlayerInfo.GameUI.BattleUIObj.BattleMapList.Length; i++)
			{
				PlayerInfo.GameUI.BattleUIObj.BattleMapList[i].transform.localPosition = new Vector3(PlayerInfo.GameUI.BattleUIObj.BattleMapList[i].transform.localPosition.x - Time.deltaTime * MoveX, PlayerInfo.GameUI.BattleUIObj.BattleMapList[i].transform.localPosition.y - Time.deltaTime * MoveY, PlayerInfo.GameUI.BattleUIObj.BattleMapList[i].transform.localPosition.z);
			}
			// column cycles 0–5 with the tile index, so tiles are taken in rows of six, and a tile
			// is recycled once its x reaches -360 × column.
			int column = 0;
			int row = 0;
			for (int k = 0; k < PlayerInfo.GameUI.BattleUIObj.BattleMapList.Length; k++)
			{
				Vector3 mapPos = PlayerInfo.GameUI.BattleUIObj.BattleMapList[k].transform.localPosition;
				if (mapPos.x <= (-(column * 360)))
				{
					float x = PlayerInfo.GameUI.BattleUIObj.BattleMapList[k].transform.localPosition.x - (360 - column * 360);
					float y = PlayerInfo.GameUI.BattleUIObj.BattleMapList[k].transform.localPosition.y - (-255 + column * 255);
					// The offsets cancel (the +30 - 30 too), so the tile jumps by (+1800, +1275),
					// five tile steps of (360, 255), and keeps any overshoot: a column-2 tile at x
					// = -722 lands at 1078.
					PlayerInfo.GameUI.BattleUIObj.BattleMapList[k].transform.localPosition = new Vector3((360 - 360 * (column + 30 - 30) + 1800) + x, (-255 + 255 * (column + 30 - 30) + 1275) + y, 0f);
				}
				column++;
				if (column == 6)
				{
					column = 0;
					row++;
				}
			}
		}
		// While everyone waits, each living hero's attack cooldown falls. The first slot in index
		// order whose cooldown has gone negative becomes the actor and the method returns, so
		// slots after it skip this frame's decrement and skill cooldowns miss this frame.
		if (BattleUIState == 1)
		{
			for (int k = 0; k < PlayerInfo.BattleHeroList.Length; k++)
			{
				if (PlayerInfo.BattleHeroList[k].HeroBattleNowHP > 0)
				{
					if (PlayerInfo.BattleHeroList[k].HeroATKCD < 0f)
					{
						// The cooldown is refilled now. Since it only falls while BattleUIState is
						// 1, it starts counting again after this action ends.
						PlayerInfo.BattleHeroList[k].HeroATKCD = PlayerInfo.BattleHeroList[k].GetHeroAtkCD(PlayerInfo.BattleHeroList[k], k);
						ATKState = k;
						PlayerInfo.BattleHeroList[k].State = 6;
						BattleUIState = 2;
						return;
					}
					if (ATKState == -1)
					{
						PlayerInfo.BattleHeroList[k].HeroATKCD -= Time.deltaTime;
					}
				}
			}
			// Skill cooldowns fall for all six slots, fallen ones included, and only in phase 1,
			// so they stand still during every action.
			for (int k = 0; k < PlayerInfo.BattleHeroList.Length; k++)
			{

				PlayerInfo.BattleHeroList[k].SkillTimeCD -= Time.deltaTime;

			}

		}
		// Fallen heroes (State 4) drift with the scrolling map at the tiles' speed.
		for (int k = 0; k < PlayerInfo.BattleHeroList.Length; k++)
		{
			if (PlayerInfo.BattleHeroList[k].State == 4)
			{
				PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjList[k].transform.localPosition = new Vector3(PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjList[k].transform.localPosition.x - Time.deltaTime * MoveX, PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjList[k].transform.localPosition.y - Time.deltaTime * MoveY, PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjList[k].transform.localPosition.z);
			}
		}
		// State 6: the actor chooses between a skill and a basic attack and gets its targets.
		// BattleOverState runs first, so a finished battle never starts another action.
		if (ATKState != -1 && PlayerInfo.BattleHeroList[ATKState].State == 6)
		{
			if (!BattleOverState()) return;
			int targetIndex;
			for (targetIndex = 0; targetIndex <PlayerInfo.BattleHeroList[ATKState].Target.Length; targetIndex++)
			{
				PlayerInfo.BattleHeroList[ATKState].Target[targetIndex] = -1;
			}
			int targetCount = 0;
			int type = 0;
			int skillCount = 0;
			int silenced = 0;
			// A buff of type 10000 on the actor forces a basic attack this turn even when its
			// skill cooldown is ready.
			for (int k = 0; k < BuffList.Count; k++)
			{
				if (((buff)BuffList[k]).BuffType == 10000 && ((buff)BuffList[k]).BuffTarget == ATKState)
				{
					PlayerInfo.BattleHeroList[ATKState].SkillState = -1;
					silenced = 1;
				}
			}
			if (PlayerInfo.BattleHeroList[ATKState].SkillTimeCD <= 0f && silenced != 1)
			{
				// Enemies (slots 3–5) always pick automatically. A player hero does so only with
				// AotuState 1; otherwise it needs SelectSkillID set.
				if (AotuState == 1 || PlayerInfo.BattleHeroList[ATKState].SelectSkillID != -1 || ATKState >= 3)
				{
					if (AotuState == 1 || ATKState >= 3)
					{
						// Counts the skills with SkillUseType 1, draws a random ordinal among them
						// and walks the list to map it back to an index. Use types [0,1,1] give
						// skillCount 2, and pick 1 maps to SkillList index 2.
						for (int k = 0; k < PlayerInfo.BattleHeroList[ATKState].SkillList.Length; k++)
						{
							if (PlayerInfo.BattleHeroList[ATKState].SkillList[k].SkillUseType == 1)
							{
								skillCount++;
							}
						}
						if (skillCount > 0)
						{
							int pick = PlayerInfo.RandomNum.Random(0, skillCount - 1);
							int skillIndex = 0;
							int activeIndex = 0;
							for (int k = 0; k < PlayerInfo.BattleHeroList[ATKState].SkillList.Length; k++)
							{
								if (PlayerInfo.BattleHeroList[ATKState].SkillList[k].SkillUseType == 1)
								{
									if(activeIndex == pick)
                                    {
										skillIndex = k;
										break;
									}
									else
                                    {
										activeIndex++;
                                    }
								}
							}
							PlayerInfo.BattleHeroList[ATKState].SkillState = skillIndex;
							// type is the skill's target type for GetTarget. It stays 0 for a
							// basic attack, which GetTarget resolves to one opposing target.
							type = PlayerInfo.BattleHeroList[ATKState].SkillList[skillIndex].SkillTarget;
						}
					}
					else
					{
						PlayerInfo.BattleHeroList[ATKState].SkillState = PlayerInfo.BattleHeroList[ATKState].SelectSkillID;
						type = PlayerInfo.BattleHeroList[ATKState].SkillList[PlayerInfo.BattleHeroList[ATKState].SelectSkillID].SkillTarget;
					}
				}
			}
			else
			{
				// Cooldown not ready or actor silenced: basic attack.
				PlayerInfo.BattleHeroList[ATKState].SkillState = -1;
			}
			targetCount = 1;
			// GetTargetType 2 marks a caster on the player side (slots 0–2) and 1 one on the enemy
			// side, so target types resolve relative to the caster.
			if (ATKState < 3)
			{
				PlayerInfo.BattleHeroList[ATKState].Target = GetTarget(2, targetCount, type, ATKState);
			}
			else
			{
				PlayerInfo.BattleHeroList[ATKState].Target = GetTarget(1, targetCount, type, ATKState);
			}
			// A skill is cast where the actor stands (State 2 next), while a basic attack walks to
			// the target first (State 1). Both the current and the maximum skill cooldown are set,
			// so the cooldown fill starts at 1.
			if (PlayerInfo.BattleHeroList[ATKState].SkillState > -1)
			{
				PlayerInfo.BattleHeroList[ATKState].State = 2;
				PlayerInfo.BattleHeroList[ATKState].SkillTimeCD = PlayerInfo.BattleHeroList[ATKState].GetHeroSkillCD(PlayerInfo.BattleHeroList[ATKState], PlayerInfo.BattleHeroList[ATKState].SkillList[PlayerInfo.BattleHeroList[ATKState].SkillState]);
				PlayerInfo.BattleHeroList[ATKState].SkillMaxTimeCD = PlayerInfo.BattleHeroList[ATKState].GetHeroSkillCD(PlayerInfo.BattleHeroList[ATKState], PlayerInfo.BattleHeroList[ATKState].SkillList[PlayerInfo.BattleHeroList[ATKState].SkillState]);
				PlayerInfo.BattleHeroList[ATKState].SelectSkillID = -1;
				// Each of the skill's two buff slots is applied on its own. A buff target type of
				// -1 reuses the attack's own Target array; otherwise GetTarget picks new targets
				// with that type. One buff object is created per valid target, with its icon
				// parented under that target's buff panel at scale 0.2.
				if (PlayerInfo.BattleHeroList[ATKState].SkillList[PlayerInfo.BattleHeroList[ATKState].SkillState].SkillBuff1 != -1)
				{
					int[] buffTargets = new int[3]
					{
						-1,
						-1,
						-1
					};
					if (PlayerInfo.BattleHeroList[ATKState].SkillList[PlayerInfo.BattleHeroList[ATKState].SkillState].SkillBuffTarget1 != -1)
					{
						if (ATKState < 3)
						{
							buffTargets = GetTarget(2, targetCount, PlayerInfo.BattleHeroList[ATKState].SkillList[PlayerInfo.BattleHeroList[ATKState].SkillState].SkillBuffTarget1, ATKState);
						}
						else
						{
							buffTargets = GetTarget(1, targetCount, PlayerInfo.BattleHeroList[ATKState].SkillList[PlayerInfo.BattleHeroList[ATKState].SkillState].SkillBuffTarget1, ATKState);
						}
					}
					else
					{
						buffTargets = PlayerInfo.BattleHeroList[ATKState].Target;
					}
					for (int k = 0; k < buffTargets.Length; k++)
					{
						if (buffTargets[k] != -1)
						{
							buff buff = new buff();
							buff = buff.CreatBuff(PlayerInfo.BattleHeroList[ATKState].SkillList[PlayerInfo.BattleHeroList[ATKState].SkillState], PlayerInfo.BattleHeroList[ATKState].SkillList[PlayerInfo.BattleHeroList[ATKState].SkillState].SkillBuff1);
							buff.BuffCast = ATKState;
							buff.BuffTarget = buffTargets[k];
							buff.BuffUIObj.BuffUIlPanel.transform.parent = PlayerInfo.GameUI.BattleUIObj.BattleBuffListPanel[buffTargets[k]].transform;
							buff.BuffUIObj.BuffUIlPanel.transform.localPosition = new Vector3(0f, 0f, 0f);
							buff.BuffUIObj.BuffUIlPanel.transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
							BuffList.Add(buff);
						}
					}
				}
				// Second buff slot, handled the same way as the first.
				if (PlayerInfo.BattleHeroList[ATKState].SkillList[PlayerInfo.BattleHeroList[ATKState].SkillState].SkillBuff2 != -1)
				{
					int[] buffTargets2 = new int[3]
					{
						-1,
						-1,
						-1
					};
					if (PlayerInfo.BattleHeroList[ATKState].SkillList[PlayerInfo.BattleHeroList[ATKState].SkillState].SkillBuffTarget2 != -1)
					{
						if (ATKState < 3)
						{
							buffTargets2 = GetTarget(2, targetCount, PlayerInfo.BattleHeroList[ATKState].SkillList[PlayerInfo.BattleHeroList[ATKState].SkillState].SkillBuffTarget2, ATKState);
						}
						else
						{
							buffTargets2 = GetTarget(1, targetCount, PlayerInfo.BattleHeroList[ATKState].SkillList[PlayerInfo.BattleHeroList[ATKState].SkillState].SkillBuffTarget2, ATKState);
						}
					}
					else
					{
						buffTargets2 = PlayerInfo.BattleHeroList[ATKState].Target;
					}
					for (int k = 0; k < buffTargets2.Length; k++)
					{
						if (buffTargets2[k] != -1)
						{
							buff buff2 = new buff();
							buff2 = buff2.CreatBuff(PlayerInfo.BattleHeroList[ATKState].SkillList[PlayerInfo.BattleHeroList[ATKState].SkillState], PlayerInfo.BattleHeroList[ATKState].SkillList[PlayerInfo.BattleHeroList[ATKState].SkillState].SkillBuff2);
							buff2.BuffCast = ATKState;
							buff2.BuffTarget = buffTargets2[k];
							buff2.BuffUIObj.BuffUIlPanel.transform.parent = PlayerInfo.GameUI.BattleUIObj.BattleBuffListPanel[buffTargets2[k]].transform;
							buff2.BuffUIObj.BuffUIlPanel.transform.localPosition = new Vector3(0f, 0f, 0f);
							buff2.BuffUIObj.BuffUIlPanel.transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
							BuffList.Add(buff2);
						}
					}
				}
			}
			else
			{
				PlayerInfo.BattleHeroList[ATKState].State = 1;
			}
		}
		// State 7: the strike animation. Its animator State is set to 1 every frame while
		// ATKTimeCD counts down.
		if (ATKState != -1 && PlayerInfo.BattleHeroList[ATKState].State == 7)
		{
			PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjListState[ATKState].SetInteger("State", 1);
			// Strike over: the actor returns to State 1. If a Target entry is still set, it
			// returns here and walks to that target next frame; with all targets cleared it goes
			// to State 5 and heads home in the same frame.
			if (ATKTimeCD < 0f)
			{
				PlayerInfo.BattleHeroList[ATKState].State = 1;
				ATKTimeCD = 0.9f;
				for (int k = 0; k < PlayerInfo.BattleHeroList[ATKState].Target.Length; k++)
				{
					if (PlayerInfo.BattleHeroList[ATKState].Target[k] != -1)
					{
						return;
					}
				}

				PlayerInfo.BattleHeroList[ATKState].State = 5;
			}
			else
			{
				// Hit phase, once per strike. For a skill, every target plays the skill's hit
				// effect and is cleared; for a basic attack only the first set target is cleared.
				if (ATKTimeCD < 0.4f && DamageState == 1)
				{
					for (int k = 0; k < PlayerInfo.BattleHeroList[ATKState].Target.Length; k++)
					{
						if (PlayerInfo.BattleHeroList[ATKState].Target[k] != -1)
						{
							if (PlayerInfo.BattleHeroList[ATKState].SkillState > -1)
							{
								PlayerInfo.GameUI.BattleUIObj.BattleSkillHitEffect[PlayerInfo.BattleHeroList[ATKState].Target[k]].runtimeAnimatorController = Resources.Load("skilleffect/kongjineng/kongskilleffect", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;

								PlayerInfo.GameUI.BattleUIObj.BattleSkillHitEffect[PlayerInfo.BattleHeroList[ATKState].Target[k]].runtimeAnimatorController = Resources.Load(PlayerInfo.BattleHeroList[ATKState].SkillList[PlayerInfo.BattleHeroList[ATKState].SkillState].SkillEffect, typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
							}
							PlayerInfo.BattleHeroList[ATKState].Target[k] = -1;
							if (PlayerInfo.BattleHeroList[ATKState].SkillState == -1)
							{
								DamageState = 2;
								break;
							}
						}
					}
					// Refreshes the three player heads and every slot's HP bar from current HP.
					// Any slot at 0 HP or less is then marked fallen (State 4) with the kill
					// effect. SkillState is cleared, so a further strike in this action counts as
					// a basic attack.
					PlayerInfo.GameUI.BattleUIObj.BattleHeroHeadUIList[0].HeroEXPImage.fillAmount = (float)PlayerInfo.BattleHeroList[0].HeroBattleNowHP / (float)PlayerInfo.BattleHeroList[0].HeroBattleHP;
					PlayerInfo.GameUI.BattleUIObj.BattleHeroHeadUIList[1].HeroEXPImage.fillAmount = (float)PlayerInfo.BattleHeroList[1].HeroBattleNowHP / (float)PlayerInfo.BattleHeroList[1].HeroBattleHP;
					PlayerInfo.GameUI.BattleUIObj.BattleHeroHeadUIList[2].HeroEXPImage.fillAmount = (float)PlayerInfo.BattleHeroList[2].HeroBattleNowHP / (float)PlayerInfo.BattleHeroList[2].HeroBattleHP;
					DamageState = 2;
					PlayerInfo.AotuSound.AotuSound(5);
					PlayerInfo.BattleHeroList[ATKState].SkillState = -1;
					for (int k = 0; k < PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjListHPImage.Length; k++)
					{
						PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjListHPImage[k].fillAmount = (float)PlayerInfo.BattleHeroList[k].HeroBattleNowHP / (float)PlayerInfo.BattleHeroList[k].HeroBattleHP;
						if (PlayerInfo.BattleHeroList[k].HeroBattleNowHP <= 0)
						{
							PlayerInfo.BattleHeroList[k].State = 4;
							PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjDeadImage[k].runtimeAnimatorController = Resources.Load("skilleffect/kongjineng/kongskilleffect", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
							PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjDeadImage[k].runtimeAnimatorController = Resources.Load("skilleffect/KillHero/herokilleffect", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
						}
					}
				}
				ATKTimeCD -= Time.deltaTime;
			}
		}
		// State 2: the strike. For a skill it first shows the cast effect, plays sound 4 and
		// starts the name title for 0.5 s, with the image at x -50 and the text at +50 for
		// SkillNameImage to slide inward.
		if (ATKState != -1 && PlayerInfo.BattleHeroList[ATKState].State == 2)
		{
			if(PlayerInfo.BattleHeroList[ATKState].SkillState > -1)
            {
				Debug.Log("要释放施法特效啦!");
				//施法音乐
				PlayerInfo.AotuSound.AotuSound(4);

				PlayerInfo.GameUI.BattleUIObj.BattleCastSkillEffect[ATKState].runtimeAnimatorController = Resources.Load("skilleffect/kongjineng/kongskilleffect", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
				PlayerInfo.GameUI.BattleUIObj.BattleCastSkillEffect[ATKState].runtimeAnimatorController = Resources.Load("skilleffect/cast/casteffect", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
				PlayerInfo.GameUI.BattleUIObj.BattleSkillNameText[ATKState].text = PlayerInfo.BattleHeroList[ATKState].SkillList[PlayerInfo.BattleHeroList[ATKState].SkillState].SkillName;
				PlayerInfo.GameUI.BattleUIObj.BattleSkillTitleState[ATKState] = 1;
				PlayerInfo.GameUI.BattleUIObj.BattleSkillTitleTime[ATKState] = 0.5f;
				PlayerInfo.GameUI.BattleUIObj.BattleSkillTitleImage[ATKState].SetActive(true);
				PlayerInfo.GameUI.BattleUIObj.BattleSkillNamePanel[ATKState].transform.localPosition = new Vector3(10f, 50f, 0f);
				PlayerInfo.GameUI.BattleUIObj.BattleSkillTitleImage[ATKState].transform.localPosition = new Vector3(-50f, 0f, 0f);
				PlayerInfo.GameUI.BattleUIObj.BattleSkillNameTextObj[ATKState].transform.localPosition = new Vector3(50f, 0f, 0f);
            }
			// BattleATKVaule computes damage for each target. A skill hits every target in this
			// frame, while a basic attack returns after the first. A target brought to 0 HP gets
			// animator State 6.
			for (int k = 0; k < PlayerInfo.BattleHeroList[ATKState].Target.Length; k++)
			{
				if (PlayerInfo.BattleHeroList[ATKState].Target[k] != -1)
				{
					PlayerInfo.BattleHeroList[0].BattleATKVaule(PlayerInfo.BattleHeroList[ATKState], PlayerInfo.BattleHeroList[PlayerInfo.BattleHeroList[ATKState].Target[k]], ATKState, PlayerInfo.BattleHeroList[ATKState].Target[k], 0f);
					PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjListState[ATKState].SetInteger("State", 5);
					PlayerInfo.BattleHeroList[ATKState].State = 7;
					DamageState = 1;
					if (PlayerInfo.BattleHeroList[PlayerInfo.BattleHeroList[ATKState].Target[k]].HeroBattleNowHP <= 0)
					{
						PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjListState[PlayerInfo.BattleHeroList[ATKState].Target[k]].SetInteger("State", 6);
					}
					if (PlayerInfo.BattleHeroList[ATKState].SkillState == -1)
					{
						return;
					}
				}
			}
		}
		// State 1: walks toward the first set target, aiming at its slot point minus 100 on each
		// axis. With no target left, the action ends and the battle returns to phase 1.
		if (ATKState != -1 && PlayerInfo.BattleHeroList[ATKState].State == 1)
		{
			for (int k = 0; k < PlayerInfo.BattleHeroList[ATKState].Target.Length; k++)
			{
				if (PlayerInfo.BattleHeroList[ATKState].Target[k] != -1)
				{
					float targetX = PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjListPoint[PlayerInfo.BattleHeroList[ATKState].Target[k]].x - 100f;
					float targetY = PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjListPoint[PlayerInfo.BattleHeroList[ATKState].Target[k]].y - 100f;
					int dirX = 1;
					int dirY = 1;
					Vector3 heroPosX = PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjList[ATKState].transform.localPosition;
					if (heroPosX.x > targetX)
					{
						dirX = -1;
					}
					else if (PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjList[ATKState].transform.localPosition.x < targetX)
					{
						dirX = 1;
					}
					else
					{
						dirX = 0;
					}
					Vector3 heroPosY = PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjList[ATKState].transform.localPosition;
					if (heroPosY.y > targetY)
					{
						dirY = -1;
					}
					else if (PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjList[ATKState].transform.localPosition.y < targetY)
					{
						dirY = 1;
					}
					else
					{
						dirY = 0;
					}
					// Each axis moves on its own at 300 units per second, and a step that would
					// pass the goal is cut to the exact remainder, with that axis marked done.
					// From x = 0 toward 200 in 6-unit steps, the step at 198 becomes 2. An axis
					// already at its goal gets direction 0 and a zero step.
					float stepX = Time.deltaTime * 300f * dirX;
					float stepY = Time.deltaTime * 300f * dirY;
					if (dirX == -1)
					{
						Vector3 checkPos = PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjList[ATKState].transform.localPosition;
						if (checkPos.x + stepX < targetX)
						{
							dirX = 0;
							stepX = targetX - PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjList[ATKState].transform.localPosition.x;
						}
					}
					else
					{
						Vector3 checkPos = PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjList[ATKState].transform.localPosition;
						if (checkPos.x + stepX > targetX)
						{
							dirX = 0;
							stepX = targetX - PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjList[ATKState].transform.localPosition.x;
						}
					}
					if (dirY == -1)
					{
						Vector3 checkPos = PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjList[ATKState].transform.localPosition;
						if (checkPos.y + stepY < targetY)
						{
							dirY = 0;
							stepY = targetY - PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjList[ATKState].transform.localPosition.y;
						}
					}
					else
					{
						Vector3 checkPos = PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjList[ATKState].transform.localPosition;
						if (checkPos.y + stepY > targetY)
						{
							dirY = 0;
							stepY = targetY - PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjList[ATKState].transform.localPosition.y;
						}
					}
					// Arrival needs both axes done; the actor snaps onto the goal and strikes next
					// (State 2).
					if (dirY == 0 && dirX == 0)
					{
						PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjList[ATKState].transform.localPosition = new Vector3(targetX, targetY, 0f);
						PlayerInfo.BattleHeroList[ATKState].State = 2;
					}
					else
					{
						PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjList[ATKState].transform.localPosition = new Vector3(PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjList[ATKState].transform.localPosition.x + stepX, PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjList[ATKState].transform.localPosition.y + stepY, 0f);
					}
					// Only the first set target is approached.
					return;
				}
			}
			PlayerInfo.BattleHeroList[ATKState].State = -1;
			ATKState = -1;
			BattleUIState = 1;
		}
		// State 5: walks back to the actor's own slot point with the same per-axis stepping. On
		// arrival the action ends, ATKState clears and phase 1 resumes the cooldowns.
		if (ATKState != -1 && PlayerInfo.BattleHeroList[ATKState].State == 5)
		{
			float homeX = PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjListPoint[ATKState].x;
			float homeY = PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjListPoint[ATKState].y;
			int dirX = 1;
			int dirY = 1;
			Vector3 heroPosX = PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjList[ATKState].transform.localPosition;
			if (heroPosX.x > homeX)
			{
				dirX = -1;
			}
			else if (PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjList[ATKState].transform.localPosition.x < homeX)
			{
				dirX = 1;
			}
			else
			{
				dirX = 0;
			}
			Vector3 heroPosY = PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjList[ATKState].transform.localPosition;
			if (heroPosY.y > homeY)
			{
				dirY = -1;
			}
			else if (PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjList[ATKState].transform.localPosition.y < homeY)
			{
				dirY = 1;
			}
			else
			{
				dirY = 0;
			}
			float stepX = Time.deltaTime * 300f * dirX;
			float stepY = Time.deltaTime * 300f * dirY;
			if (dirX == -1)
			{
				Vector3 checkPos = PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjList[ATKState].transform.localPosition;
				if (checkPos.x + stepX < homeX)
				{
					dirX = 0;
					stepX = homeX - PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjList[ATKState].transform.localPosition.x;
				}
			}
			else
			{
				Vector3 checkPos = PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjList[ATKState].transform.localPosition;
				if (checkPos.x + stepX > homeX)
				{
					dirX = 0;
					stepX = homeX - PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjList[ATKState].transform.localPosition.x;
				}
			}
			if (dirY == -1)
			{
				Vector3 checkPos = PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjList[ATKState].transform.localPosition;
				if (checkPos.y + stepY < homeY)
				{
					dirY = 0;
					stepY = homeY - PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjList[ATKState].transform.localPosition.y;
				}
			}
			else
			{
				Vector3 checkPos = PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjList[ATKState].transform.localPosition;
				if (checkPos.y + stepY > homeY)
				{
					dirY = 0;
					stepY = homeY - PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjList[ATKState].transform.localPosition.y;
				}
			}
			if (dirY == 0 && dirX == 0)
			{
				PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjList[ATKState].transform.localPosition = new Vector3(homeX, homeY, 0f);
				PlayerInfo.BattleHeroList[ATKState].State = -1;
				ATKState = -1;
				BattleUIState = 1;
			}
			else
			{
				PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjList[ATKState].transform.localPosition = new Vector3(PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjList[ATKState].transform.localPosition.x + stepX, PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjList[ATKState].transform.localPosition.y + stepY, 0f);
			}
		}
	}

    /// <summary>
    /// Buff times are in milliseconds, hence deltaTime × 1000. An expired buff loses its icon and
    /// is removed, and i steps back so the entry shifted into slot i is not skipped. The fill runs
    /// from 0 to 1 as the buff wears off: max 3000 with 750 left gives 0.75.
    /// </summary>
    public void BuffListTime()
    {
        if (BattleUIState > 0)
        {
            for (int i = 0; i < BuffList.Count; i++)
            {
                if (((buff)BuffList[i]).BuffNowTime < 0)
                {
                    DestroyImmediate(((buff)BuffList[i]).BuffUIObj.BuffUIlPanel);
                    BuffList.RemoveAt(i);
                    i--;
                }
                else
                {
                    ((buff)BuffList[i]).BuffNowTime -= Time.deltaTime * 1000;
                    ((buff)BuffList[i]).BuffUIObj.BuffTimeCD.fillAmount = (((buff)BuffList[i]).BuffMaxTime - ((buff)BuffList[i]).BuffNowTime) / ((buff)BuffList[i]).BuffMaxTime;
                }
            }
        }
    }

    /// <summary>
    /// Attack cooldown fill for each present player hero: remaining cooldown over a fresh
    /// GetHeroAtkCD value. Each hero owns four UI slots, attack first, so heroes 0, 1 and 2 use
    /// slots 0, 4 and 8.
    /// </summary>
    public void AtkCDUpData()
	{
		if (BattleUIState > 0)
		{
			if (PlayerInfo.BattleHeroList[0].HeroID != -1)
			{
				PlayerInfo.GameUI.BattleUIObj.BattleHeroSkillList[0].SkillTimeCD.fillAmount = PlayerInfo.BattleHeroList[0].HeroATKCD / PlayerInfo.BattleHeroList[0].GetHeroAtkCD(PlayerInfo.BattleHeroList[0], 0);
			}
			if (PlayerInfo.BattleHeroList[1].HeroID != -1)
			{
				PlayerInfo.GameUI.BattleUIObj.BattleHeroSkillList[4].SkillTimeCD.fillAmount = PlayerInfo.BattleHeroList[1].HeroATKCD / PlayerInfo.BattleHeroList[1].GetHeroAtkCD(PlayerInfo.BattleHeroList[1], 1);
			}
			if (PlayerInfo.BattleHeroList[2].HeroID != -1)
			{
				PlayerInfo.GameUI.BattleUIObj.BattleHeroSkillList[8].SkillTimeCD.fillAmount = PlayerInfo.BattleHeroList[2].HeroATKCD / PlayerInfo.BattleHeroList[2].GetHeroAtkCD(PlayerInfo.BattleHeroList[2], 2);
			}
		}
	}

	/// <summary>
	/// Skill cooldown fill (remaining over maximum), copied to the three slots after each hero's
	/// attack slot: 1–3, 5–7 and 9–11. These are float divisions, so a zero maximum yields infinity
	/// or NaN instead of throwing.
	/// </summary>
	public void SkillCDUpData()
	{
		if (BattleUIState > 0)
		{
			PlayerInfo.GameUI.BattleUIObj.BattleHeroSkillList[1].SkillTimeCD.fillAmount = PlayerInfo.BattleHeroList[0].SkillTimeCD / PlayerInfo.BattleHeroList[0].SkillMaxTimeCD;
			PlayerInfo.GameUI.BattleUIObj.BattleHeroSkillList[2].SkillTimeCD.fillAmount = PlayerInfo.BattleHeroList[0].SkillTimeCD / PlayerInfo.BattleHeroList[0].SkillMaxTimeCD;
			PlayerInfo.GameUI.BattleUIObj.BattleHeroSkillList[3].SkillTimeCD.fillAmount = PlayerInfo.BattleHeroList[0].SkillTimeCD / PlayerInfo.BattleHeroList[0].SkillMaxTimeCD;
			PlayerInfo.GameUI.BattleUIObj.BattleHeroSkillList[5].SkillTimeCD.fillAmount = PlayerInfo.BattleHeroList[1].SkillTimeCD / PlayerInfo.BattleHeroList[1].SkillMaxTimeCD;
			PlayerInfo.GameUI.BattleUIObj.BattleHeroSkillList[6].SkillTimeCD.fillAmount = PlayerInfo.BattleHeroList[1].SkillTimeCD / PlayerInfo.BattleHeroList[1].SkillMaxTimeCD;
			PlayerInfo.GameUI.BattleUIObj.BattleHeroSkillList[7].SkillTimeCD.fillAmount = PlayerInfo.BattleHeroList[1].SkillTimeCD / PlayerInfo.BattleHeroList[1].SkillMaxTimeCD;
			PlayerInfo.GameUI.BattleUIObj.BattleHeroSkillList[9].SkillTimeCD.fillAmount = PlayerInfo.BattleHeroList[2].SkillTimeCD / PlayerInfo.BattleHeroList[2].SkillMaxTimeCD;
			PlayerInfo.GameUI.BattleUIObj.BattleHeroSkillList[10].SkillTimeCD.fillAmount = PlayerInfo.BattleHeroList[2].SkillTimeCD / PlayerInfo.BattleHeroList[2].SkillMaxTimeCD;
			PlayerInfo.GameUI.BattleUIObj.BattleHeroSkillList[11].SkillTimeCD.fillAmount = PlayerInfo.BattleHeroList[2].SkillTimeCD / PlayerInfo.BattleHeroList[2].SkillMaxTimeCD;
		}
	}

	/// <summary>
	/// Slides a shown skill title while its 0.5 s timer runs, moving the image right and the name
	/// text left at 50 units per second, so each closes 25 units. When the timer runs out, the
	/// state returns to 0 and the image is hidden.
	/// </summary>
	public void SkillNameImage()
	{
		for (int i = 0; i < PlayerInfo.GameUI.BattleUIObj.BattleSkillTitleState.Length; i++)
		{
			if (PlayerInfo.GameUI.BattleUIObj.BattleSkillTitleState[i] == 1)
			{
				if (PlayerInfo.GameUI.BattleUIObj.BattleSkillTitleTime[i] > 0f)
				{
					PlayerInfo.GameUI.BattleUIObj.BattleSkillTitleTime[i] -= Time.deltaTime;
					PlayerInfo.GameUI.BattleUIObj.BattleSkillTitleImage[i].transform.localPosition = new Vector3(PlayerInfo.GameUI.BattleUIObj.BattleSkillTitleImage[i].transform.localPosition.x + Time.deltaTime * 50f, PlayerInfo.GameUI.BattleUIObj.BattleSkillTitleImage[i].transform.localPosition.y, PlayerInfo.GameUI.BattleUIObj.BattleSkillTitleImage[i].transform.localPosition.z);
					PlayerInfo.GameUI.BattleUIObj.BattleSkillNameTextObj[i].transform.localPosition = new Vector3(PlayerInfo.GameUI.BattleUIObj.BattleSkillNameTextObj[i].transform.localPosition.x - Time.deltaTime * 50f, PlayerInfo.GameUI.BattleUIObj.BattleSkillNameTextObj[i].transform.localPosition.y, PlayerInfo.GameUI.BattleUIObj.BattleSkillNameTextObj[i].transform.localPosition.z);
				}
				else
				{
					PlayerInfo.GameUI.BattleUIObj.BattleSkillTitleState[i] = 0;
					PlayerInfo.GameUI.BattleUIObj.BattleSkillTitleImage[i].SetActive(false);
				}
			}
		}
	}

	/// <summary>
	/// Five parallel ArrayLists describe each floating damage number and must stay index-aligned:
	/// delay, lifetime, text object, canvas object and hero ID. The delay counts down first; then
	/// the text shows, rises at 100 units per second and its lifetime counts down. Entries must be
	/// boxed floats, since casting object to float unboxes and throws InvalidCastException for
	/// other boxed types.
	/// </summary>
	public void DamageTextUpData()
	{
		for (int i = 0; i < PlayerInfo.GameUI.BattleUIObj.BattleDamageNumTextObj.Count; i++)
		{
			float time = (float)PlayerInfo.GameUI.BattleUIObj.BattleDamageNumTimeCD[i];
			if (time <= 0f)
			{
				((GameObject)PlayerInfo.GameUI.BattleUIObj.BattleDamageNumTextObj[i]).SetActive(true);
				((GameObject)PlayerInfo.GameUI.BattleUIObj.BattleDamageNumTextObj[i]).transform.localPosition = new Vector3(((GameObject)PlayerInfo.GameUI.BattleUIObj.BattleDamageNumTextObj[i]).transform.localPosition.x, ((GameObject)PlayerInfo.GameUI.BattleUIObj.BattleDamageNumTextObj[i]).transform.localPosition.y + Time.deltaTime * 100f, ((GameObject)PlayerInfo.GameUI.BattleUIObj.BattleDamageNumTextObj[i]).transform.localPosition.z);
				time = (float)PlayerInfo.GameUI.BattleUIObj.BattleDamageNumTime[i];
				time -= Time.deltaTime;
				PlayerInfo.GameUI.BattleUIObj.BattleDamageNumTime[i] = time;
				if (time < 0f)
				{
					// An expired entry is removed from all five lists at the same index. i then
					// steps back so the shifted entry is handled in this pass, unless the removed
					// entry was the last.
					DestroyImmediate(((GameObject)PlayerInfo.GameUI.BattleUIObj.BattleDamageNumCanvasTextObj[i]).gameObject);
					PlayerInfo.GameUI.BattleUIObj.BattleDamageNumCanvasTextObj.RemoveAt(i);
					PlayerInfo.GameUI.BattleUIObj.BattleDamageNumTextObj.RemoveAt(i);
					PlayerInfo.GameUI.BattleUIObj.BattleDamageNumTime.RemoveAt(i);
					PlayerInfo.GameUI.BattleUIObj.BattleDamageNumTimeCD.RemoveAt(i);
					PlayerInfo.GameUI.BattleUIObj.BattleDamageHeroID.RemoveAt(i);
					if (i >= PlayerInfo.GameUI.BattleUIObj.BattleDamageNumTextObj.Count)
					{
						break;
					}
					i--;
				}
			}
			else
			{
				time -= Time.deltaTime;
				PlayerInfo.GameUI.BattleUIObj.BattleDamageNumTimeCD[i] = time;
			}
		}
	}

    /// <summary>
    /// Returns three slot indices, with -1 for unused positions. Type sets the count (1, 4, 7 give
    /// one; 2, 5 give two; 3, 6 give three; other values keep GetNum) and the side: 1–3 the
    /// caster's opponents, 4–6 its own side, 7 the caster itself via MyID.
    /// </summary>
    public int[] GetTarget(int GetTargetType, int GetNum, int Type, int MyID)
    {
        switch (Type)
        {
            case 1:
                GetNum = 1;
                break;
            case 2:
                GetNum = 2;
                break;
            case 3:
                GetNum = 3;
                break;
            case 4:
                GetNum = 1;
                break;
            case 5:
                GetNum = 2;
                break;
            case 6:
                GetNum = 3;
                break;
            case 7:
                GetNum = 1;
                break;
        }
        int[] targets = new int[3]
        {
            -1,
            -1,
            -1
        };
        if (Type != 7)
        {
            // startIndex is 0 for the player side and 3 for the enemy side. A player hero
            // (GetTargetType 2) with Type 5 gets startIndex 0 and two targets among its allies.
            int startIndex = 0;
            if (GetTargetType == 1)
            {
                startIndex = 0;
                if (Type == 4 || Type == 5 || Type == 6)
                {
                    startIndex = 3;
                }
                else if (Type == 1 || Type == 2 || Type == 3)
                {
                    startIndex = 0;
                }
            }
            else
            {
                startIndex = 3;
                if (Type == 4 || Type == 5 || Type == 6)
                {
                    startIndex = 0;
                }
                else if (Type == 1 || Type == 2 || Type == 3)
                {
                    startIndex = 3;
                }
            }
            // Only occupied slots (HeroID above -1) with HP left count as alive.
            int aliveCount = 0;
            for (int i = 0; i < 3; i++)
            {
                if (PlayerInfo.BattleHeroList[i + startIndex].HeroID > -1 && PlayerInfo.BattleHeroList[i + startIndex].HeroBattleNowHP > 0)
                {
                    aliveCount++;
                }
            }
            if (aliveCount > 0)
            {
                // If the request covers everyone alive, each living slot is returned at its own
                // position, so the array can have gaps, e.g. [-1, 4, -1].
                if (GetNum >= aliveCount)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        if (PlayerInfo.BattleHeroList[i + startIndex].HeroID != -1 && PlayerInfo.BattleHeroList[i + startIndex].HeroBattleNowHP > 0)
                        {
                            targets[i] = i + startIndex;
                        }
                    }
                }
                else if (GetNum == 2)
                {
                    int pick = PlayerInfo.RandomNum.Random(startIndex, startIndex + 2);
                    while (PlayerInfo.BattleHeroList[pick].HeroID != -1 && PlayerInfo.BattleHeroList[pick].HeroBattleNowHP <= 0)
                    {
                        pick++;
                        if (pick > startIndex + 2)
                        {
                            pick = startIndex;
                        }
                    }
                    targets[0] = pick;
                    pick++;
                    if (pick > startIndex + 2)
                    {
                        pick = startIndex;
                    }
                    while (PlayerInfo.BattleHeroList[pick].HeroID != -1 && (PlayerInfo.BattleHeroList[pick].HeroBattleNowHP <= 0 && targets[0] != pick))
                    {
                        pick++;
                        if (pick > startIndex + 2)
                        {
                            pick = startIndex;
                        }
                    }
                    targets[1] = pick;
                }
                else
                {
                    // Any other count smaller than the number alive yields one target: a random
                    // slot, advanced with wrap-around past empty or fallen slots. aliveCount above
                    // 0 guarantees this loop ends.
                    int pick = PlayerInfo.RandomNum.Random(startIndex, startIndex + 2);
                    while (PlayerInfo.BattleHeroList[pick].HeroID == -1 || PlayerInfo.BattleHeroList[pick].HeroBattleNowHP <= 0)
                    {
                        pick++;
                        if (pick > startIndex + 2)
                        {
                            pick = startIndex;
                        }
                    }
                    targets[0] = pick;
                }
                return targets;
            }
            Debug.Log("!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!出错了，这里已经没有目标返回了！！！！！！！！！！！！！！！！！！！！！！！！！！！");
            return targets;
        }
        // Type 7 targets the caster itself.
        targets[0] = MyID;
        return targets;
    }

    /// <summary>
    /// Returns true while both sides still have a slot with HP above 0. Enemies are checked first,
    /// so a simultaneous wipe is a victory. Either outcome sets phase 10, clears ATKState, opens
    /// the result screen through BattleOver and saves.
    /// </summary>
    public static bool BattleOverState()
	{
		int aliveHeroes = 0;
		int aliveEnemies = 0;
		for (int i = 0; i < 3; i++)
		{
			if (PlayerInfo.BattleHeroList[i].HeroBattleNowHP > 0)
			{
				aliveHeroes++;
			}
		}
		for (int j = 0; j < 3; j++)
		{
			if (PlayerInfo.BattleHeroList[j + 3].HeroBattleNowHP > 0)
			{
				aliveEnemies++;
			}
		}
		if (aliveEnemies == 0)
		{
			ATKState = -1;
			BattleUIState = 10;
			// Progress only advances when the current page is at or beyond PlayerBestCombatNudeID.
			// PlayerBestCombatNudeSonID is raised to CombatNudeID + 1 if it is lower. When it
			// reaches 10, pages 3, 6 and 9 set PubLevel to 2, 3 and 4 with a tip; the best page
			// then moves on and its SonID resets to 0. For example, page 3 with CombatNudeID 9
			// gives SonID 10, PubLevel 2 and best page 4.
			if (PlayerInfo.NowCombatNudePageID >= PlayerInfo.PlayerBestCombatNudeID)
			{
				PlayerInfo.PlayerBestCombatNudeID = PlayerInfo.NowCombatNudePageID;
				if (PlayerInfo.PlayerBestCombatNudeSonID <= PlayerInfo.CombatNudeID + 1)
				{
					PlayerInfo.PlayerBestCombatNudeSonID = PlayerInfo.CombatNudeID + 1;
				}
				if (PlayerInfo.PlayerBestCombatNudeSonID == 10)
				{
					switch (PlayerInfo.PlayerBestCombatNudeID)
					{
						case 3:
							if (PlayerInfo.PlayerBestCombatNudeSonID == 10)
							{
								PlayerInfo.PubLevel = 2;
								TipsButton.OpenError(12, 2, string.Empty);
							}
							break;
						case 6:
							if (PlayerInfo.PlayerBestCombatNudeSonID == 10)
							{
								PlayerInfo.PubLevel = 3;
								TipsButton.OpenError(12, 3, "1");
							}
							break;
						case 9:
							if (PlayerInfo.PlayerBestCombatNudeSonID == 10)
							{
								PlayerInfo.PubLevel = 4;
								TipsButton.OpenError(12, 4, "1");
							}
							break;
					}
					PlayerInfo.PlayerBestCombatNudeID++;
					PlayerInfo.PlayerBestCombatNudeSonID = 0;
				}
			}
			// Task progress on a win. Type 1 counts when TaskNeedVaule1 equals the current page
			// and CombatNudeID is 9. Type 2 counts once per enemy slot whose HeroTeam equals
			// TaskNeedVaule1, so up to three per win. Type 3 counts every win.
			for (int j = 0; j < PlayerInfo.TaskList.Count; j++)
			{
				switch (((TaskVaule)PlayerInfo.TaskList[j]).TaskNeedType)
				{
					case 1:
						if (((TaskVaule)PlayerInfo.TaskList[j]).TaskNeedVaule1 == PlayerInfo.NowCombatNudePageID && PlayerInfo.CombatNudeID == 9)
						{
							((TaskVaule)PlayerInfo.TaskList[j]).TaskChangeNum((TaskVaule)PlayerInfo.TaskList[j], 1, 0);
						}
						break;
					case 2:
						for (int i = 0; i < 3; i++)
						{
							if (PlayerInfo.BattleHeroList[i + 3].HeroID != -1 && PlayerInfo.BattleHeroList[i + 3].HeroTeam == ((TaskVaule)PlayerInfo.TaskList[j]).TaskNeedVaule1)
							{
								((TaskVaule)PlayerInfo.TaskList[j]).TaskChangeNum((TaskVaule)PlayerInfo.TaskList[j], 1, 0);
							}
						}
						break;
					case 3:
						((TaskVaule)PlayerInfo.TaskList[j]).TaskChangeNum((TaskVaule)PlayerInfo.TaskList[j], 1, 0);
						break;
				}
			}
			PlayerInfo.GameUI.BattleUIObj.BattleOver(1);
			PlayerInfo.SaveGame.SaveButton();
			return false;
		}
		if (aliveHeroes == 0)
		{
			BattleUIState = 10;
			ATKState = -1;
			PlayerInfo.GameUI.BattleUIObj.BattleOver(2);
			PlayerInfo.SaveGame.SaveButton();
			return false;
		}
		return true;
	}

	/// <summary>
	/// Regeneration for each living slot on both sides. When a slot's countdown ends, the next
	/// interval is 5 s + 5 s × HeroRestoreHPTimeCD / 10000. The heal is max HP × HeroRestoreHP /
	/// 10000, truncated and capped at max HP. With 2000 max HP, HeroRestoreHP 150 and
	/// HeroRestoreHPTimeCD 2000, the hero gains 30 HP and waits 6 s.
	/// </summary>
	public void FiveHp()
	{
		if (BattleUIState > 0)
		{
			for (int i = 0; i < FiveReplyHP.Length; i++)
			{
				if (PlayerInfo.BattleHeroList[i].HeroBattleNowHP > 0f)
				{
					if (FiveReplyHP[i] <= 0f)
					{
						float restoreTime = 5f + 5f * (PlayerInfo.BattleHeroList[i].HeroRestoreHPTimeCD / 10000f);
						FiveReplyHP[i] = restoreTime;
						float restoreAmount = (float)PlayerInfo.BattleHeroList[i].HeroBattleHP * (float)PlayerInfo.BattleHeroList[i].HeroRestoreHP / 10000f;
						PlayerInfo.BattleHeroList[i].HeroBattleNowHP += (int)restoreAmount;
						if (PlayerInfo.BattleHeroList[i].HeroBattleNowHP >= PlayerInfo.BattleHeroList[i].HeroBattleHP)
						{
							PlayerInfo.BattleHeroList[i].HeroBattleNowHP = PlayerInfo.BattleHeroList[i].HeroBattleHP;
						}
						if (restoreAmount != 0f)
						{
							// The number shown is the computed heal even when the cap absorbed
							// part of it; a zero amount shows nothing.
							PlayerInfo.GameUI.BattleUIObj.CreatDamageText(i, (int)restoreAmount, 2, 2, 0f);
						}
					}
					else
					{
						FiveReplyHP[i] -= Time.deltaTime;
					}
				}
			}
		}
	}
}

/*
 * Builds heroes and works out their combat numbers. CreatHero rolls a hero from the ReadXml
 * tables: three suits, base ATK and HP, skills and nine equipment slots. GetBattleATK and
 * GetBattleHP then combine base stats, unlocked equipment, passive skills and active suits, and
 * BattleATKVaule resolves one hit using buffs from BattleUpData.BuffList, element counters, crits,
 * lifesteal and kill reward. Most methods act on the Hero passed in rather than on this instance,
 * and all share PlayerInfo's random source, hero list, save and UI. SkillList and the equipment
 * arrays must be filled before any stat method runs, and ResHeroBattleOther must run before
 * GetBattleATK.
 */
using UnityEngine;
using UnityEngine.UI;
using System;


public class Hero : MonoBehaviour
{
    /// <summary>
    /// Stays -1 unless CreatHero is called with HeroType 1, which takes the running counter
    /// PlayerInfo.HeroSumNum and then increments it.
    /// </summary>
    private int _HeroUID = -1;
    private int _HeroID = -1;
    private string _HeroName = string.Empty;
    private int _HeroLevel = 0;
    /// <summary>
    /// 1 marks a red hero, whose rolled ATK and HP are tripled in CreatHero; it comes from the
    /// RedName argument or from the HeroType 1 roll.
    /// </summary>
    private int _RedName = 0;
    private int _HeroNowExp = 0;
    /// <summary>
    /// Experience needed for the next level, read from ReadXml.HeroLevelNeedExp; CreatHero sets
    /// 1000000000 at level 100, and HeroLevelup uses the same value when the table has no row for
    /// the new level.
    /// </summary>
    private int _HeroExp = 0;
    /// <summary>
    /// Output of GetBattleATK and the base that BattleATKVaule multiplies for every hit.
    /// </summary>
    private int _HeroBattleATK = 0;
    /// <summary>
    /// Key matched against ReadXml.HeroATKHPID to pick the ATK and HP row in CreatHero.
    /// </summary>
    private int _HeroBaseATKHP = 0;
    private int _HeroBattleHP = 0;
    /// <summary>
    /// Current HP in a fight: lowered by BattleATKVaule and raised by lifesteal and kill reward,
    /// which both cap it at GetBattleHP.
    /// </summary>
    private int _HeroBattleNowHP = 0;
    private int _HeroATK = 0;
    private int _HeroHP = 0;
    /// <summary>
    /// The three suit arrays run in parallel by index: suit ID, name and rolled value. GetBattleATK
    /// and GetBattleHP read only the first 0 to 3 entries, depending on how many slots hold
    /// equipment.
    /// </summary>
    private int[] _HeroSuitType = null;
    private string[] _HeroSuitName = null;
    private int[] _HeroSuitVaule = null;
    private int _HeroATKType = 1;                                               //大类型   1近   2远
    private int _HeroATKState = 1;                                              //小类型   1金   2木   3水 4火 5土
    private int _HeroTeam = 1;                                                  //1魏 2 蜀 3吴  4 群
    private string _HeroHeadImage = string.Empty;
    /// <summary>
    /// The three equipment arrays run in parallel over nine slots: unlocked flag, rolled slot type
    /// and equipped item.
    /// </summary>
    private bool[] _EquipListState = null;
    private int[] _EquipListType = null;
    private EquipVaule[] _EquipListBagID = null;
    private int[] _Target = new int[] { -1, -1, -1 };
    private Skill[] _SkillList = null;
    /// <summary>
    /// Index into SkillList of the skill used for the current hit, or -1 for a plain attack;
    /// GetSkillCorrect and the skill-element factor in BattleATKVaule apply only when it is not -1.
    /// </summary>
    private int _SkillState = -1;
    private float _SkillTimeCD = 0.0f;
    private float _SkillMaxTimeCD = 5.0f;
    private float _HeroATKCD = 3.0f;
    private float _HeroMAXATKCD = 3.0f;
    private int _SelectSkillID = -1;
    private int _State = -1;                            //-1 正常 0 死亡  1 攻击
    /// <summary>
    /// ResHeroBattleOther resets these two to 500 and 5000 and caps them at 7500 and 20000.
    /// </summary>
    private int _HeroCIT = 500;
    private int _HeroCITVaule = 5000;
    /// <summary>
    /// Divided by 10000 when lifesteal is applied, so the 1000 cap returns at most 10% of the
    /// damage dealt.
    /// </summary>
    private int _HeroATKBlood = 0; /// 0-1000                 ///吸血 --> 
    private int _HeroRestoreHP = 0;                           ///攻击恢复
    private int _HeroRestoreHPTimeCD = 0; /// unm -4000-0     ///恢复加速
    /// <summary>
    /// On a kill the attacker regains this share, out of 10000, of its own battle HP; the 5000 cap
    /// limits that to half.
    /// </summary>
    private int _HeroKillEnemy = 0; /// 0-5000                ///斩杀收益
    /// <summary>
    /// Besides its own effect, GetBattleATK multiplies attack by 1 + this/10000, so the 10000 cap
    /// at most doubles ATK.
    /// </summary>
    private int _HeroResurrection = 0; /// 0-10000            ///浴火重生
    /// <summary>
    /// Only a lower clamp of -5000 is applied; GetHeroAtkCD multiplies the attack cooldown by 1 +
    /// this/10000, so -5000 halves it.
    /// </summary>
    private int _HeroDebuffResistance = 0; /// -5000-0
    private int _HeroDebuffResult = 0;
    private int _HeroDebuffTime = 0;
    /// <summary>
    /// Starts from 3 seconds. Each passive skill (SkillUseType 2) with effect 10004 multiplies by 1
    /// + SkillVaule1/1000, then debuff resistance and the 10004 buffs aimed at ATKID are applied. A
    /// hero with HeroID -1 gets the plain 3.0. Example: one passive at -200 gives 2.4, and
    /// resistance -2500 gives 2.4 × 0.75 = 1.8 with no buffs.
    /// </summary>
    public float GetHeroAtkCD(Hero HeroObj, int ATKID)
    {
        float CD = 3.0f;
        if (HeroObj.HeroID != -1)
        {
            for (int j = 0; j < HeroObj.SkillList.Length; j++)
            {
                if (HeroObj.SkillList[j].SkillUseType == 2)
                {
                    if (HeroObj.SkillList[j].SkillEffectID == 10004)
                    {
                        Debug.Log("被动技能攻速降低：" + GetATKCDCorrect(ATKID));
                        CD = CD * (1.0f + HeroObj.SkillList[j].SkillVaule1 / 1000.0f);
                    }
                }
            }
            CD = CD * (1 + HeroObj.HeroDebuffResistance / 10000.0f) * GetATKCDCorrect(ATKID);
        }
        return CD;
    }
    /// <summary>
    /// Multiplies 1 + BuffVaule1/10000 over every type-10004 buff whose BuffTarget equals ATKID, so
    /// two buffs of 1000 give 1.1 × 1.1 = 1.21. It returns 1 when the list is null or nothing
    /// matches.
    /// </summary>
    private float GetATKCDCorrect(int ATKID)
    {
        float Correct = 1.0f;
        if (BattleUpData.BuffList != null)
        {
            for (int i = 0; i < BattleUpData.BuffList.Count; i++)
            {
                if (((buff)BattleUpData.BuffList[i]).BuffType == 10004 && ((buff)BattleUpData.BuffList[i]).BuffTarget == ATKID)
                {
                    Correct *= 1 + (((buff)BattleUpData.BuffList[i]).BuffVaule1 / 10000.0f);
                }
            }
        }
        return Correct;
    }
    /// <summary>
    /// Turns the skill's millisecond SkillCD into seconds, then scales it by the summed
    /// SkillVaule1/1000 of the hero's 10005 passives. Unlike the multiplicative passives elsewhere,
    /// these add up before they are applied.
    /// </summary>
    public float GetHeroSkillCD(Hero HeroObj, Skill SkillObj)            //获取技能CD
    {
        float MaxCD = SkillObj.SkillCD / 1000.0f;
        float Add = 0;
        for (int j = 0; j < HeroObj.SkillList.Length; j++)
        {
            if (HeroObj.SkillList[j].SkillUseType == 2)
            {
                if (HeroObj.SkillList[j].SkillEffectID == 10005)
                {
                    Add += (HeroObj.SkillList[j].SkillVaule1 / 1000.0f);
                }
            }
        }
        // Limits the reduction to 40%, however many 10005 passives stack.
        if (Add < -0.4f)
        {
            Add = -0.4f;
        }
        // The cast drops the fractional seconds. Example: SkillCD 5500 and Add -0.2 give 5.5 × 0.8
        // = 4.4, returned as 4.0.
        MaxCD = (int)(MaxCD * (1.0f + Add));
        return MaxCD;
    }

    /// <summary>
    /// Computes one hit as HeroBattleATK times a chain of factors, subtracts it from DefHero, then
    /// applies the kill reward and lifesteal to AtkHero and spawns damage texts. The ID arguments
    /// are used only to match buffs and to place texts, so they must be the IDs the buff list and
    /// battle UI use for these two heroes.
    /// </summary>
    public void BattleATKVaule(Hero AtkHero, Hero DefHero, int AtkHeroID, int DefHeroID, float TimeCD)              //攻击伤害
    {
        float SKillcorrect = 1.0f;                                              //技能系数
        float Restraintcorrect = 1.0f;                                          //克制系数
        float CITcorrect = 1.0f;                                                //暴击
        float CorrectcorrectJB = 1.0f;                                          //减伤
        float Correctcorrect = 1.0f;                                            //基础伤害特殊增益
        float XunFuCorrect = 1.0f;                                              //技能修正
        float PassiveCorrect = 1.0f;                                            //攻King受到伤害降低
        float DefCorrect = 1.0f;                                                //防ing受到伤害增加
        float skills = 1.0f;
        SKillcorrect = GetSkillCorrect(AtkHero);                                //获取技元系数
        if (AtkHero.SkillState != -1)
        {
            // When a skill is active, its own element (SkillATKType) is checked against the
            // defender's element as an extra factor, on top of the hero-element factor below.
            XunFuCorrect = GetRestraintCorrect(GetRestraint(AtkHero.SkillList[AtkHero.SkillState].SkillATKType, DefHero.HeroATKState));//获得骤别克制
        }
        int CriticalState = 2;
        // The crit roll is made before the other factors, and its result also picks the
        // damage-text style passed to CreatDamageText.
        CriticalState = GetCritType(AtkHero);                   //获取技能类型
        Restraintcorrect = GetRestraintCorrect(GetRestraint(AtkHero.HeroATKState, DefHero.HeroATKState));//克制系数
        // Factor from the defender's 10003 passives, so it reduces or raises damage taken
        // depending on the sign of SkillVaule1.
        skills = GetPassiveskills(DefHero);                     //获取技间衰减
        Correctcorrect = GetATKBuffCorrect(AtkHeroID);          //获取基础伤害增益

        // GetATKBuffCorrect and GetDefBuffCorrect index BattleUpData.BuffList without a null
        // check, so the list must exist during battle.
        DefCorrect = GetDefBuffCorrect(DefHeroID);

        if (CriticalState == 1)
        {
            CITcorrect = GetHeroCITVaule(AtkHero);              //获取暴击系数
        }
        // The factors multiply, and the result is truncated to an int. Example: ATK 1000, skill
        // 1.2, element 1.25 (code 3), crit 1.5 and all others 1 give 1000 × 1.2 × 1.25 × 1.5 =
        // 2250.
        int HeroHurt = (int)(AtkHero.HeroBattleATK * SKillcorrect * CorrectcorrectJB * Correctcorrect * DefCorrect * PassiveCorrect * CITcorrect * Restraintcorrect * XunFuCorrect * skills);
        DefHero.HeroBattleNowHP -= HeroHurt;
        // This fires whenever HP ends at or below zero after the subtraction, including for a
        // defender that was already at zero.
        if (DefHero.HeroBattleNowHP <= 0)       //目标死亡
        {
            // The product and division run in int arithmetic before the assignment to float, so
            // fractions are dropped. Example: battle HP 2000 and HeroKillEnemy 500 give 2000 × 500
            // / 10000 = 100.
            float KillVaule = AtkHero.HeroBattleHP * AtkHero.HeroKillEnemy / 10000;
            if (KillVaule != 0)
            {
                AtkHero.HeroBattleNowHP += (int)KillVaule;
                // The heal is capped at the recomputed GetBattleHP, not at the stored
                // HeroBattleHP.
                if (AtkHero.HeroBattleNowHP > AtkHero.GetBattleHP(AtkHero))
                {
                    AtkHero.HeroBattleNowHP = AtkHero.GetBattleHP(AtkHero);
                }
                PlayerInfo.GameUI.BattleUIObj.CreatDamageText(AtkHeroID, (int)KillVaule, 2, 2, TimeCD);
            }
        }
        int DamageType = 1;
        int BloodVaule = 0;
        // Only non-negative damage heals the attacker. Example: 2250 damage with HeroATKBlood 500
        // heals 2250 × 0.05 = 112.
        if (HeroHurt >= 0)
        {
            DamageType = 1;
            float X = AtkHero.HeroATKBlood / 10000.0f;
            if (AtkHero.HeroATKBlood > 0)
            {
                BloodVaule = (int)(HeroHurt * X);
                AtkHero.HeroBattleNowHP += (int)(HeroHurt * X);
                if (AtkHero.HeroBattleNowHP > AtkHero.GetBattleHP(AtkHero))
                {
                    AtkHero.HeroBattleNowHP = AtkHero.GetBattleHP(AtkHero);
                }
            }
        }
        else
        {
            // Damage goes negative only when some factor is negative; subtracting it then raised
            // the defender's HP, and type 2 marks that text.
            DamageType = 2;
        }
        if (BloodVaule != 0)
        {
            PlayerInfo.GameUI.BattleUIObj.CreatDamageText(AtkHeroID, BloodVaule, 2, 2, TimeCD);        //吸血显示
        }
        // A hit that rounds to 0 shows no text for the defender.
        if (HeroHurt != 0)
        {
            PlayerInfo.GameUI.BattleUIObj.CreatDamageText(DefHeroID, HeroHurt, CriticalState, DamageType, TimeCD);
        }
    }
    /// <summary>
    /// Multiplies 1 + BuffVaule1/10000 over buffs of type 10001 and 10002 whose target is the
    /// attacker; both types use the same formula.
    /// </summary>
    private float GetATKBuffCorrect(int atkHeroID)
    {
        float corect = 1;
        for (int i = 0; i < BattleUpData.BuffList.Count; i++)
        {
            if (((buff)BattleUpData.BuffList[i]).BuffType == 10001 && ((buff)BattleUpData.BuffList[i]).BuffTarget == atkHeroID)
            {
                corect *= (1 + ((buff)BattleUpData.BuffList[i]).BuffVaule1 / 10000.0f);
            }
            if (((buff)BattleUpData.BuffList[i]).BuffType == 10002 && ((buff)BattleUpData.BuffList[i]).BuffTarget == atkHeroID)
            {
                corect *= (1 + ((buff)BattleUpData.BuffList[i]).BuffVaule1 / 10000.0f);
            }
        }
        return corect;
    }
    /// <summary>
    /// Type-10002 buffs are read again here on the defender side, but through BuffVaule2, so one
    /// such buff can change both outgoing and incoming damage. Type 10003 uses BuffVaule1.
    /// </summary>
    private float GetDefBuffCorrect(int DefHeroID)
    {
        float Correct = 1;
        for (int i = 0; i < BattleUpData.BuffList.Count; i++)
        {
            if (((buff)BattleUpData.BuffList[i]).BuffType == 10002 && ((buff)BattleUpData.BuffList[i]).BuffTarget == DefHeroID)
            {
                Correct *= (1 + ((buff)BattleUpData.BuffList[i]).BuffVaule2 / 10000.0f);
            }
            if (((buff)BattleUpData.BuffList[i]).BuffType == 10003 && ((buff)BattleUpData.BuffList[i]).BuffTarget == DefHeroID)
            {
                Correct *= (1 + ((buff)BattleUpData.BuffList[i]).BuffVaule1 / 10000.0f);
            }
        }
        return Correct;
    }
    /// <summary>
    /// Multiplies 1 + SkillVaule1/1000 over the defender's 10003 passives. Example: two at -100
    /// give 0.9 × 0.9 = 0.81.
    /// </summary>
    private float GetPassiveskills(Hero defHero)
    {
        float corect = 1.0f;
        for (int j = 0; j < defHero.SkillList.Length; j++)
        {
            if (defHero.SkillList[j].SkillUseType == 2)
            {
                if (defHero.SkillList[j].SkillEffectID == 10003)
                {
                    float xx = defHero.SkillList[j].SkillVaule1 / 1000.0f;
                    Debug.Log("受到伤害降低了：" + xx);
                    corect *= (1.0f + defHero.SkillList[j].SkillVaule1 / 1000.0f);
                }
            }
        }
        return corect;
    }
    /// <summary>
    /// Returns 1 for a crit and 2 for a normal hit. It compares a roll from Random(0, 10000) with
    /// GetHeroCIT, not with the HeroCIT property.
    /// </summary>
    public int GetCritType(Hero AtkHero)                                                                    //获得攻击类型
    {
        int CriticalState = 2;
        int CriticalNum = PlayerInfo.RandomNum.Random(0, 10000);
        if (CriticalNum <= AtkHero.GetHeroCIT(AtkHero))
        {
            CriticalState = 1;
        }
        else
        {
            CriticalState = 2;
        }
        return CriticalState;
    }

    /// <summary>
    /// Always returns 5000, whatever the hero, so the crit check in GetCritType passes for rolls up
    /// to 5000.
    /// </summary>
    private int GetHeroCIT(Hero AtkHero)                                                                    //获得英雄暴击
    {
        int CIT = 5000;
        return CIT;
    }

    /// <summary>
    /// Always returns 1.5; BattleATKVaule uses it only when GetCritType returned 1.
    /// </summary>
    private float GetHeroCITVaule(Hero atkHero)                                                             //暴击倍率
    {
        float jiacheng = 1.5f;
        return jiacheng;
    }

    /// <summary>
    /// SkillState must be a valid index into SkillList when it is not -1; the multiplier comes from
    /// that Skill's GetSkillVaule.
    /// </summary>
    public float GetSkillCorrect(Hero AtkHero)                                                              //获取技能系数
    {
        float SkillCorrect = 1.0f;
        if (AtkHero.SkillState != -1)
        {
            SkillCorrect = AtkHero.SkillList[AtkHero.SkillState].GetSkillVaule(AtkHero.SkillList[AtkHero.SkillState]);
        }
        return SkillCorrect;
    }
    /// <summary>
    /// ID must match an entry in ReadXml.HeroID. Otherwise SkillList is never created and
    /// ResHeroBattleOther fails when it reads SkillList.Length. The new Hero is returned, not
    /// stored; only HeroType 1 takes a UID and triggers a save.
    /// </summary>
    public Hero CreatHero(int HeroType, int ID, int RedName, int PobLevel, int SkillMinNum, int SkillMaxNum)           //生成一个英雄  // HeroType 1 玩家可选择      2 野蛮人 伙伴  3 敌人           ID 英雄ID  Redname 是否为红将   PobLevel 英雄等级  SkillNum 英雄技能数量
    {
        Hero CreatHeroObj = new Hero();
        CreatHeroObj.HeroSuitType = new int[3];
        CreatHeroObj.HeroSuitVaule = new int[3];
        CreatHeroObj.HeroSuitName = new string[3];
        CreatHeroObj.RedName = RedName;
        int Xs = 1;
        int SuitNum;
        for (int i = 0; i < CreatHeroObj.HeroSuitType.Length; i++)
        {
            // Each of the three suits is drawn on its own, so the same suit ID can appear more
            // than once.
            CreatHeroObj.HeroSuitType[i] = ReadXml.HeroSuitID[PlayerInfo.RandomNum.Random(0, ReadXml.HeroSuitID.Length - 1)];           //随机生成3套装
            for (int j = 0; j < ReadXml.HeroSuitID.Length; j++)
            {
                if (ReadXml.HeroSuitID[j] == CreatHeroObj.HeroSuitType[i])
                {                                                                                                                   //查找到对应 ID
                    CreatHeroObj.HeroSuitName[i] = ReadXml.HeroSuitName[j];
                    // For a negative table range, both bounds are negated before the roll and the
                    // result is negated back, so Random always gets non-negative bounds. Example:
                    // Min -50 and Max -200 roll between 50 and 200, and 120 is stored as -120.
                    if (ReadXml.HeroSuitMin[j] < 0)
                    {                        
                        Xs = -1;
                    }
                    else
                    {
                        Xs = 1;
                    }
                    SuitNum = PlayerInfo.RandomNum.Random(ReadXml.HeroSuitMin[j] * Xs, ReadXml.HeroSuitMax[j] * Xs);
                    CreatHeroObj.HeroSuitVaule[i] = SuitNum * Xs;
                }
            }
        }                          //套装赋值
        // The loop does not break, so if an ID appears twice in ReadXml.HeroID, the last matching
        // row overwrites the earlier one.
        for (int j = 0; j < ReadXml.HeroID.Length; j++)
        {
            if (ReadXml.HeroID[j] == ID)
            {                                                               //查找到英雄信息
                int Red;
                if (HeroType == 1)
                {
                    CreatHeroObj.HeroUID = PlayerInfo.HeroSumNum;
                    PlayerInfo.HeroSumNum++;
                    Red = PlayerInfo.RandomNum.Random(0, 10000);
                    // Only player-selectable heroes roll here. A roll below 100 makes the hero red
                    // even when the RedName argument was 0, and the roll never clears a red name
                    // that was passed in.
                    if (Red < 100)
                    {
                        CreatHeroObj.RedName = 1;
                    }
                }
                CreatHeroObj.HeroID = ReadXml.HeroID[j];
                CreatHeroObj.HeroName = ReadXml.HeroName[j];
                CreatHeroObj.HeroLevel = PobLevel;
                CreatHeroObj.HeroNowExp = 0;
                CreatHeroObj.HeroHeadImage = ReadXml.HeroHeadImage[j];                                              
                for (int y = 0; y < ReadXml.HeroLevelID.Length; y++)
                {
                    //获得 升级所需经
                    if (ReadXml.HeroLevelID[y] == PobLevel)
                    {
                        CreatHeroObj.HeroExp = ReadXml.HeroLevelNeedExp[y];
                    }
                }
                // Level 100 has no next level, so a value that can never be reached is stored in
                // place of a table lookup.
                if (PobLevel == 100)
                {
                    CreatHeroObj.HeroExp = 1000000000;
                }
                CreatHeroObj.HeroBaseATKHP = ReadXml.HeroAttribute[j];                                              //获得武力系数    
                // These defaults remain when HeroBaseATKHP matches no row in HeroATKHPID.
                CreatHeroObj.HeroATK = 100;
                CreatHeroObj.HeroHP = 100;
                for (int y = 0; y < ReadXml.HeroATKHPID.Length; y++)
                {
                    // The roll runs from 95% to 100% of the table value, and the integer division
                    // by 100 happens before the multiply by level. Example: table ATK 2000, roll
                    // 1950 → 19 → level 10 gives 190, or 570 for a red hero.
                    if (CreatHeroObj.HeroBaseATKHP == ReadXml.HeroATKHPID[y])
                    {
                        //获得 攻击力
                        CreatHeroObj.HeroATK = PlayerInfo.RandomNum.Random((int)(ReadXml.HeroATK[y] * 0.95f), ReadXml.HeroATK[y]) / 100 * PobLevel;
                        CreatHeroObj.HeroHP = PlayerInfo.RandomNum.Random((int)(ReadXml.HeroHP[y] * 0.95f), ReadXml.HeroHP[y]) / 100 * PobLevel;
                        if (CreatHeroObj.RedName == 1)
                        {
                            CreatHeroObj.HeroATK *= 3;
                            CreatHeroObj.HeroHP *= 3;
                        }
                    }
                }
                CreatHeroObj.HeroATKType = ReadXml.HeroATKType[j];
                CreatHeroObj.HeroATKState = ReadXml.HeroElement[j];
                CreatHeroObj.HeroTeam = ReadXml.HeroTeam[j];
                int SkillNum = 1;
                int RandNum = PlayerInfo.RandomNum.Random(0, 10000);
                // With a minimum given and a maximum of 3, the result is always 2, or 3 when the
                // roll is at least 9000, and SkillMinNum is ignored. Any other maximum rolls
                // between the two bounds.
                if (SkillMinNum != -1)
                {
                    SkillNum = SkillMinNum;
                    if (SkillMaxNum == 3)
                    {
                        if (RandNum >= 9000)
                        {
                            SkillNum = 3;
                        }
                        else
                        {
                            SkillNum = 2;
                        }
                    }
                    else
                    {
                        SkillNum = PlayerInfo.RandomNum.Random(SkillMinNum, SkillMaxNum);
                    }
                }
                else
                {
                    // Without a minimum, the count starts at 1, becomes 2 for rolls of at least
                    // 5000, and 3 for rolls of at least 9000.
                    if (RandNum >= 5000)
                    {
                        SkillNum = 2;
                    }
                    if (RandNum >= 9000)
                    {
                        SkillNum = 3;
                    }
                }               
                CreatHeroObj.SkillList = new Skill[SkillNum];                                                       //获得英雄技能数量
                int SkillID = 0;
                for (int i = 0; i < SkillNum; i++)
                {
                    RandNum = PlayerInfo.RandomNum.Random(0, 10000);
                    // Each skill independently draws from the second skill group on a roll of at
                    // least 9500 and from the first group otherwise.
                    if (RandNum >= 9500)
                    {
                        SkillID = RewardGroup.GetItem(ReadXml.HeroSkill2[j]);
                        //获得技能组
                    }
                    else
                    {
                        //获得技能组
                        SkillID = RewardGroup.GetItem(ReadXml.HeroSkill1[j]);
                    }                    
                    CreatHeroObj.SkillList[i] = new Skill();
                    CreatHeroObj.SkillList[i] = CreatHeroObj.SkillList[i].CreatSkill(SkillID);
                }
            }
        }                                        //赋值英雄
        // These values are replaced by GetEquipListState a few lines below.
        CreatHeroObj.EquipListState = new bool[9];
        for (int y = 0; y < CreatHeroObj.EquipListState.Length; y++)
        {
            CreatHeroObj.EquipListState[y] = false;
        }                                          //初始化赋值
        CreatHeroObj.EquipListBagID = new EquipVaule[9];
        CreatHeroObj.EquipListType = new int[9];
        // Slot types and unlocked slots are derived from attack type and level, which the table
        // lookup above sets.
        CreatHeroObj.EquipListType = GetEquipListType(CreatHeroObj.HeroATKType);                                     //获得对应装备类型
        CreatHeroObj.EquipListState = GetEquipListState(CreatHeroObj.HeroLevel);                                     //根据等级获得装备栏坑位
        // Every slot gets an empty EquipVaule so that the stat methods can read EquipID without
        // null checks.
        for (int y = 0; y < CreatHeroObj.EquipListState.Length; y++)
        {
            CreatHeroObj.EquipListBagID[y] = new EquipVaule();
        }
        // This refreshes the heroes in PlayerInfo.PlayerHeroList, not CreatHeroObj, which is
        // computed in the next three lines.
        ResetHeroBattleAttribute();
        // This has to come before GetBattleATK, because that method reads the HeroResurrection
        // value set here.
        ResHeroBattleOther(CreatHeroObj);
        CreatHeroObj.HeroBattleATK = GetBattleATK(CreatHeroObj);
        CreatHeroObj.HeroBattleHP = GetBattleHP(CreatHeroObj);

        if (HeroType == 1)
        {
            PlayerInfo.SaveGame.SaveButton();
        }
        return CreatHeroObj;
    }
    /// <summary>
    /// Rerolls every skill with the same count and group odds as CreatHero. It relies on
    /// HeroObj.SkillList already existing to know how many skills to draw.
    /// </summary>
    public void ResetHeroSkill(Hero HeroObj)                                                                //重置技能
    {
        PlayerInfo.DebugLog("2");
        for (int i = 0; i < ReadXml.HeroID.Length; i++)
        {
            if (ReadXml.HeroID[i] == HeroObj.HeroID)
            {
                PlayerInfo.DebugLog("1");
                int SkillNum = HeroObj.SkillList.Length;
                int RandNum = 0;
                // A new array replaces the old one, so no earlier Skill object is kept.
                HeroObj.SkillList = new Skill[SkillNum];                                                       
                int SkillID = 0;
                for (int j = 0; j < SkillNum; j++)
                {
                    RandNum = PlayerInfo.RandomNum.Random(0, 10000);
                    if (RandNum >= 9500)
                    {
                        SkillID = RewardGroup.GetItem(ReadXml.HeroSkill2[i]);
                    }
                    else
                    {                        
                        SkillID = RewardGroup.GetItem(ReadXml.HeroSkill1[i]);//获得技能组
                    }
                    PlayerInfo.DebugLog("Skillid" + SkillID);
                    HeroObj.SkillList[j] = new Skill();
                    HeroObj.SkillList[j] = HeroObj.SkillList[j].CreatSkill(SkillID);
                }
                // Stops at the first matching table row, unlike the lookup in CreatHero.
                break;
            }
        }
        // Only heroes in PlayerHeroList are recomputed here; a HeroObj outside that list keeps its
        // old battle stats.
        ResetHeroBattleAttribute();
        PlayerInfo.GameUI.ReSetEquipBagePanel();
        PlayerInfo.SaveGame.SaveButton();
    }
    /// <summary>
    /// Every non-empty entry of PlayerHeroList is recomputed, in order, with ResHeroBattleOther
    /// before the ATK and HP derivation.
    /// </summary>
    public void ResetHeroBattleAttribute()                                                                  //重置英雄战斗属性
    {
        for (int i = 0; i < PlayerInfo.PlayerHeroList.Length; i++)
        {
            // A HeroID of -1 marks an empty roster slot. Entries themselves must be non-null.
            if (PlayerInfo.PlayerHeroList[i].HeroID != -1)
            {
                ResHeroBattleOther(PlayerInfo.PlayerHeroList[i]);
                PlayerInfo.PlayerHeroList[i].HeroBattleATK = GetBattleATK(PlayerInfo.PlayerHeroList[i]);
                PlayerInfo.PlayerHeroList[i].HeroBattleHP = GetBattleHP(PlayerInfo.PlayerHeroList[i]);
            }
        }
    }

    /// <summary>
    /// Rebuilds the secondary stats from scratch: defaults, then passive skills, then equipment
    /// extra attributes. Running it twice gives the same result.
    /// </summary>
    public void ResHeroBattleOther(Hero HeroObj)                                                           //计算其他属性
    {
        HeroObj.HeroCIT = 500;                                              //暴击率
        HeroObj.HeroCITVaule = 5000;                                        //暴击系数
        HeroObj.HeroATKBlood = 0;                                           ///吸血 -->
        HeroObj.HeroRestoreHP = 0;                                          ///攻击恢复
        HeroObj.HeroRestoreHPTimeCD = 0;                                    ///恢复加速
        HeroObj.HeroKillEnemy = 0;                                          ///斩杀收益
        HeroObj.HeroResurrection = 0;                                       ///浴火重生
        HeroObj.HeroDebuffResistance = 0;
        HeroObj.HeroDebuffResult = 0;
        HeroObj.HeroDebuffTime = 0;
        int Num = 0;
        for (int i = 0; i < HeroObj.SkillList.Length; i++)
        {
            if (HeroObj.SkillList[i].SkillUseType == 2)
            {
                if (HeroObj.SkillList[i].SkillEffectID == 10006)
                {
                    Num += HeroObj.SkillList[i].SkillVaule1;
                }
            }
        }
        int Num2 = 0;
        for (int i = 0; i < HeroObj.SkillList.Length; i++)
        {
            if (HeroObj.SkillList[i].SkillUseType == 2)
            {
                if (HeroObj.SkillList[i].SkillEffectID == 10007)
                {
                    Num2 += HeroObj.SkillList[i].SkillVaule1;
                }
            }
        }
        // Example: passives summing to 100 raise crit rate from 500 to 1500.
        HeroObj.HeroCIT += Num * 10;
        HeroObj.HeroCITVaule += Num2 * 10;
        if (HeroObj.HeroCIT >= 7500)
        {
            HeroObj.HeroCIT = 7500;                                     //暴击率
        }
        if (HeroObj.HeroCITVaule >= 20000)
        {
            HeroObj.HeroCITVaule = 20000;
        }
        // Only unlocked slots holding an item count. EquipLevel sets how many entries of
        // EquipOtheAttributeType and EquipOtheAttributeVaule are read, so those arrays need at
        // least that many.
        for (int i = 0; i < HeroObj.EquipListBagID.Length; i++)
        {
            if (HeroObj.EquipListState[i] && HeroObj.EquipListBagID[i].EquipID >= 0 && HeroObj.EquipListBagID[i].EquipLevel > -1)
            {
                // Each extra attribute adds to its stat and is clamped at once, so the cap holds
                // after every addition. Unknown type codes are ignored.
                for (int j = 0; j < HeroObj.EquipListBagID[i].EquipLevel; j++)
                {
                    switch (HeroObj.EquipListBagID[i].EquipOtheAttributeType[j])
                    {
                        case 1:                                 //暴击率 1-7500
                            HeroObj.HeroCIT += HeroObj.EquipListBagID[i].EquipOtheAttributeVaule[j];
                            if (HeroObj.HeroCIT >= 7500)
                            {
                                HeroObj.HeroCIT = 7500;
                            }
                            break;
                        case 2:                                 //暴击系数 1-3/00
                            HeroObj.HeroCITVaule += HeroObj.EquipListBagID[i].EquipOtheAttributeVaule[j];
                            if (HeroObj.HeroCITVaule >= 20000)
                            {
                                HeroObj.HeroCITVaule = 20000;
                            }
                            break;
                        case 3:                                 //-> 吸血 0 - 1000
                            HeroObj.HeroATKBlood += HeroObj.EquipListBagID[i].EquipOtheAttributeVaule[j];
                            if (HeroObj.HeroATKBlood >= 1000)
                            {
                                HeroObj.HeroATKBlood = 1000;
                            }
                            break;
                        case 4:                                 //攻击恢复
                            HeroObj.HeroRestoreHP += HeroObj.EquipListBagID[i].EquipOtheAttributeVaule[j];
                            if (HeroObj.HeroRestoreHP >= 1000)
                            {
                                HeroObj.HeroRestoreHP = 1000;
                            }
                            break;
                        // This stat and debuff resistance (case 8) grow negative, so only a lower
                        // clamp applies.
                        case 5:                                 //恢复cd -40%-0%
                            HeroObj.HeroRestoreHPTimeCD += HeroObj.EquipListBagID[i].EquipOtheAttributeVaule[j];
                            if (HeroObj.HeroRestoreHPTimeCD <= -4000)
                            {
                                HeroObj.HeroRestoreHPTimeCD = -4000;
                            }
                            break;
                        case 6:                                 //斩杀收益                        
                            HeroObj.HeroKillEnemy += HeroObj.EquipListBagID[i].EquipOtheAttributeVaule[j];
                            if (HeroObj.HeroKillEnemy >= 5000)
                            {
                                HeroObj.HeroKillEnemy = 5000;
                            }
                            break;
                        case 7:                                 //浴火重生 0-10000
                            HeroObj.HeroResurrection += HeroObj.EquipListBagID[i].EquipOtheAttributeVaule[j];
                            if (HeroObj.HeroResurrection >= 10000)
                            {
                                HeroObj.HeroResurrection = 10000;
                            }
                            break;
                        case 8:                                 //负面抵抗
                            HeroObj.HeroDebuffResistance += HeroObj.EquipListBagID[i].EquipOtheAttributeVaule[j];
                            if (HeroObj.HeroDebuffResistance <= -5000)
                            {
                                HeroObj.HeroDebuffResistance = -5000;
                            }
                            break;
                        case 9:
                            HeroObj.HeroDebuffResult += HeroObj.EquipListBagID[i].EquipOtheAttributeVaule[j];
                            if (HeroObj.HeroDebuffResult >= 7500)
                            {
                                HeroObj.HeroDebuffResult = 7500;
                            }
                            break;
                        case 10:
                            HeroObj.HeroDebuffTime += HeroObj.EquipListBagID[i].EquipOtheAttributeVaule[j];
                            if (HeroObj.HeroDebuffTime >= 7500)
                            {
                                HeroObj.HeroDebuffTime = 7500;
                            }
                            break;
                    }
                }
            }
        }
    }
    /// <summary>
    /// A must be at least level 1, because each stat grows by itself divided by the current level.
    /// Battle stats are recomputed before the level changes, so they use the new ATK and HP but the
    /// old unlocked slots.
    /// </summary>
    public void HeroLevelup(Hero A)                                               //英雄升级
    {
        if (A.HeroLevel < 100)
        {
            // Integer growth. Example: ATK 190 at level 10 gains 19 and becomes 209.
            A.HeroATK = A.HeroATK + (A.HeroATK / A.HeroLevel);                                          //属性增长按照 上升等级分之一 成长
            A.HeroHP = A.HeroHP + (A.HeroHP / A.HeroLevel);                                             //暂时按照 原属性分之一 成长
            A.HeroBattleATK = A.GetBattleATK(A);
            A.HeroBattleHP = A.GetBattleHP(A);
            // Experience beyond the requirement carries over. Only one level is gained per call,
            // even if the remainder still exceeds the next requirement.
            A.HeroNowExp -= A.HeroExp;                                                                  //计算多余经验 放入下一等级
            A.HeroLevel += 1;
            // This value stays if the table has no row for the new level. Otherwise the row's
            // requirement replaces it, the slots are unlocked, the game is saved and the method
            // returns early.
            A.HeroExp = 1000000000;                                                                     //设为最大经验
            for (int i = 0; i < ReadXml.HeroLevelID.Length; i++)        
            {
                if (ReadXml.HeroLevelID[i] == A.HeroLevel)
                {
                    A.HeroExp = ReadXml.HeroLevelNeedExp[i];                                            //根据等级获取 所需经验 //装备栏等级解锁 装备栏经验解锁                                                         
                    A.EquipListState = GetEquipListState(A.HeroLevel);
                    PlayerInfo.SaveGame.SaveButton();
                    return;
                }
            }
            Debug.Log("装备能开启的等级！");
        }
        else
        {
            // At level 100 experience is discarded, and the code below still refreshes the slots
            // and saves.
            A.HeroNowExp = 0;
        }
        A.EquipListState = GetEquipListState(A.HeroLevel);
        PlayerInfo.SaveGame.SaveButton();
    }
    /// <summary>
    /// Turns a GetRestraint code into a damage multiplier; any code outside 1 to 5 gives 1.0.
    /// </summary>
    public float GetRestraintCorrect(int RestraintResult)                    //克制系数
    {
        float Restraintcorrect = 1.0f;
        switch (RestraintResult)                                            //被克制
        {
            case 1: //被克
                Restraintcorrect = 0.75f;
                break;
            case 2: //不克
                Restraintcorrect = 1.0f;
                break;
            case 3: //克制
                Restraintcorrect = 1.25f;
                break;
            case 4:  //相生
                Restraintcorrect = 1.10f;
                break;
            case 5:  //相克
                Restraintcorrect = 0.90f;
                break;
        }
        return Restraintcorrect;
    }
    /// <summary>
    /// Both arguments are element codes 1 to 5. On the diagonal the result is 2. Each row also
    /// holds exactly one 1, 3, 4 and 5, so every element counters one element, is countered by one,
    /// and has one 1.10 and one 0.90 pairing. Example: ATK 1 against DEF 2 gives 3, a factor of
    /// 1.25.
    /// </summary>
    public int GetRestraint(int ATK, int DEF)                               //获得克制                      1 被克制 2 不克 3 克制  4相生 5 相克
    {
        // The default is 1, the 0.75 code, so any ATK or DEF outside 1 to 5 reduces damage instead
        // of leaving it neutral.
        int ReSt = 1;
        switch (ATK)
        {
            case 1:
                switch (DEF)
                {
                    case 1:
                        ReSt = 2;
                        break;
                    case 2:
                        ReSt = 3;
                        break;
                    case 3:
                        ReSt = 5;
                        break;
                    case 4:
                        ReSt = 1;
                        break;
                    case 5:
                        ReSt = 4;
                        break;
                }
                break;
            case 2:
                switch (DEF)
                {
                    case 1:
                        ReSt = 1;
                        break;
                    case 2:
                        ReSt = 2;
                        break;
                    case 3:
                        ReSt = 4;
                        break;
                    case 4:
                        ReSt = 5;
                        break;
                    case 5:
                        ReSt = 3;
                        break;
                }
                break;
            case 3:
                switch (DEF)
                {
                    case 1:
                        ReSt = 4;
                        break;
                    case 2:
                        ReSt = 5;
                        break;
                    case 3:
                        ReSt = 2;
                        break;
                    case 4:
                        ReSt = 3;
                        break;
                    case 5:
                        ReSt = 1;
                        break;
                }
                break;
            case 4:
                switch (DEF)
                {
                    case 1:
                        ReSt = 3;
                        break;
                    case 2:
                        ReSt = 4;
                        break;
                    case 3:
                        ReSt = 1;
                        break;
                    case 4:
                        ReSt = 2;
                        break;
                    case 5:
                        ReSt = 5;
                        break;
                }
                break;
            case 5:
                switch (DEF)
                {
                    case 1:
                        ReSt = 5;
                        break;
                    case 2:
                        ReSt = 1;
                        break;
                    case 3:
                        ReSt = 3;
                        break;
                    case 4:
                        ReSt = 4;
                        break;
                    case 5:
                        ReSt = 2;
                        break;
                }
                break;  
        }
        return ReSt;
    }
    /// <summary>
    /// Adds unlocked equipment of EquipType 1 to HeroATK, then multiplies in turn by each 10001
    /// passive, the monster factor, the HeroResurrection factor and active type-17 suits,
    /// truncating to int after each step.
    /// </summary>
    public int GetBattleATK(Hero HeroObj)                                   //计算战斗中的 英雄的攻击力
    {
        int AtkBattle = 0;
        AtkBattle += HeroObj.HeroATK;
        for (int i = 0; i < HeroObj.EquipListState.Length; i++)
        {
            if (HeroObj.EquipListState[i] && HeroObj.EquipListBagID[i].EquipID != -1 && HeroObj.EquipListBagID[i].EquipType == 1)
            {
                AtkBattle += HeroObj.EquipListBagID[i].EquipAttributeVaule;
            }
        }//技能修正//
        for (int j = 0; j < HeroObj.SkillList.Length; j++)
        {
            if (HeroObj.SkillList[j].SkillUseType == 2)
            {
                if (HeroObj.SkillList[j].SkillEffectID == 10001)
                {
                    // Several 10001 passives compound. Example: two at 100 turn 1000 into 1100 and
                    // then 1210.
                    AtkBattle = (int)(AtkBattle * (1.0f + HeroObj.SkillList[j].SkillVaule1 / 1000.0f));
                }
            }
        }//野蛮人修正//
        AtkBattle = (int)(AtkBattle * HeroObj.HeroMonsterATKXIUZHENG);
        AtkBattle = (int)(AtkBattle * (1.0f + HeroObj.HeroResurrection / 10000.0f));
        //套装增加 攻击力
        int SuitSum = 0;
        // The suit count looks at every slot holding an item, whether or not it is unlocked. 0–2
        // items activate no suit, 3–5 one, 6–8 two and 9 all three.
        for (int i = 0; i < HeroObj.EquipListBagID.Length; i++)
        {
            if (HeroObj.EquipListBagID[i].EquipID > -1)
            {
                SuitSum++;
            }
        }
        if (SuitSum < 3)
        {
            SuitSum = 0;
        }
        else if (SuitSum < 6)
        {
            SuitSum = 1;
        }
        else if (SuitSum < 9)
        {
            SuitSum = 2;
        }
        else
        {
            SuitSum = 3;
        }
        // Only the first SuitSum suits are checked, in array order. Example: 6 items and suit
        // value 1000 in slot 0 or 1 with type 17 give ×1.1.
        for (int i = 0; i < SuitSum; i++)
        {
            if (HeroObj.HeroSuitType[i] == 17)
            {
                AtkBattle = (int)(AtkBattle * (1.00f + HeroObj.HeroSuitVaule[i] / 10000.0f));
            }
        }
        return AtkBattle;
    }
    /// <summary>
    /// Mirrors GetBattleATK with EquipType 2 items, 10002 passives, the monster HP factor and
    /// type-18 suits. It has no HeroResurrection factor.
    /// </summary>
    public int GetBattleHP(Hero HeroObj)                                    //计算战斗中 的英雄的 血量
    {
        int HpBattle = 0;
        HpBattle += HeroObj.HeroHP;
        for (int i = 0; i < HeroObj.EquipListState.Length; i++)
        {
            if (HeroObj.EquipListState[i] && HeroObj.EquipListBagID[i].EquipID != -1 && HeroObj.EquipListBagID[i].EquipType == 2)
            {
                HpBattle += HeroObj.EquipListBagID[i].EquipAttributeVaule;                   //增加HP装备数值
            }
        }        //技能修正//
        for (int j = 0; j < HeroObj.SkillList.Length; j++)
        {
            if (HeroObj.SkillList[j].SkillUseType == 2)
            {
                if (HeroObj.SkillList[j].SkillEffectID == 10002)
                {
                    HpBattle = (int)(HpBattle * (1.0f + HeroObj.SkillList[j].SkillVaule1 / 1000.0f));
                }
            }
        }//野蛮人修正//
        HpBattle = (int)(HpBattle * HeroObj.HeroMonsterHPXIUZHENG);
        int SuitSum = 0;
        for (int i = 0; i < HeroObj.EquipListBagID.Length; i++)
        {
            if (HeroObj.EquipListBagID[i].EquipID > -1)
            {
                SuitSum++;
            }
        }
        if (SuitSum < 3)
        {
            SuitSum = 0;
        }
        else if (SuitSum < 6)
        {
            SuitSum = 1;
        }
        else if (SuitSum < 9)
        {
            SuitSum = 2;
        }
        else
        {
            SuitSum = 3;
        }
        for (int i = 0; i < SuitSum; i++)
        {
            if (HeroObj.HeroSuitType[i] == 18)
            {
                HpBattle = (int)(HpBattle * (1.00f + HeroObj.HeroSuitVaule[i] / 10000.0f));
            }
        }
        return HpBattle;
    }

    /// <summary>
    /// Rolls a type for each of the nine slots: a roll up to 500 gives 3, up to ATKChance gives 1,
    /// and the rest give 2. Melee heroes (ATKType 1) use 3500 and all others 6500, so ranged heroes
    /// get more type-1 slots.
    /// </summary>
    public int[] GetEquipListType(int ATKType)             //1 偏攻 2 偏防 3 都行         
    {
        int[] NewEquipListType = new int[9];
        int ATKChance = 5000;
        if (ATKType == 1)//近
        {
            ATKChance = 3500;
        }
        else
        {
            ATKChance = 6500;
        }
        int RandNum = 10000;
        for (int i = 0; i < NewEquipListType.Length; i++)
        {
            RandNum = PlayerInfo.RandomNum.Random(0, 10000);
            if (RandNum <= 500)
            {
                NewEquipListType[i] = 3;
            }
            else if (RandNum <= ATKChance)
            {
                NewEquipListType[i] = 1;
            }
            else
            {
                NewEquipListType[i] = 2;
            }
        }
        return NewEquipListType;
    }
    /// <summary>
    /// Unlocks as many leading slots as there are PlayerInfo.LevelList thresholds at or below
    /// HeroLevel. Example: three thresholds met open slots 0–2. More than nine met thresholds would
    /// overrun the array.
    /// </summary>
    public bool[] GetEquipListState(int HeroLevel)                          //开启装备栏
    {
        bool[] States = new bool[9];
        for (int i = 0; i < States.Length; i++)
        {
            States[i] = false;
        }
        int Num = 0;
        for (int i = 0; i < PlayerInfo.LevelList.Length; i++)
        {
            if (HeroLevel >= PlayerInfo.LevelList[i])
            {
                Num++;
            }
        }
        for (int i = 0; i < Num; i++)
        {
            States[i] = true;
        }
        return States;
    }

    /// <summary>
    /// Maps an element code to its character; codes outside 1 to 5 give an empty string.
    /// </summary>
    public string GetATKState(int StateID)
    {
       string AtkState = string.Empty;
         switch(StateID)
        {
            case 1:
                AtkState = "金";
                break;
            case 2:
                AtkState = "木";
                break;
            case 3:
                AtkState = "水";
                break;
            case 4:
                AtkState = "火";
                break;
            case 5:
                AtkState = "土";
                break;
        }
        return AtkState;
    }
    /// <summary>
    /// This overload is chosen by its single argument. It returns the character of the element that
    /// scores 3 against StateID in the int table; for example, 1 yields 火 because GetRestraint(4,
    /// 1) is 3.
    /// </summary>
    public string GetRestraint(int StateID)
    {
        string AtkState = string.Empty;
        switch (StateID)
        {
            case 1:
                AtkState = "火";
                break;
            case 2:
                AtkState = "金";
                break;
            case 3:
                AtkState = "土";
                break;
            case 4:
                AtkState = "水";
                break;
            case 5:
                AtkState = "木";
                break;
        }
        return AtkState;
    }
    /// <summary>
    /// Codes other than 1 or 2 give an empty string.
    /// </summary>
    public string GetATKType(int StateID)
    {
        string AtkType = string.Empty;
        switch (StateID)
        {
            case 1:
                AtkType = "近";
                break;
            case 2:
                AtkType = "远";
                break;
        }
        return AtkType;
    }
    /// <summary>
    /// Code 5 is handled here even though the _HeroTeam field comment lists only 1 to 4.
    /// </summary>
    public string GetHeroTeam(int StateID)
    {
        string HeroTeam = string.Empty;
        switch (StateID)
        {
            case 1:
                HeroTeam = "魏";
                break;
            case 2:
                HeroTeam = "蜀";
                break;
            case 3:
                HeroTeam = "吴";
                break;
            case 4:
                HeroTeam = "群";
                break;
            case 5:
                HeroTeam = "散";
                break;
        }
        return HeroTeam;
    }
    #region 基础属性
    //玩家属性 
    public int HeroUID { get { return _HeroUID; } set { _HeroUID = value; } }
    public int HeroID { get { return _HeroID; } set { _HeroID = value; } }              //玩家ID
    public string HeroName { get { return _HeroName; } set { _HeroName = value; } }      //玩家名字
    public int HeroLevel { get { return _HeroLevel; } set { _HeroLevel = value; } }
    public int HeroNowExp { get { return _HeroNowExp; } set { _HeroNowExp = value; } }
    public int HeroExp { get { return _HeroExp; } set { _HeroExp = value; } }
    public int HeroATK { get { return _HeroATK; } set { _HeroATK = value; } }
    public int HeroHP { get { return _HeroHP; } set { _HeroHP = value; } }
    public int HeroATKType { get { return _HeroATKType; } set { _HeroATKType = value; } }
    public int HeroATKState { get { return _HeroATKState; } set { _HeroATKState = value; } }
    public int HeroCIT { get { return _HeroCIT; } set { _HeroCIT = value; } }
    public int HeroCITVaule { get { return _HeroCITVaule; } set { _HeroCITVaule = value; } }
    public int HeroATKBlood { get { return _HeroATKBlood; } set { _HeroATKBlood = value; } }
    public int HeroRestoreHP { get { return _HeroRestoreHP; } set { _HeroRestoreHP = value; } }
    public int HeroKillEnemy { get { return _HeroKillEnemy; } set { _HeroKillEnemy = value; } }
    public int HeroResurrection { get { return _HeroResurrection; } set { _HeroResurrection = value; } }
    public int HeroDebuffResistance { get { return _HeroDebuffResistance; } set { _HeroDebuffResistance = value; } }
    public int HeroDebuffResult { get { return _HeroDebuffResult; } set { _HeroDebuffResult = value; } }
    public int HeroDebuffTime { get { return _HeroDebuffTime; } set { _HeroDebuffTime = value; } }


    public int HeroTeam { get { return _HeroTeam; } set { _HeroTeam = value; } }
    public bool[] EquipListState { get { return _EquipListState; } set { _EquipListState = value; } }
    public EquipVaule[] EquipListBagID { get { return _EquipListBagID; } set { _EquipListBagID = value; } }
    public int[] EquipListType { get { return _EquipListType; } set { _EquipListType = value; } }


    /// <summary>
    /// Stored value from the last GetBattleATK call; it goes stale until ResetHeroBattleAttribute,
    /// CreatHero or HeroLevelup recompute it.
    /// </summary>
    public int HeroBattleATK { get { return _HeroBattleATK; } set { _HeroBattleATK = value; } }         //改任务科技之后改变
    public int HeroBattleHP { get { return _HeroBattleHP; } set { _HeroBattleHP = value; } }
    public int HeroRestoreHPTimeCD { get { return _HeroRestoreHPTimeCD; } set { _HeroRestoreHPTimeCD = value; } }

    public int HeroBaseATKHP { get { return _HeroBaseATKHP; } set { _HeroBaseATKHP = value; } }         //基础表中攻击 血量 英雄攻击血量 1-12


    public int[] HeroSuitType { get { return _HeroSuitType; } set { _HeroSuitType = value; } }
    public int[] HeroSuitVaule { get { return _HeroSuitVaule; } set { _HeroSuitVaule = value; } }
    public string[] HeroSuitName { get { return _HeroSuitName; } set { _HeroSuitName = value; } }

    public Skill[] SkillList { get { return _SkillList; } set { _SkillList = value; } }
    /// <summary>
    /// Not set by CreatHero; it begins at 0 until battle code assigns it.
    /// </summary>
    public int HeroBattleNowHP { get { return _HeroBattleNowHP; } set { _HeroBattleNowHP = value; } }
    public float HeroATKCD { get { return _HeroATKCD; } set { _HeroATKCD = value; } }


    public int[] Target { get { return _Target; } set { _Target = value; } }
    public int State { get { return _State; } set { _State = value; } }                                 //状态 战斗Num1 以后扩张
    public int SkillState { get { return _SkillState; } set { _SkillState = value; } }
    public float SkillTimeCD { get { return _SkillTimeCD; } set { _SkillTimeCD = value; } }
    public float HeroMAXATKCD { get { return _HeroMAXATKCD; } set { _HeroMAXATKCD = value; } }
    public float SkillMaxTimeCD { get { return _SkillMaxTimeCD; } set { _SkillMaxTimeCD = value; } }
    public int SelectSkillID { get { return _SelectSkillID; } set { _SelectSkillID = value; } }  //技能包中选自动释放技能ID   -1 没施放过   0 打炮  1 技能1 2 技能2
    public int RedName { get { return _RedName; } set { _RedName = value; } }
    /// <summary>
    /// Multipliers applied in GetBattleATK and GetBattleHP, defaulting to 1 through the backing
    /// fields below; nothing in this class changes them.
    /// </summary>
    public float HeroMonsterATKXIUZHENG { get { return _HeroMonsterATKXIUZHENG; } set { _HeroMonsterATKXIUZHENG = value; } }
    public float HeroMonsterHPXIUZHENG { get { return _HeroMonsterHPXIUZHENG; } set { _HeroMonsterHPXIUZHENG = value; } }

    public string HeroHeadImage { get { return _HeroHeadImage; } set { _HeroHeadImage = value; } }
    private float _HeroMonsterATKXIUZHENG = 1;
    private float _HeroMonsterHPXIUZHENG = 1;
    #endregion
}

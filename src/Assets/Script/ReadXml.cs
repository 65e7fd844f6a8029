/*
 * Loads nineteen tab-separated tables from Unity Resources under data/ into static parallel
 * arrays, with one array per column and one element per data row. LoadTable drives the work on its
 * first call. For each table it reads the TextAsset, SplitTable flattens the text into cells in
 * the shared TableTmp1 buffer, and ReadTextRow sizes that table's arrays through Chushihua before
 * handing the cells to Read. Read takes each column's type tag from the first row, skips the
 * second row, and passes every later cell to SaveTabl, which picks the target array by table
 * number and column name. Column names come from the *TitleStruct arrays, not from the file, so
 * each file's column order must match its struct.
 */
using UnityEngine;

/// <summary>
/// A MonoBehaviour only through its empty Update: every field and every other method is static, so
/// callers use ReadXml.LoadTable and the arrays with no instance, and all callers share one copy of
/// the data.
/// </summary>
public class ReadXml : MonoBehaviour
{
    /// <summary>
    /// Holds the asset LoadTable reads from data/Hero. The Hero arrays that follow are parallel:
    /// index n in each is data row n of that file, and case 1 of Chushihua gives them all the same
    /// length.
    /// </summary>
    public static TextAsset HeroTextAsset; //表格v
    public static int[] HeroID;
    public static string[] HeroName;
    public static int[] HeroATKType;
    public static int[] HeroElement;
    public static int[] HeroTeam;
    public static int[] HeroAttribute;
    public static int[] HeroSkill1;
    public static int[] HeroSkill2;
    public static string[] HeroHeadImage;
    public static string[] HeroText;
    /// <summary>
    /// Set from data/HeroATKHP. HeroATKHPID, HeroATK, HeroHP and HeroATKHPText are parallel by row
    /// and are sized together by case 2 of Chushihua.
    /// </summary>
    public static TextAsset HeroATKHPTextAsset; //表格v
    public static int[] HeroATKHPID;
    public static int[] HeroATK;
    public static int[] HeroHP;
    public static string[] HeroATKHPText;
    /// <summary>
    /// Set from data/EquipATK; the four EquipATK arrays below are parallel by row and are sized by
    /// case 3 of Chushihua.
    /// </summary>
    public static TextAsset EquipATKTextAsset; //表格v
    public static int[] EquipATKID;
    public static int[] EquipATKMinVaule;
    public static int[] EquipATKMAXVaule;
    public static string[] EquipATKText;
    /// <summary>
    /// Set from data/EquipHP; the four EquipHP arrays are parallel by row and are sized by case 4
    /// of Chushihua.
    /// </summary>
    public static TextAsset EquipHPTextAsset; //表格v
    public static int[] EquipHPID;
    public static int[] EquipHPMinVaule;
    public static int[] EquipHPMAXVaule;
    public static string[] EquipHPText;
    /// <summary>
    /// Set from data/EquipOtheAttributeVaule. The six arrays below share one row index; only the
    /// Name and Text arrays hold strings, and case 5 of Chushihua sizes them.
    /// </summary>
    public static TextAsset EquipOtheAttributeVauleTextAsset; //表格v
    public static int[] EquipOtheAttributeVauleID;
    public static string[] EquipOtheAttributeVauleName;
    public static int[] EquipOtheAttributeVauleMinVaule;
    public static int[] EquipOtheAttributeVauleMAXVaule;
    public static int[] EquipOtheAttributeVauleSumMAXVaule;
    public static string[] EquipOtheAttributeVauleText;
    /// <summary>
    /// Set from data/CombatTatle; three parallel arrays, sized by case 6 of Chushihua.
    /// </summary>
    public static TextAsset CombatTatleTextAsset; //表格v
    public static int[] CombatTatleID;
    public static string[] CombatTatleName;
    public static string[] CombatTatleText;
    /// <summary>
    /// Set from data/CombatNude. The fourteen arrays below, including CombatRecommend and
    /// ComBatMapID despite their different prefixes, belong to this table and are sized by case 7.
    /// </summary>
    public static TextAsset CombatNudeTextAsset; //表格v
    public static int[] CombatNudeID;
    public static int[] CombatNudeSonID;
    public static string[] CombatNudeName;
    public static int[] CombatRecommend;
    /// <summary>
    /// Unlike the other ID arrays this one is a string array, and SaveTabl fills it from its string
    /// argument, so the cell text is kept as written.
    /// </summary>
    public static string[] ComBatMapID;
    public static int[] CombatNudeEmenyID;
    public static int[] CombatNudeDropLevelExp;
    public static int[] CombatNudePubL;
    public static int[] CombatNudePubXL;
    public static int[] CombatNudePubCL;
    public static int[] CombatNudePubCXL;
    public static int[] CombatNudeDropPubMinNum;
    public static int[] CombatNudeDropPubMaxNum;
    public static string[] CombatNudeText;
    /// <summary>
    /// Set from data/HeroSuit; five parallel arrays sized by case 8 of Chushihua.
    /// </summary>
    public static TextAsset HeroSuitTextAsset; //表格v
    public static int[] HeroSuitID;
    public static string[] HeroSuitName;
    public static int[] HeroSuitMin;
    public static int[] HeroSuitMax;
    public static string[] HeroSuitText;
    /// <summary>
    /// Set from data/HeroLevelExp. The arrays that follow use the shorter HeroLevel prefix but
    /// belong to this table and are sized by case 9.
    /// </summary>
    public static TextAsset HeroLevelExpTextAsset; //表格v
    public static int[] HeroLevelID;
    public static int[] HeroLevelNeedExp;
    public static int[] HeroLevelLostExp;
    public static int[] HeroLevelDropExp;
    public static string[] HeroLevelText;
    /// <summary>
    /// Set from data/RewardGroup; seven parallel arrays sized by case 10 of Chushihua.
    /// </summary>
    public static TextAsset RewardGroupTextAsset; //表格v
    public static int[] RewardGroupID;
    public static int[] RewardGroupGroupID;
    public static int[] RewardGroupBagID;
    public static int[] RewardGroupBagChance;
    public static int[] RewardGroupItemGroup;
    public static int[] RewardGroupItemChance;
    public static string[] RewardGroupText;
    /// <summary>
    /// Set from data/Skill. The twenty-one Skill arrays below share one row index and are sized by
    /// case 11 of Chushihua.
    /// </summary>
    public static TextAsset SkillTextAsset; //表格v
    public static int[] SkillID;
    public static string[] SkillName;
    public static string[] SkillString;
    public static string[] SkillIcon;
    public static string[] SkillEffect;
    public static int[] SkillCD;
    public static int[] SkillPower;
    public static int[] SkillATKType;
    public static int[] SkillUseType;
    public static int[] SkillEffectType;
    public static int[] SkillEffectVaule1;
    public static int[] SkillEffectVaule2;
    public static int[] SkillEffectVaule3;
    public static int[] SkillEffectVaule4;
    public static int[] SkillEffectVaule5;
    public static int[] SkillTargetType;
    public static int[] SkillBuff1;
    public static int[] SkillBuffTarget1;
    public static int[] SkillBuff2;
    public static int[] SkillBuffTarget2;
    public static string[] SkillText;
    /// <summary>
    /// Set from data/Monster. The eleven Monster arrays are indexed by data row, and MonsterGroupID
    /// is the first column; case 12 of Chushihua sizes them.
    /// </summary>
    public static TextAsset MonsterTextAsset; //表格v
    public static int[] MonsterGroupID;
    public static int[] MonsterNum;
    public static int[] MonsterHeroID;
    public static int[] MonsterATKCorrect;
    public static int[] MonsterHPCorrect;
    public static int[] MonsterSkillCorrectType;
    public static int[] MonsterSkillCorrect1;
    public static int[] MonsterSkillCorrect2;
    public static int[] MonsterSkillCorrect3;
    public static int[] MonsterSkillCorrect4;
    public static string[] MonsterText;
    /// <summary>
    /// Set from data/Pub; four parallel arrays sized by case 13 of Chushihua.
    /// </summary>
    public static TextAsset PubTextAsset; //表格v
    public static int[] PubTypeID;
    public static int[] PubNum;
    public static int[] PubHeroID;
    public static string[] PubText;
    /// <summary>
    /// Set from data/Buff. Eighteen parallel arrays, of which four hold strings, are sized by case
    /// 14 of Chushihua.
    /// </summary>
    public static TextAsset BuffTextAsset; //表格v
    public static int[] BuffID;
    public static string[] BuffName;
    public static string[] BuffString;
    public static string[] BuffIcon;
    public static int[] BuffEffectiveType;
    public static int[] BuffEffectiveVaule;
    public static int[] BuffTypeMaxTime;
    public static int[] BuffMaxTime;
    public static int[] BuffType;
    public static int[] BuffVaule1;
    public static int[] BuffVaule2;
    public static int[] BuffVaule3;
    public static int[] BuffVaule4;
    public static int[] BuffVaule5;
    public static int[] BuffGroup;
    public static int[] BuffLostGroup;
    public static int[] BuffLostGroupNum;
    public static string[] BuffText;
    /// <summary>
    /// Set from data/Task; ten parallel arrays sized by case 15 of Chushihua.
    /// </summary>
    public static TextAsset TaskTextAsset; //表格v
    public static int[] TaskID;
    public static int[] TaskGroudID;
    public static int[] TaskGroudLevel;
    public static string[] TaskString;
    public static int[] TaskNeedType;
    public static int[] TaskNeedVaule1;
    public static int[] TaskNeedVaule2;
    public static int[] TaskRewardID;
    public static string[] TaskString2;
    public static string[] TaskText;
    /// <summary>
    /// Set from data/Reward; eleven parallel arrays sized by case 16 of Chushihua.
    /// </summary>
    public static TextAsset RewardTextAsset; //表格v
    public static int[] RewardID;
    public static int[] RewardType;
    public static int[] RewardVaule1;
    public static int[] RewardVaule2;
    public static int[] RewardVaule3;
    public static int[] RewardVaule4;
    public static int[] RewardVaule5;
    public static int[] RewardVaule6;
    public static int[] RewardVaule7;
    public static int[] RewardVaule8;
    public static string[] RewardText;
    /// <summary>
    /// Set from data/Recharge; twelve parallel arrays sized by case 17 of Chushihua, five of them
    /// string arrays.
    /// </summary>
    public static TextAsset RechargeTextAsset; //表格v
    public static int[] RechargeID;
    public static string[] RechargeAppleShopID;
    public static string[] RechargeTitleString;
    public static string[] RechargeString;
    public static string[] RechargeFristString;
    public static int[] RechargeType;
    public static int[] RechargeRmbVaule;
    public static int[] RechargeTime;
    public static int[] RechargeTimeCD;
    public static int[] RechargeRewardID;
    public static int[] RechargeFirstRewardID;
    public static string[] RechargeText;
    /// <summary>
    /// Set from data/NewTalk; eight parallel arrays sized by case 18 of Chushihua.
    /// </summary>
    public static TextAsset NewTalkTextAsset; //表格v
    public static int[] NewTalkGroudID;
    public static int[] NewTalkLevel;
    public static string[] NewTalkString;
    public static int[] NewTalkNextType;
    public static int[] NewTalkSaveState;
    public static int[] NewTalkMaskID1;
    public static int[] NewTalkMaskID2;
    public static string[] NewTalkText;
    /// <summary>
    /// Set from data/RedeemCode; four parallel arrays sized by case 19 of Chushihua.
    /// </summary>
    public static TextAsset RedeemCodeTextAsset; //表格v
    public static int[] RedeemCodeID;
    public static int[] RedeemCodeRewardID;
    /// <summary>
    /// Belongs to the RedeemCode table despite lacking its prefix: it is the third name in
    /// RedeemCodeTitleStruct and is sized and filled by case 19.
    /// </summary>
    public static int[] TimeState;
    public static string[] RedeemCodeText;

    /// <summary>
    /// Cells from the latest SplitTable call, including the one empty entry left after the final
    /// newline. It starts empty and is replaced for each table.
    /// </summary>
    public static string[] TableTmp = new string[0];
    /// <summary>
    /// The same cells without that last entry. LoadTable passes this buffer to ReadTextRow, so its
    /// contents always belong to whichever table was split most recently.
    /// </summary>
    public static string[] TableTmp1 = new string[0];

    /// <summary>
    /// Stays 0 until LoadTable has parsed every table, then becomes 1. It is private, so only
    /// LoadTable reads or changes it.
    /// </summary>
    private static int load = 0;
    /// <summary>
    /// Passed by LoadTable as the table number. SaveTabl and Chushihua switch on the literals 1 to
    /// 19, so this value must stay 1 for hero cells to reach the Hero arrays, and each *TableID
    /// below must likewise equal its case number.
    /// </summary>
    public static int HeroTableID = 1;
    /// <summary>
    /// Column names in file order. Read names cell i by index i % length, and ReadTextRow uses the
    /// length as the column count, so data/Hero must hold exactly these ten columns in this order,
    /// and each name must match a case label in SaveTabl.
    /// </summary>
    public static string[] HeroTitleStruct = new string[]
    {
          "HeroID"
        , "HeroName"
        , "HeroATKType"
        , "HeroElement"
        , "HeroTeam"
        , "HeroAttribute"
        , "HeroSkill1"
        , "HeroSkill2"
        , "HeroHeadImage"
        , "HeroText"
    };
    public static int HeroATKHPTableID = 2;
    /// <summary>
    /// Four columns: a data/HeroATKHP file of 20 cells gives 5 lines, two of them headers, so
    /// Chushihua makes arrays of length 3.
    /// </summary>
    public static string[] HeroATKHPTitleStruct = new string[]
    {
          "HeroATKHPID"
        , "HeroATK"
        , "HeroHP"
        , "HeroATKHPText"
    };
    public static int EquipATKTableID = 3;
    /// <summary>
    /// The order must match data/EquipATK. A name missing from SaveTabl's case 3 would still be
    /// read but never stored.
    /// </summary>
    public static string[] EquipATKTitleStruct = new string[]
    {
          "EquipATKID"
        , "EquipATKMinVaule"
        , "EquipATKMAXVaule"
        , "EquipATKText"
    };
    public static int EquipHPTableID = 4;
    /// <summary>
    /// Same four-column shape as EquipATK; each name routes to the matching label in SaveTabl's
    /// case 4.
    /// </summary>
    public static string[] EquipHPTitleStruct = new string[]
    {
          "EquipHPID"
        , "EquipHPMinVaule"
        , "EquipHPMAXVaule"
        , "EquipHPText"
    };
    public static int EquipOtheAttributeVauleTableID = 5;
    /// <summary>
    /// Six columns, so a file of 6 × 12 = 72 cells yields 12 lines and 10 data rows.
    /// </summary>
    public static string[] EquipOtheAttributeVauleTitleStruct = new string[]
    {
          "EquipOtheAttributeVauleID"
        , "EquipOtheAttributeVauleName"
        , "EquipOtheAttributeVauleMinVaule"
        , "EquipOtheAttributeVauleMAXVaule"
        , "EquipOtheAttributeVauleSumMAXVaule"
        , "EquipOtheAttributeVauleText"
    };
    public static int CombatTatleTableID = 6;
    /// <summary>
    /// Three columns, so every group of three cells after the first six forms one CombatTatle row.
    /// </summary>
    public static string[] CombatTatleTitleStruct = new string[]
    {
          "CombatTatleID"
        , "CombatTatleName"
        , "CombatTatleText"
    };
    public static int CombatNudeTableID = 7;
    /// <summary>
    /// Fourteen columns. ComBatMapID, the fifth, is routed to a string array, so its text is kept
    /// rather than parsed.
    /// </summary>
    public static string[] CombatNudeTitleStruct = new string[]
    {
          "CombatNudeID"
        , "CombatNudeSonID"
        , "CombatNudeName"
        , "CombatRecommend"
        , "ComBatMapID"
        , "CombatNudeEmenyID"
        , "CombatNudeDropLevelExp"
        , "CombatNudePubL"
        , "CombatNudePubXL"
        , "CombatNudePubCL"
        , "CombatNudePubCXL"
        , "CombatNudeDropPubMinNum"
        , "CombatNudeDropPubMaxNum"
        , "CombatNudeText"
    };
    public static int HeroSuitTableID = 8;
    /// <summary>
    /// Five columns; HeroSuitMin and HeroSuitMax are int columns that sit between the name and the
    /// text.
    /// </summary>
    public static string[] HeroSuitTitleStruct = new string[]
    {
          "HeroSuitID"
        , "HeroSuitName"
        , "HeroSuitMin"
        , "HeroSuitMax"
        , "HeroSuitText"
    };
    public static int HeroLevelExpTableID = 9;
    /// <summary>
    /// These names use the HeroLevel prefix while the table and asset use HeroLevelExp; case 9 of
    /// SaveTabl matches these exact strings.
    /// </summary>
    public static string[] HeroLevelExpTitleStruct = new string[]
    {
          "HeroLevelID"
        , "HeroLevelNeedExp"
        , "HeroLevelLostExp"
        , "HeroLevelDropExp"
        , "HeroLevelText"
    };
    public static int RewardGroupTableID = 10;
    /// <summary>
    /// Seven columns; every column but RewardGroupText stores into an int array.
    /// </summary>
    public static string[] RewardGroupTitleStruct = new string[]
    {
          "RewardGroupID"
        , "RewardGroupGroupID"
        , "RewardGroupBagID"
        , "RewardGroupBagChance"
        , "RewardGroupItemGroup"
        , "RewardGroupItemChance"
        , "RewardGroupText"
    };
    public static int SkillTableID = 11;
    /// <summary>
    /// Twenty-one columns. For example, cell 50 of data/Skill falls in column 50 % 21 = 8,
    /// SkillUseType, and in data row 0, because data rows start at cell 42.
    /// </summary>
    public static string[] SkillTitleStruct = new string[]
    {
          "SkillID"
        , "SkillName"
        , "SkillString"
        , "SkillIcon"
        , "SkillEffect"
        , "SkillCD"
        , "SkillPower"
        , "SkillATKType"
        , "SkillUseType"
        , "SkillEffectType"
        , "SkillEffectVaule1"
        , "SkillEffectVaule2"
        , "SkillEffectVaule3"
        , "SkillEffectVaule4"
        , "SkillEffectVaule5"
        , "SkillTargetType"
        , "SkillBuff1"
        , "SkillBuffTarget1"
        , "SkillBuff2"
        , "SkillBuffTarget2"
        , "SkillText"
    };
    public static int MonsterTableID = 12;
    /// <summary>
    /// Eleven columns, listed in the same order Chushihua's case 12 allocates them.
    /// </summary>
    public static string[] MonsterTitleStruct = new string[]
    {
          "MonsterGroupID"
        , "MonsterNum"
        , "MonsterHeroID"
        , "MonsterATKCorrect"
        , "MonsterHPCorrect"
        , "MonsterSkillCorrectType"
        , "MonsterSkillCorrect1"
        , "MonsterSkillCorrect2"
        , "MonsterSkillCorrect3"
        , "MonsterSkillCorrect4"
        , "MonsterText"
    };
    public static int PubTableID = 13;
    /// <summary>
    /// Four columns; only PubText is a string column.
    /// </summary>
    public static string[] PubTitleStruct = new string[]
    {
          "PubTypeID"
        , "PubNum"
        , "PubHeroID"
        , "PubText"
    };
    public static int BuffTableID = 14;
    /// <summary>
    /// Eighteen columns; the order here sets which cell each name is given, so inserting a name
    /// shifts every later column.
    /// </summary>
    public static string[] BuffTitleStruct = new string[]
    {
          "BuffID"
        , "BuffName"
        , "BuffString"
        , "BuffIcon"
        , "BuffEffectiveType"
        , "BuffEffectiveVaule"
        , "BuffTypeMaxTime"
        , "BuffMaxTime"
        , "BuffType"
        , "BuffVaule1"
        , "BuffVaule2"
        , "BuffVaule3"
        , "BuffVaule4"
        , "BuffVaule5"
        , "BuffGroup"
        , "BuffLostGroup"
        , "BuffLostGroupNum"
        , "BuffText"
    };
    public static int TaskTableID = 15;
    /// <summary>
    /// TaskString2 comes before TaskText here. SaveTabl lists them the other way round, which has
    /// no effect because it matches by name, but this array fixes the file's column order.
    /// </summary>
    public static string[] TaskTitleStruct = new string[]
    {
          "TaskID"
        , "TaskGroudID"
        , "TaskGroudLevel"
        , "TaskString"
        , "TaskNeedType"
        , "TaskNeedVaule1"
        , "TaskNeedVaule2"
        , "TaskRewardID"
        , "TaskString2"
        , "TaskText"
    };
    public static int RewardTableID = 16;
    /// <summary>
    /// Eleven columns: the ID, a type, eight numbered values and the text.
    /// </summary>
    public static string[] RewardTitleStruct = new string[]
    {
          "RewardID"
        , "RewardType"
        , "RewardVaule1"
        , "RewardVaule2"
        , "RewardVaule3"
        , "RewardVaule4"
        , "RewardVaule5"
        , "RewardVaule6"
        , "RewardVaule7"
        , "RewardVaule8"
        , "RewardText"
    };
    public static int RechargeTableID = 17;
    /// <summary>
    /// Twelve columns. The five string ones, columns two to five and RechargeText, store cell text;
    /// the rest are parsed as ints.
    /// </summary>
    public static string[] RechargeTitleStruct = new string[]
    {
          "RechargeID"
        , "RechargeAppleShopID"
        , "RechargeTitleString"
        , "RechargeString"
        , "RechargeFristString"
        , "RechargeType"
        , "RechargeRmbVaule"
        , "RechargeTime"
        , "RechargeTimeCD"
        , "RechargeRewardID"
        , "RechargeFirstRewardID"
        , "RechargeText"
    };
    public static int NewTalkTableID = 18;
    /// <summary>
    /// Eight columns, starting with NewTalkGroudID; SaveTabl's case 18 uses these same spellings.
    /// </summary>
    public static string[] NewTalkTitleStruct = new string[]
    {
          "NewTalkGroudID"
        , "NewTalkLevel"
        , "NewTalkString"
        , "NewTalkNextType"
        , "NewTalkSaveState"
        , "NewTalkMaskID1"
        , "NewTalkMaskID2"
        , "NewTalkText"
    };
    public static int RedeemCodeTableID = 19;
    /// <summary>
    /// Four columns; TimeState is third and stores into the TimeState array.
    /// </summary>
    public static string[] RedeemCodeTitleStruct = new string[]
    {
          "RedeemCodeID"
        , "RedeemCodeRewardID"
        , "TimeState"
        , "RedeemCodeText"
    };

//读数据相关方法
    public static void SaveTabl(int TableID, int RowNumber, string ColumnName, int vaule1,string vaule2)
    {
        // Stores one parsed cell into the array chosen by TableID and ColumnName. Int fields take
        // vaule1 and string fields take vaule2, whatever tag Read found: a STRING-tagged cell
        // headed for an int field stores the 5 that Read passes, and an INT-tagged cell headed for
        // a string field stores string.Empty. RowNumber must lie within the length Chushihua gave
        // that table, or the assignment throws. An unknown TableID or column name stores nothing.
        switch (TableID)
        {
            // Hero table: HeroName, HeroHeadImage and HeroText take vaule2; the other seven
            // columns take vaule1.
            case 1:
				// A name that matches no label falls out of this switch and the cell is dropped
				// silently; the same holds in every case below.
				switch (ColumnName)
				{
					case "HeroID":
						ReadXml.HeroID[RowNumber] = vaule1;
						break;
					case "HeroName":
						ReadXml.HeroName[RowNumber] = vaule2;
						break;
					case "HeroATKType":
						ReadXml.HeroATKType[RowNumber] = vaule1;
						break;
					case "HeroElement":
						ReadXml.HeroElement[RowNumber] = vaule1;
						break;
					case "HeroTeam":
						ReadXml.HeroTeam[RowNumber] = vaule1;
						break;
					case "HeroAttribute":
						ReadXml.HeroAttribute[RowNumber] = vaule1;
						break;
					case "HeroSkill1":
						ReadXml.HeroSkill1[RowNumber] = vaule1;
						break;
					case "HeroSkill2":
						ReadXml.HeroSkill2[RowNumber] = vaule1;
						break;
					case "HeroHeadImage":
						ReadXml.HeroHeadImage[RowNumber] = vaule2;
						break;
					case "HeroText":
						ReadXml.HeroText[RowNumber] = vaule2;
						break;
				}
                break;
            // HeroATKHP: only HeroATKHPText is a string column; the ID, attack and HP take vaule1.
            case 2:
				switch (ColumnName)
				{
					case "HeroATKHPID":
						ReadXml.HeroATKHPID[RowNumber] = vaule1;
						break;
					case "HeroATK":
						ReadXml.HeroATK[RowNumber] = vaule1;
						break;
					case "HeroHP":
						ReadXml.HeroHP[RowNumber] = vaule1;
						break;
					case "HeroATKHPText":
						ReadXml.HeroATKHPText[RowNumber] = vaule2;
						break;
				}
                break;
            // EquipATK: the ID and the min and max values take vaule1, and EquipATKText takes
            // vaule2.
            case 3:
				switch (ColumnName)
				{
					case "EquipATKID":
						ReadXml.EquipATKID[RowNumber] = vaule1;
						break;
					case "EquipATKMinVaule":
						ReadXml.EquipATKMinVaule[RowNumber] = vaule1;
						break;
					case "EquipATKMAXVaule":
						ReadXml.EquipATKMAXVaule[RowNumber] = vaule1;
						break;
					case "EquipATKText":
						ReadXml.EquipATKText[RowNumber] = vaule2;
						break;
				}
                break;
            // EquipHP mirrors EquipATK: three int columns, and the text column takes vaule2.
            case 4:
				switch (ColumnName)
				{
					case "EquipHPID":
						ReadXml.EquipHPID[RowNumber] = vaule1;
						break;
					case "EquipHPMinVaule":
						ReadXml.EquipHPMinVaule[RowNumber] = vaule1;
						break;
					case "EquipHPMAXVaule":
						ReadXml.EquipHPMAXVaule[RowNumber] = vaule1;
						break;
					case "EquipHPText":
						ReadXml.EquipHPText[RowNumber] = vaule2;
						break;
				}
                break;
            // EquipOtheAttributeVaule: the Name and Text columns take vaule2; the ID and the three
            // value columns take vaule1.
            case 5:
				switch (ColumnName)
				{
					case "EquipOtheAttributeVauleID":
						ReadXml.EquipOtheAttributeVauleID[RowNumber] = vaule1;
						break;
					case "EquipOtheAttributeVauleName":
						ReadXml.EquipOtheAttributeVauleName[RowNumber] = vaule2;
						break;
					case "EquipOtheAttributeVauleMinVaule":
						ReadXml.EquipOtheAttributeVauleMinVaule[RowNumber] = vaule1;
						break;
					case "EquipOtheAttributeVauleMAXVaule":
						ReadXml.EquipOtheAttributeVauleMAXVaule[RowNumber] = vaule1;
						break;
					case "EquipOtheAttributeVauleSumMAXVaule":
						ReadXml.EquipOtheAttributeVauleSumMAXVaule[RowNumber] = vaule1;
						break;
					case "EquipOtheAttributeVauleText":
						ReadXml.EquipOtheAttributeVauleText[RowNumber] = vaule2;
						break;
				}
                break;
            // CombatTatle: only the ID is an int; the name and text take vaule2.
            case 6:
				switch (ColumnName)
				{
					case "CombatTatleID":
						ReadXml.CombatTatleID[RowNumber] = vaule1;
						break;
					case "CombatTatleName":
						ReadXml.CombatTatleName[RowNumber] = vaule2;
						break;
					case "CombatTatleText":
						ReadXml.CombatTatleText[RowNumber] = vaule2;
						break;
				}
                break;
            // CombatNude: CombatNudeName, ComBatMapID and CombatNudeText take vaule2; the other
            // eleven columns take vaule1.
            case 7:
				switch (ColumnName)
				{
					case "CombatNudeID":
						ReadXml.CombatNudeID[RowNumber] = vaule1;
						break;
					case "CombatNudeSonID":
						ReadXml.CombatNudeSonID[RowNumber] = vaule1;
						break;
					case "CombatNudeName":
						ReadXml.CombatNudeName[RowNumber] = vaule2;
						break;
					case "CombatRecommend":
						ReadXml.CombatRecommend[RowNumber] = vaule1;
						break;
					case "ComBatMapID":
						ReadXml.ComBatMapID[RowNumber] = vaule2;
						break;
					case "CombatNudeEmenyID":
						ReadXml.CombatNudeEmenyID[RowNumber] = vaule1;
						break;
					case "CombatNudeDropLevelExp":
						ReadXml.CombatNudeDropLevelExp[RowNumber] = vaule1;
						break;
					case "CombatNudePubL":
						ReadXml.CombatNudePubL[RowNumber] = vaule1;
						break;
					case "CombatNudePubXL":
						ReadXml.CombatNudePubXL[RowNumber] = vaule1;
						break;
					case "CombatNudePubCL":
						ReadXml.CombatNudePubCL[RowNumber] = vaule1;
						break;
					case "CombatNudePubCXL":
						ReadXml.CombatNudePubCXL[RowNumber] = vaule1;
						break;
					case "CombatNudeDropPubMinNum":
						ReadXml.CombatNudeDropPubMinNum[RowNumber] = vaule1;
						break;
					case "CombatNudeDropPubMaxNum":
						ReadXml.CombatNudeDropPubMaxNum[RowNumber] = vaule1;
						break;
					case "CombatNudeText":
						ReadXml.CombatNudeText[RowNumber] = vaule2;
						break;
				}
                break;
            // HeroSuit: the name and text take vaule2; the ID, min and max take vaule1.
            case 8:
				switch (ColumnName)
				{
					case "HeroSuitID":
						ReadXml.HeroSuitID[RowNumber] = vaule1;
						break;
					case "HeroSuitName":
						ReadXml.HeroSuitName[RowNumber] = vaule2;
						break;
					case "HeroSuitMin":
						ReadXml.HeroSuitMin[RowNumber] = vaule1;
						break;
					case "HeroSuitMax":
						ReadXml.HeroSuitMax[RowNumber] = vaule1;
						break;
					case "HeroSuitText":
						ReadXml.HeroSuitText[RowNumber] = vaule2;
						break;
				}
                break;
            // HeroLevelExp: only HeroLevelText takes vaule2; the level and three experience
            // columns take vaule1.
            case 9:
				switch (ColumnName)
				{
					case "HeroLevelID":
						ReadXml.HeroLevelID[RowNumber] = vaule1;
						break;
					case "HeroLevelNeedExp":
						ReadXml.HeroLevelNeedExp[RowNumber] = vaule1;
						break;
					case "HeroLevelLostExp":
						ReadXml.HeroLevelLostExp[RowNumber] = vaule1;
						break;
					case "HeroLevelDropExp":
						ReadXml.HeroLevelDropExp[RowNumber] = vaule1;
						break;
					case "HeroLevelText":
						ReadXml.HeroLevelText[RowNumber] = vaule2;
						break;
				}
                break;
            // RewardGroup: six int columns take vaule1, and RewardGroupText takes vaule2.
            case 10:
				switch (ColumnName)
				{
					case "RewardGroupID":
						ReadXml.RewardGroupID[RowNumber] = vaule1;
						break;
					case "RewardGroupGroupID":
						ReadXml.RewardGroupGroupID[RowNumber] = vaule1;
						break;
					case "RewardGroupBagID":
						ReadXml.RewardGroupBagID[RowNumber] = vaule1;
						break;
					case "RewardGroupBagChance":
						ReadXml.RewardGroupBagChance[RowNumber] = vaule1;
						break;
					case "RewardGroupItemGroup":
						ReadXml.RewardGroupItemGroup[RowNumber] = vaule1;
						break;
					case "RewardGroupItemChance":
						ReadXml.RewardGroupItemChance[RowNumber] = vaule1;
						break;
					case "RewardGroupText":
						ReadXml.RewardGroupText[RowNumber] = vaule2;
						break;
				}
                break;
            // Skill: SkillName, SkillString, SkillIcon, SkillEffect and SkillText take vaule2; the
            // other sixteen columns take vaule1.
            case 11:
				switch (ColumnName)
				{
					case "SkillID":
						ReadXml.SkillID[RowNumber] = vaule1;
						break;
					case "SkillName":
						ReadXml.SkillName[RowNumber] = vaule2;
						break;
					case "SkillString":
						ReadXml.SkillString[RowNumber] = vaule2;
						break;
					case "SkillIcon":
						ReadXml.SkillIcon[RowNumber] = vaule2;
						break;
					case "SkillEffect":
						ReadXml.SkillEffect[RowNumber] = vaule2;
						break;
					case "SkillCD":
						ReadXml.SkillCD[RowNumber] = vaule1;
						break;
					case "SkillPower":
						ReadXml.SkillPower[RowNumber] = vaule1;
						break;
					case "SkillATKType":
						ReadXml.SkillATKType[RowNumber] = vaule1;
						break;
					case "SkillUseType":
						ReadXml.SkillUseType[RowNumber] = vaule1;
						break;
					case "SkillEffectType":
						ReadXml.SkillEffectType[RowNumber] = vaule1;
						break;
					case "SkillEffectVaule1":
						ReadXml.SkillEffectVaule1[RowNumber] = vaule1;
						break;
					case "SkillEffectVaule2":
						ReadXml.SkillEffectVaule2[RowNumber] = vaule1;
						break;
					case "SkillEffectVaule3":
						ReadXml.SkillEffectVaule3[RowNumber] = vaule1;
						break;
					case "SkillEffectVaule4":
						ReadXml.SkillEffectVaule4[RowNumber] = vaule1;
						break;
					case "SkillEffectVaule5":
						ReadXml.SkillEffectVaule5[RowNumber] = vaule1;
						break;
					case "SkillTargetType":
						ReadXml.SkillTargetType[RowNumber] = vaule1;
						break;
					case "SkillBuff1":
						ReadXml.SkillBuff1[RowNumber] = vaule1;
						break;
					case "SkillBuffTarget1":
						ReadXml.SkillBuffTarget1[RowNumber] = vaule1;
						break;
					case "SkillBuff2":
						ReadXml.SkillBuff2[RowNumber] = vaule1;
						break;
					case "SkillBuffTarget2":
						ReadXml.SkillBuffTarget2[RowNumber] = vaule1;
						break;
					case "SkillText":
						ReadXml.SkillText[RowNumber] = vaule2;
						break;
				}
                break;
            // Monster: ten int columns take vaule1, and MonsterText alone takes vaule2.
            case 12:
				switch (ColumnName)
				{
					case "MonsterGroupID":
						ReadXml.MonsterGroupID[RowNumber] = vaule1;
						break;
					case "MonsterNum":
						ReadXml.MonsterNum[RowNumber] = vaule1;
						break;
					case "MonsterHeroID":
						ReadXml.MonsterHeroID[RowNumber] = vaule1;
						break;
					case "MonsterATKCorrect":
						ReadXml.MonsterATKCorrect[RowNumber] = vaule1;
						break;
					case "MonsterHPCorrect":
						ReadXml.MonsterHPCorrect[RowNumber] = vaule1;
						break;
					case "MonsterSkillCorrectType":
						ReadXml.MonsterSkillCorrectType[RowNumber] = vaule1;
						break;
					case "MonsterSkillCorrect1":
						ReadXml.MonsterSkillCorrect1[RowNumber] = vaule1;
						break;
					case "MonsterSkillCorrect2":
						ReadXml.MonsterSkillCorrect2[RowNumber] = vaule1;
						break;
					case "MonsterSkillCorrect3":
						ReadXml.MonsterSkillCorrect3[RowNumber] = vaule1;
						break;
					case "MonsterSkillCorrect4":
						ReadXml.MonsterSkillCorrect4[RowNumber] = vaule1;
						break;
					case "MonsterText":
						ReadXml.MonsterText[RowNumber] = vaule2;
						break;
				}
                break;
            // Pub: three int columns and PubText, which takes vaule2.
            case 13:
				switch (ColumnName)
				{
					case "PubTypeID":
						ReadXml.PubTypeID[RowNumber] = vaule1;
						break;
					case "PubNum":
						ReadXml.PubNum[RowNumber] = vaule1;
						break;
					case "PubHeroID":
						ReadXml.PubHeroID[RowNumber] = vaule1;
						break;
					case "PubText":
						ReadXml.PubText[RowNumber] = vaule2;
						break;
				}
                break;
            // Buff: BuffName, BuffString, BuffIcon and BuffText take vaule2; the other fourteen
            // take vaule1.
            case 14:
				switch (ColumnName)
				{
					case "BuffID":
						ReadXml.BuffID[RowNumber] = vaule1;
						break;
					case "BuffName":
						ReadXml.BuffName[RowNumber] = vaule2;
						break;
					case "BuffString":
						ReadXml.BuffString[RowNumber] = vaule2;
						break;
					case "BuffIcon":
						ReadXml.BuffIcon[RowNumber] = vaule2;
						break;
					case "BuffEffectiveType":
						ReadXml.BuffEffectiveType[RowNumber] = vaule1;
						break;
					case "BuffEffectiveVaule":
						ReadXml.BuffEffectiveVaule[RowNumber] = vaule1;
						break;
					case "BuffTypeMaxTime":
						ReadXml.BuffTypeMaxTime[RowNumber] = vaule1;
						break;
					case "BuffMaxTime":
						ReadXml.BuffMaxTime[RowNumber] = vaule1;
						break;
					case "BuffType":
						ReadXml.BuffType[RowNumber] = vaule1;
						break;
					case "BuffVaule1":
						ReadXml.BuffVaule1[RowNumber] = vaule1;
						break;
					case "BuffVaule2":
						ReadXml.BuffVaule2[RowNumber] = vaule1;
						break;
					case "BuffVaule3":
						ReadXml.BuffVaule3[RowNumber] = vaule1;
						break;
					case "BuffVaule4":
						ReadXml.BuffVaule4[RowNumber] = vaule1;
						break;
					case "BuffVaule5":
						ReadXml.BuffVaule5[RowNumber] = vaule1;
						break;
					case "BuffGroup":
						ReadXml.BuffGroup[RowNumber] = vaule1;
						break;
					case "BuffLostGroup":
						ReadXml.BuffLostGroup[RowNumber] = vaule1;
						break;
					case "BuffLostGroupNum":
						ReadXml.BuffLostGroupNum[RowNumber] = vaule1;
						break;
					case "BuffText":
						ReadXml.BuffText[RowNumber] = vaule2;
						break;
				}
                break;
            // Task: TaskString, TaskString2 and TaskText take vaule2; the other seven take vaule1.
            case 15:
				switch (ColumnName)
				{
					case "TaskID":
						ReadXml.TaskID[RowNumber] = vaule1;
						break;
					case "TaskGroudID":
						ReadXml.TaskGroudID[RowNumber] = vaule1;
						break;
					case "TaskGroudLevel":
						ReadXml.TaskGroudLevel[RowNumber] = vaule1;
						break;
					case "TaskString":
						ReadXml.TaskString[RowNumber] = vaule2;
						break;
					case "TaskNeedType":
						ReadXml.TaskNeedType[RowNumber] = vaule1;
						break;
					case "TaskNeedVaule1":
						ReadXml.TaskNeedVaule1[RowNumber] = vaule1;
						break;
					case "TaskNeedVaule2":
						ReadXml.TaskNeedVaule2[RowNumber] = vaule1;
						break;
					case "TaskRewardID":
						ReadXml.TaskRewardID[RowNumber] = vaule1;
						break;
					case "TaskText":
						ReadXml.TaskText[RowNumber] = vaule2;
						break;
					case "TaskString2":
						ReadXml.TaskString2[RowNumber] = vaule2;
						break;
				}
                break;
            // Reward: ten int columns take vaule1, and RewardText takes vaule2.
            case 16:
				switch (ColumnName)
				{
					case "RewardID":
						ReadXml.RewardID[RowNumber] = vaule1;
						break;
					case "RewardType":
						ReadXml.RewardType[RowNumber] = vaule1;
						break;
					case "RewardVaule1":
						ReadXml.RewardVaule1[RowNumber] = vaule1;
						break;
					case "RewardVaule2":
						ReadXml.RewardVaule2[RowNumber] = vaule1;
						break;
					case "RewardVaule3":
						ReadXml.RewardVaule3[RowNumber] = vaule1;
						break;
					case "RewardVaule4":
						ReadXml.RewardVaule4[RowNumber] = vaule1;
						break;
					case "RewardVaule5":
						ReadXml.RewardVaule5[RowNumber] = vaule1;
						break;
					case "RewardVaule6":
						ReadXml.RewardVaule6[RowNumber] = vaule1;
						break;
					case "RewardVaule7":
						ReadXml.RewardVaule7[RowNumber] = vaule1;
						break;
					case "RewardVaule8":
						ReadXml.RewardVaule8[RowNumber] = vaule1;
						break;
					case "RewardText":
						ReadXml.RewardText[RowNumber] = vaule2;
						break;
				}
                break;
            // Recharge: the four string columns after RechargeID, plus RechargeText, take vaule2;
            // RechargeID and the six columns from RechargeType to RechargeFirstRewardID take
            // vaule1.
            case 17:
				switch (ColumnName)
				{
					case "RechargeID":
						ReadXml.RechargeID[RowNumber] = vaule1;
						break;
					case "RechargeAppleShopID":
						ReadXml.RechargeAppleShopID[RowNumber] = vaule2;
						break;
					case "RechargeTitleString":
						ReadXml.RechargeTitleString[RowNumber] = vaule2;
						break;
					case "RechargeString":
						ReadXml.RechargeString[RowNumber] = vaule2;
						break;
					case "RechargeFristString":
						ReadXml.RechargeFristString[RowNumber] = vaule2;
						break;
					case "RechargeType":
						ReadXml.RechargeType[RowNumber] = vaule1;
						break;
					case "RechargeRmbVaule":
						ReadXml.RechargeRmbVaule[RowNumber] = vaule1;
						break;
					case "RechargeTime":
						ReadXml.RechargeTime[RowNumber] = vaule1;
						break;
					case "RechargeTimeCD":
						ReadXml.RechargeTimeCD[RowNumber] = vaule1;
						break;
					case "RechargeRewardID":
						ReadXml.RechargeRewardID[RowNumber] = vaule1;
						break;
					case "RechargeFirstRewardID":
						ReadXml.RechargeFirstRewardID[RowNumber] = vaule1;
						break;
					case "RechargeText":
						ReadXml.RechargeText[RowNumber] = vaule2;
						break;
				}
                break;
            // NewTalk: NewTalkString and NewTalkText take vaule2; the other six take vaule1.
            case 18:
				switch (ColumnName)
				{
					case "NewTalkGroudID":
						ReadXml.NewTalkGroudID[RowNumber] = vaule1;
						break;
					case "NewTalkLevel":
						ReadXml.NewTalkLevel[RowNumber] = vaule1;
						break;
					case "NewTalkString":
						ReadXml.NewTalkString[RowNumber] = vaule2;
						break;
					case "NewTalkNextType":
						ReadXml.NewTalkNextType[RowNumber] = vaule1;
						break;
					case "NewTalkSaveState":
						ReadXml.NewTalkSaveState[RowNumber] = vaule1;
						break;
					case "NewTalkMaskID1":
						ReadXml.NewTalkMaskID1[RowNumber] = vaule1;
						break;
					case "NewTalkMaskID2":
						ReadXml.NewTalkMaskID2[RowNumber] = vaule1;
						break;
					case "NewTalkText":
						ReadXml.NewTalkText[RowNumber] = vaule2;
						break;
				}
                break;
            // RedeemCode: the ID, reward ID and TimeState take vaule1, and only RedeemCodeText
            // takes vaule2.
            case 19:
				switch (ColumnName)
				{
					case "RedeemCodeID":
						ReadXml.RedeemCodeID[RowNumber] = vaule1;
						break;
					case "RedeemCodeRewardID":
						ReadXml.RedeemCodeRewardID[RowNumber] = vaule1;
						break;
					case "TimeState":
						ReadXml.TimeState[RowNumber] = vaule1;
						break;
					case "RedeemCodeText":
						ReadXml.RedeemCodeText[RowNumber] = vaule2;
						break;
				}
                break;
        }
    }

    /// <summary>
    /// Allocates fresh arrays for one table, each of length RowNumber, replacing any earlier arrays
    /// so their values are lost. Int entries start at 0 and string entries at null, and that is
    /// what remains for any column Read skips. ReadTextRow calls this before Read fills the arrays,
    /// and the case numbers must match SaveTabl's. An unknown table number allocates nothing, and a
    /// negative RowNumber makes the allocation throw.
    /// </summary>
    public static void Chushihua(int inputTxtID, int RowNumber)
    {
        switch (inputTxtID)
        {
            // Ten arrays, one per name in HeroTitleStruct; all must share RowNumber so that a row
            // index is valid in each.
            case 1:
                ReadXml.HeroID = new int[RowNumber];
                ReadXml.HeroName = new string[RowNumber];
                ReadXml.HeroATKType = new int[RowNumber];
                ReadXml.HeroElement = new int[RowNumber];
                ReadXml.HeroTeam = new int[RowNumber];
                ReadXml.HeroAttribute = new int[RowNumber];
                ReadXml.HeroSkill1 = new int[RowNumber];
                ReadXml.HeroSkill2 = new int[RowNumber];
                ReadXml.HeroHeadImage = new string[RowNumber];
                ReadXml.HeroText = new string[RowNumber];
                break;
            case 2:
                ReadXml.HeroATKHPID = new int[RowNumber];
                ReadXml.HeroATK = new int[RowNumber];
                ReadXml.HeroHP = new int[RowNumber];
                ReadXml.HeroATKHPText = new string[RowNumber];
                break;
            case 3:
                ReadXml.EquipATKID = new int[RowNumber];
                ReadXml.EquipATKMinVaule = new int[RowNumber];
                ReadXml.EquipATKMAXVaule = new int[RowNumber];
                ReadXml.EquipATKText = new string[RowNumber];
                break;
            case 4:
                ReadXml.EquipHPID = new int[RowNumber];
                ReadXml.EquipHPMinVaule = new int[RowNumber];
                ReadXml.EquipHPMAXVaule = new int[RowNumber];
                ReadXml.EquipHPText = new string[RowNumber];
                break;
            case 5:
                ReadXml.EquipOtheAttributeVauleID = new int[RowNumber];
                ReadXml.EquipOtheAttributeVauleName = new string[RowNumber];
                ReadXml.EquipOtheAttributeVauleMinVaule = new int[RowNumber];
                ReadXml.EquipOtheAttributeVauleMAXVaule = new int[RowNumber];
                ReadXml.EquipOtheAttributeVauleSumMAXVaule = new int[RowNumber];
                ReadXml.EquipOtheAttributeVauleText = new string[RowNumber];
                break;
            case 6:
                ReadXml.CombatTatleID = new int[RowNumber];
                ReadXml.CombatTatleName = new string[RowNumber];
                ReadXml.CombatTatleText = new string[RowNumber];
                break;
            // Fourteen arrays, including ComBatMapID as a string array, matching the string
            // routing in SaveTabl's case 7.
            case 7:
                ReadXml.CombatNudeID = new int[RowNumber];
                ReadXml.CombatNudeSonID = new int[RowNumber];
                ReadXml.CombatNudeName = new string[RowNumber];
                ReadXml.CombatRecommend = new int[RowNumber];
                ReadXml.ComBatMapID = new string[RowNumber];
                ReadXml.CombatNudeEmenyID = new int[RowNumber];
                ReadXml.CombatNudeDropLevelExp = new int[RowNumber];
                ReadXml.CombatNudePubL = new int[RowNumber];
                ReadXml.CombatNudePubXL = new int[RowNumber];
                ReadXml.CombatNudePubCL = new int[RowNumber];
                ReadXml.CombatNudePubCXL = new int[RowNumber];
                ReadXml.CombatNudeDropPubMinNum = new int[RowNumber];
                ReadXml.CombatNudeDropPubMaxNum = new int[RowNumber];
                ReadXml.CombatNudeText = new string[RowNumber];
                break;
            case 8:
                ReadXml.HeroSuitID = new int[RowNumber];
                ReadXml.HeroSuitName = new string[RowNumber];
                ReadXml.HeroSuitMin = new int[RowNumber];
                ReadXml.HeroSuitMax = new int[RowNumber];
                ReadXml.HeroSuitText = new string[RowNumber];
                break;
            case 9:
                ReadXml.HeroLevelID = new int[RowNumber];
                ReadXml.HeroLevelNeedExp = new int[RowNumber];
                ReadXml.HeroLevelLostExp = new int[RowNumber];
                ReadXml.HeroLevelDropExp = new int[RowNumber];
                ReadXml.HeroLevelText = new string[RowNumber];
                break;
            case 10:
                ReadXml.RewardGroupID = new int[RowNumber];
                ReadXml.RewardGroupGroupID = new int[RowNumber];
                ReadXml.RewardGroupBagID = new int[RowNumber];
                ReadXml.RewardGroupBagChance = new int[RowNumber];
                ReadXml.RewardGroupItemGroup = new int[RowNumber];
                ReadXml.RewardGroupItemChance = new int[RowNumber];
                ReadXml.RewardGroupText = new string[RowNumber];
                break;
            // Twenty-one arrays for Skill. The allocation order here does not matter, since each
            // array is a separate field.
            case 11:
                ReadXml.SkillID = new int[RowNumber];
                ReadXml.SkillName = new string[RowNumber];
                ReadXml.SkillString = new string[RowNumber];
                ReadXml.SkillIcon = new string[RowNumber];
                ReadXml.SkillCD = new int[RowNumber];
                ReadXml.SkillEffect = new string[RowNumber];
                ReadXml.SkillPower = new int[RowNumber];
                ReadXml.SkillATKType = new int[RowNumber];
                ReadXml.SkillUseType = new int[RowNumber];
                ReadXml.SkillEffectType = new int[RowNumber];
                ReadXml.SkillEffectVaule1 = new int[RowNumber];
                ReadXml.SkillEffectVaule2 = new int[RowNumber];
                ReadXml.SkillEffectVaule3 = new int[RowNumber];
                ReadXml.SkillEffectVaule4 = new int[RowNumber];
                ReadXml.SkillEffectVaule5 = new int[RowNumber];
                ReadXml.SkillTargetType = new int[RowNumber];
                ReadXml.SkillBuff1 = new int[RowNumber];
                ReadXml.SkillBuffTarget1 = new int[RowNumber];
                ReadXml.SkillBuff2 = new int[RowNumber];
                ReadXml.SkillBuffTarget2 = new int[RowNumber];
                ReadXml.SkillText = new string[RowNumber];
                break;
            case 12:
                ReadXml.MonsterGroupID = new int[RowNumber];
                ReadXml.MonsterNum = new int[RowNumber];
                ReadXml.MonsterHeroID = new int[RowNumber];
                ReadXml.MonsterATKCorrect = new int[RowNumber];
                ReadXml.MonsterHPCorrect = new int[RowNumber];
                ReadXml.MonsterSkillCorrectType = new int[RowNumber];
                ReadXml.MonsterSkillCorrect1 = new int[RowNumber];
                ReadXml.MonsterSkillCorrect2 = new int[RowNumber];
                ReadXml.MonsterSkillCorrect3 = new int[RowNumber];
                ReadXml.MonsterSkillCorrect4 = new int[RowNumber];
                ReadXml.MonsterText = new string[RowNumber];
                break;
            case 13:
                ReadXml.PubTypeID = new int[RowNumber];
                ReadXml.PubNum = new int[RowNumber];
                ReadXml.PubHeroID = new int[RowNumber];
                ReadXml.PubText = new string[RowNumber];
                break;
            // Eighteen arrays for Buff; any name added to BuffTitleStruct needs an array allocated
            // here as well as a case in SaveTabl.
            case 14:
                ReadXml.BuffID = new int[RowNumber];
                ReadXml.BuffName = new string[RowNumber];
                ReadXml.BuffString = new string[RowNumber];
                ReadXml.BuffIcon = new string[RowNumber];
                ReadXml.BuffEffectiveType = new int[RowNumber];
                ReadXml.BuffEffectiveVaule = new int[RowNumber];
                ReadXml.BuffTypeMaxTime = new int[RowNumber];
                ReadXml.BuffMaxTime = new int[RowNumber];
                ReadXml.BuffType = new int[RowNumber];
                ReadXml.BuffVaule1 = new int[RowNumber];
                ReadXml.BuffVaule2 = new int[RowNumber];
                ReadXml.BuffVaule3 = new int[RowNumber];
                ReadXml.BuffVaule4 = new int[RowNumber];
                ReadXml.BuffVaule5 = new int[RowNumber];
                ReadXml.BuffGroup = new int[RowNumber];
                ReadXml.BuffLostGroup = new int[RowNumber];
                ReadXml.BuffLostGroupNum = new int[RowNumber];
                ReadXml.BuffText = new string[RowNumber];
                break;
            case 15:
                ReadXml.TaskID = new int[RowNumber];
                ReadXml.TaskGroudID = new int[RowNumber];
                ReadXml.TaskGroudLevel = new int[RowNumber];
                ReadXml.TaskString = new string[RowNumber];
                ReadXml.TaskNeedType = new int[RowNumber];
                ReadXml.TaskNeedVaule1 = new int[RowNumber];
                ReadXml.TaskNeedVaule2 = new int[RowNumber];
                ReadXml.TaskRewardID = new int[RowNumber];
                ReadXml.TaskString2 = new string[RowNumber];
                ReadXml.TaskText = new string[RowNumber];
                break;
            case 16:
                ReadXml.RewardID = new int[RowNumber];
                ReadXml.RewardType = new int[RowNumber];
                ReadXml.RewardVaule1 = new int[RowNumber];
                ReadXml.RewardVaule2 = new int[RowNumber];
                ReadXml.RewardVaule3 = new int[RowNumber];
                ReadXml.RewardVaule4 = new int[RowNumber];
                ReadXml.RewardVaule5 = new int[RowNumber];
                ReadXml.RewardVaule6 = new int[RowNumber];
                ReadXml.RewardVaule7 = new int[RowNumber];
                ReadXml.RewardVaule8 = new int[RowNumber];
                ReadXml.RewardText = new string[RowNumber];
                break;
            case 17:
                ReadXml.RechargeID = new int[RowNumber];
                ReadXml.RechargeAppleShopID = new string[RowNumber];
                ReadXml.RechargeTitleString = new string[RowNumber];
                ReadXml.RechargeString = new string[RowNumber];
                ReadXml.RechargeFristString = new string[RowNumber];
                ReadXml.RechargeType = new int[RowNumber];
                ReadXml.RechargeRmbVaule = new int[RowNumber];
                ReadXml.RechargeTime = new int[RowNumber];
                ReadXml.RechargeTimeCD = new int[RowNumber];
                ReadXml.RechargeRewardID = new int[RowNumber];
                ReadXml.RechargeFirstRewardID = new int[RowNumber];
                ReadXml.RechargeText = new string[RowNumber];
                break;
            case 18:
                ReadXml.NewTalkGroudID = new int[RowNumber];
                ReadXml.NewTalkLevel = new int[RowNumber];
                ReadXml.NewTalkString = new string[RowNumber];
                ReadXml.NewTalkNextType = new int[RowNumber];
                ReadXml.NewTalkSaveState = new int[RowNumber];
                ReadXml.NewTalkMaskID1 = new int[RowNumber];
                ReadXml.NewTalkMaskID2 = new int[RowNumber];
                ReadXml.NewTalkText = new string[RowNumber];
                break;
            // Four arrays, with TimeState allocated alongside the RedeemCode ones.
            case 19:
                ReadXml.RedeemCodeID = new int[RowNumber];
                ReadXml.RedeemCodeRewardID = new int[RowNumber];
                ReadXml.TimeState = new int[RowNumber];
                ReadXml.RedeemCodeText = new string[RowNumber];
                break;
        }
    }
    /// <summary>
    /// Flattens a table's text into one cell list and leaves it in TableTmp1. It returns nothing,
    /// so the caller must read TableTmp1 before the next split overwrites it.
    /// </summary>
    public static void SplitTable(string TableValue)
    {
        // TrimEnd strips every trailing newline and one is added back, so the split always ends
        // with exactly one empty entry. For "A\tB\nC\tD\n\n" this gives A, B, C, D and an empty
        // entry. Only tab and newline separate cells: a blank line inside the text adds an empty
        // cell that shifts every later column, and any other character, carriage return included,
        // stays in the cell text.
        TableTmp = (TableValue.TrimEnd('\n') + "\n").Split('\t','\n');
        // Length minus one drops that final empty entry. Empty text splits into two empty entries,
        // so TableTmp1 keeps one.
        TableTmp1 = new string[TableTmp.Length - 1];
        for (int i = 0; i < TableTmp.Length-1; i++)
        {
            TableTmp1[i] = TableTmp[i];
        }
    }

    /// <summary>
    /// Sizes a table's arrays from its cell count, then parses the cells into them through Read.
    /// </summary>
    public static void ReadTextRow(int inputTxtID,string[] value,string[] TableTitleValue)
    {
        int ColumnNumber = 0;
        int LineNumber = 0;
        // The column count comes from the title struct, not from the file, so a file with a
        // different number of columns is read out of step.
        ColumnNumber = TableTitleValue.Length;
        // Integer division, so the cell count must be a multiple of ColumnNumber. For example, 22
        // cells with 4 columns give 5 lines and arrays of 3, but cells 20 and 21 then land in Row
        // 3, past the end, and SaveTabl throws.
        LineNumber = (value.Length / ColumnNumber);
        // The loop acts only when j is 0, so Chushihua runs exactly once per call, whatever the
        // column count.
        for (int j = 0; j < ColumnNumber; j++)
        {
            if (j == 0)
            {
                // Two lines are headers, hence minus two: 5 lines give arrays of 3, exactly 2
                // lines give empty arrays, and fewer than 2 make the length negative so the
                // allocation throws.
                ReadXml.Chushihua(inputTxtID, LineNumber - 2);
            }
            
        }
        // Read receives LineNumber and ColumnNumber, but its loop is bounded by value.Length.
        Read(inputTxtID,value, LineNumber, ColumnNumber, TableTitleValue);
    }

    /// <summary>
    /// Walks the flat cell list row by row and sends each data cell to SaveTabl with its row index
    /// and column name. The first row supplies each column's type tag, the second row is skipped,
    /// and data rows start at the third.
    /// </summary>
    public static void Read(int TableID,string[] value, int LineNumber, int ColumnNumber,string[] TitleValue)
    {
        // Row starts at -1 because the first data cell, where i % ColumnNumber == 0, raises it to
        // 0 before any store.
        int Row = -1;
        for (int i = 0; i < value.Length; i++)
        {
            // Skips indices 0 to 2*ColumnNumber - 1, the two header rows. With 4 columns, i from 0
            // to 7 is skipped, and i = 8 is data row 0, column 0.
            if (i > ColumnNumber * 2 - 1)
            {
                // Each time i wraps to column 0 a new data row begins; with 4 columns, i = 12
                // makes Row 1 and i = 16 makes Row 2.
                if (i % ColumnNumber == 0)
                {
                    Row = Row + 1;
                }
                // value[i % ColumnNumber] is the same column's cell in the first row, its type
                // tag. The comparison is exact, so case and surrounding spaces must match.
                if (value[i % ColumnNumber] == "INT")
                {
                    // int.Parse throws on an empty or non-numeric cell, which ends LoadTable
                    // before load is set.
                    ReadXml.SaveTabl(TableID, Row, TitleValue[i % ColumnNumber], int.Parse(value[i]), string.Empty);
                }
                else if (value[i % ColumnNumber] == "STRING")
                {
                    // The 5 fills the unused int argument; string fields ignore it.
                    ReadXml.SaveTabl(TableID, Row, TitleValue[i % ColumnNumber], 5, value[i]);
                }
                else
                {
                    // Columns tagged with anything else are never stored, so their entries keep
                    // Chushihua's 0 or null.
                    continue;
                }
            }
        }

    }

    /// <summary>
    /// Loads all nineteen tables in a fixed order on the first call and does nothing on later
    /// calls.
    /// </summary>
    public static void LoadTable()
    {
        // load is set only after the last table. A throw in any table leaves it at 0, so the next
        // call restarts from the Hero table and reallocates arrays that were already filled.
        if (load == 0)
        {
            /// <summary>
            /// 英雄表
            /// </summary>
            HeroTextAsset = Resources.Load("data/Hero") as TextAsset; //表格v
            // Resources.Load returns null for a missing asset, and as returns null for a
            // non-TextAsset, so this ToString call would then throw. The path is relative to a
            // Resources folder.
            string TableValue = HeroTextAsset.ToString();
            // SplitTable writes TableTmp1, which the next line reads. The pair must stay together,
            // since the next table's split overwrites the buffer.
            SplitTable(TableValue);
            ReadTextRow(HeroTableID, TableTmp1, HeroTitleStruct);

            /// <summary>
            /// 英雄属性表
            /// </summary>
            HeroATKHPTextAsset = Resources.Load("data/HeroATKHP") as TextAsset; //表格v
            // TableValue is reused for every table. Each block repeats the load, split and parse
            // steps with its own asset path, table number and column list.
            TableValue = HeroATKHPTextAsset.ToString();
            SplitTable(TableValue);
            ReadTextRow(HeroATKHPTableID, TableTmp1, HeroATKHPTitleStruct);

            /// <summary>
            /// 装备攻击表
            /// </summary>
            EquipATKTextAsset = Resources.Load("data/EquipATK") as TextAsset; //表格v
            TableValue = EquipATKTextAsset.ToString();
            SplitTable(TableValue);
            // Table number 3 routes to case 3 in both Chushihua and SaveTabl, paired here with the
            // four-column EquipATK struct.
            ReadTextRow(EquipATKTableID, TableTmp1, EquipATKTitleStruct);

            /// <summary>
            /// 装备生命表
            /// </summary>
            EquipHPTextAsset = Resources.Load("data/EquipHP") as TextAsset; //表格v
            TableValue = EquipHPTextAsset.ToString();
            SplitTable(TableValue);
            ReadTextRow(EquipHPTableID, TableTmp1, EquipHPTitleStruct);

            /// <summary>
            /// 装备其他属性表
            /// </summary>
            EquipOtheAttributeVauleTextAsset = Resources.Load("data/EquipOtheAttributeVaule") as TextAsset; //表格v
            TableValue = EquipOtheAttributeVauleTextAsset.ToString();
            SplitTable(TableValue);
            ReadTextRow(EquipOtheAttributeVauleTableID, TableTmp1, EquipOtheAttributeVauleTitleStruct);

            /// <summary>
            /// 关卡大类表
            /// </summary>
            CombatTatleTextAsset = Resources.Load("data/CombatTatle") as TextAsset; //表格v
            TableValue = CombatTatleTextAsset.ToString();
            SplitTable(TableValue);
            ReadTextRow(CombatTatleTableID, TableTmp1, CombatTatleTitleStruct);

            /// <summary>
            /// 关卡小关表
            /// </summary>
            CombatNudeTextAsset = Resources.Load("data/CombatNude") as TextAsset; //表格v
            TableValue = CombatNudeTextAsset.ToString();
            SplitTable(TableValue);
            // CombatNude's fourteen-column struct sets its cell grouping: cells 0 to 27 are
            // headers, and data starts at cell 28.
            ReadTextRow(CombatNudeTableID, TableTmp1, CombatNudeTitleStruct);

            /// <summary>
            /// 英雄套装表
            /// </summary>
            HeroSuitTextAsset = Resources.Load("data/HeroSuit") as TextAsset; //表格v
            TableValue = HeroSuitTextAsset.ToString();
            SplitTable(TableValue);
            ReadTextRow(HeroSuitTableID, TableTmp1, HeroSuitTitleStruct);

            /// <summary>
            /// 英雄等级经验
            /// </summary>
            HeroLevelExpTextAsset = Resources.Load("data/HeroLevelExp") as TextAsset; //表格v
            TableValue = HeroLevelExpTextAsset.ToString();
            SplitTable(TableValue);
            ReadTextRow(HeroLevelExpTableID, TableTmp1, HeroLevelExpTitleStruct);

            /// <summary>
            /// 道具掉落组表
            /// </summary>
            RewardGroupTextAsset = Resources.Load("data/RewardGroup") as TextAsset; //表格v
            TableValue = RewardGroupTextAsset.ToString();
            SplitTable(TableValue);
            ReadTextRow(RewardGroupTableID, TableTmp1, RewardGroupTitleStruct);

            /// <summary>
            /// 技能表
            /// </summary>
            SkillTextAsset = Resources.Load("data/Skill") as TextAsset; //表格v
            TableValue = SkillTextAsset.ToString();
            SplitTable(TableValue);
            // Skill's twenty-one columns mean 42 header cells come before the first data cell.
            ReadTextRow(SkillTableID, TableTmp1, SkillTitleStruct);

            /// <summary>
            /// 怪物表
            /// </summary>
            MonsterTextAsset = Resources.Load("data/Monster") as TextAsset; //表格v
            TableValue = MonsterTextAsset.ToString();
            SplitTable(TableValue);
            ReadTextRow(MonsterTableID, TableTmp1, MonsterTitleStruct);

            /// <summary>
            /// 道具表
            /// </summary>
            PubTextAsset = Resources.Load("data/Pub") as TextAsset; //表格v
            TableValue = PubTextAsset.ToString();
            SplitTable(TableValue);
            ReadTextRow(PubTableID, TableTmp1, PubTitleStruct);

            /// <summary>
            ///Buff表
            /// </summary>
            BuffTextAsset = Resources.Load("data/Buff") as TextAsset; //表格
            TableValue = BuffTextAsset.ToString();
            SplitTable(TableValue);
            // Buff uses table number 14; its parse fails if data/Buff does not hold eighteen cells
            // per line.
            ReadTextRow(BuffTableID, TableTmp1, BuffTitleStruct);

            /// <summary>
            /// 任务表
            /// </summary>
            TaskTextAsset = Resources.Load("data/Task") as TextAsset; //表格v
            TableValue = TaskTextAsset.ToString();
            SplitTable(TableValue);
            ReadTextRow(TaskTableID, TableTmp1, TaskTitleStruct);

            /// <summary>
            ///奖励表
            /// </summary>
            RewardTextAsset = Resources.Load("data/Reward") as TextAsset; //表格
            TableValue = RewardTextAsset.ToString();
            SplitTable(TableValue);
            ReadTextRow(RewardTableID, TableTmp1, RewardTitleStruct);

            /// <summary>
            ///充值表
            /// </summary>
            RechargeTextAsset = Resources.Load("data/Recharge") as TextAsset; //表格
            TableValue = RechargeTextAsset.ToString();
            SplitTable(TableValue);
            ReadTextRow(RechargeTableID, TableTmp1, RechargeTitleStruct);

            /// <summary>
            ///新手引导表
            /// </summary>
            NewTalkTextAsset = Resources.Load("data/NewTalk") as TextAsset; //表格
            TableValue = NewTalkTextAsset.ToString();
            SplitTable(TableValue);
            ReadTextRow(NewTalkTableID, TableTmp1, NewTalkTitleStruct);

            /// <summary>
            ///兑换码表
            /// </summary>
            RedeemCodeTextAsset = Resources.Load("data/RedeemCode") as TextAsset; //表格
            TableValue = RedeemCodeTextAsset.ToString();
            SplitTable(TableValue);
            // RedeemCode is the last table, so its arrays are filled only if every earlier table
            // parsed without throwing.
            ReadTextRow(RedeemCodeTableID, TableTmp1, RedeemCodeTitleStruct);

            // Logged once, after every table has parsed without throwing.
            Debug.Log("test-------------------------------------------------------------------------------");
            // Later calls skip the whole block, so the arrays are not rebuilt even if the assets
            // change.
            load = 1;
        }
    }

    /// <summary>
    /// Unity calls this each frame on an attached instance. It does nothing; loading happens only
    /// through the static LoadTable.
    /// </summary>
    void Update()
    {
    }

}

/*
 * Saves and restores player progress as text files in Application.persistentDataPath, using
 * PlayerInfo's static fields as both the source and the destination. A save rewrites the main file
 * as a series of lines, each a numeric record tag followed by fields that each end in ±. A load
 * reads the file back, splits each non-empty line, and dispatches on the tag to a loader that
 * reads fields by position in the same order they were written. Record order matters: equipment
 * lines come before hero lines and completed-task lines before task lines, because hero and task
 * loading rely on those being restored first. A second, single-line file holds stamina values and
 * a clock timestamp and has its own save and load pair.
 */
using System;
using System.IO;
using System.Collections;
using UnityEngine;

public class SaveBattle : MonoBehaviour {

	/// <summary>
	/// Main save file name; every main-file save, load and delete joins it to
	/// Application.persistentDataPath with "//".
	/// </summary>
	public string SaveTextName = "freesavevaule1006.txt" ;
	/// <summary>
	/// Name of the separate stamina and timestamp file, used only by the TiLi methods.
	/// </summary>
	public string SaveTiLiTextName = "tfreetili1002.txt" ;

	/// <summary>
	/// Re-entry flag for SaveFile. It is 1 while the main file is being written, so a repeated call
	/// during a save does nothing.
	/// </summary>
	public int savestate = 0 ;
	/// <summary>
	/// Re-entry flag for LoadFile. It is reset in the finally block, so it returns to 0 even if
	/// parsing throws.
	/// </summary>
	public int Loadstate = 0 ;

	/// <summary>
	/// Guard shared by SaveTiLiTimeFile and LoadTiLiFile, so a stamina save and a stamina load
	/// cannot overlap.
	/// </summary>
	public int saveTilistate = 0 ;
	public int LoadTilistate = 0 ;

	public GameObject PlayerPoint;

	/// <summary>
	/// Writer shared by every Save* record method. It is valid only between CreateText and Close in
	/// SaveFile, so those methods must not be called on their own.
	/// </summary>
	public StreamWriter sw ;
	public string Path;
	/// <summary>
	/// Target of the next main save. SaveFile reads it, so SaveButton or DeleteSave must set it
	/// first.
	/// </summary>
	public FileInfo t ;

	/// <summary>
	/// Writer for the stamina file, open only inside SaveTiLiTimeFile.
	/// </summary>
	public StreamWriter TiLiTimesw ;
	public string TiLiTimePath;
	public FileInfo TiLiTimet ;

	/// <summary>
	/// CreateText creates or truncates the file, and the writer is closed at once, leaving an empty
	/// file. A later LoadFile finds the file, skips every line as empty and restores nothing, but
	/// still runs LoadFinsh.
	/// </summary>
	public void DeleteSave()
	{
		t = new FileInfo(Application.persistentDataPath+"//"+SaveTextName);
		sw = t.CreateText();
		sw.Close();

	}

	/// <summary>
	/// Builds the full path and file handle, then writes everything. This is the entry point that
	/// prepares t before SaveFile uses it.
	/// </summary>
	public void SaveButton()
	{
		Path = Application.persistentDataPath+"//"+SaveTextName;
		t = new FileInfo(Path);
		SaveFile();
		
	}


	
	public void SaveFile()
	{
		// Skipped entirely if a save is already in progress.
		if (savestate == 0) {
			savestate = 1;
			// Both branches call CreateText, which creates a missing file or truncates an existing
			// one, so each save rewrites the whole file.
			if (!t.Exists)
			{
				sw = t.CreateText();
			}
			else
			{
				sw = t.CreateText();
			}
			// Call order sets record order in the file: player (0), pubs (1), equipment (3),
			// heroes (2), completed tasks (4), tasks (5), redeem codes (6), money (7). Equipment
			// precedes heroes, and 4 precedes 5, because LoadHeroList and LoadTask read state that
			// the earlier records restore.
			SavePlayerinfo();
			SavePubVauleList();
			SaveEquipList();
			SaveHeroList();
			SaveTaskOver();
			SaveTask();
			SaveRedeecodeUseList();
			SaveMoneyList();

			sw.Close();
			sw.Dispose();
			savestate = 0;		
		}

	}

	/// <summary>
	/// Writes one record tagged 7 holding every money value, each followed by ±. For example, the
	/// list {100,200} gives the line "7±100±200±".
	/// </summary>
	public void SaveMoneyList()
	{
		// Each record starts with WriteLine("") to end the previous line, so the file begins with
		// a blank line that LoadFile skips.
		sw.WriteLine("");
		sw.Write("7"+"±");
		
		for(int i=0;i<PlayerInfo.moneylist.Count;i++)
		{
			sw.Write(PlayerInfo.moneylist[i]+"±");
		}
	}

	/// <summary>
	/// Record 6 holds each redeem-code entry as text. An empty list still yields the line "6±".
	/// </summary>
	public void SaveRedeecodeUseList()
	{
		sw.WriteLine("");
		sw.Write("6"+"±");
		
		for(int i=0;i<PlayerInfo.RedeecodeUseList.Count;i++)
		{
			sw.Write(PlayerInfo.RedeecodeUseList[i]+"±");
		}
	}



	/// <summary>
	/// Writes one line per active task, tagged 5, with its ID, current value and state. With no
	/// tasks, no 5 lines are written.
	/// </summary>
	public void SaveTask()
	{

		for(int i=0;i<PlayerInfo.TaskList.Count;i++)
		{
			sw.WriteLine("");
			sw.Write("5"+"±");
			sw.Write(((TaskVaule)PlayerInfo.TaskList[i]).TaskID+"±");
			sw.Write(((TaskVaule)PlayerInfo.TaskList[i]).TaskNowVaule+"±");
			sw.Write(((TaskVaule)PlayerInfo.TaskList[i]).State+"±");
		}
	}

	/// <summary>
	/// A single record 4 lists every completed task ID. It is written before the task lines because
	/// LoadTask drops any task whose ID appears here.
	/// </summary>
	public void SaveTaskOver()
	{
		sw.WriteLine("");

		sw.Write("4"+"±");

		for(int i=0;i<PlayerInfo.TaskOver.Count;i++)
		{
			sw.Write((int)PlayerInfo.TaskOver[i]+"±");
		}
	}

	/// <summary>
	/// Record 0 holds fixed-position player fields. LoadPlayerMain reads the same fields in the
	/// same order and uses the current lengths of PubListNum and the recharge arrays. Any field
	/// added or moved here must change there too, and those array lengths must match between save
	/// and load.
	/// </summary>
	public void SavePlayerinfo()
	{
		sw.WriteLine("");
		sw.Write("0"+"±");
		for(int i=0;i<PlayerInfo.PubListNum.Length;i++)
		{
			sw.Write(PlayerInfo.PubListNum[i]+"±");
		}

		sw.Write(PlayerInfo.DeskOpenState[0]+"±");
		sw.Write(PlayerInfo.DeskOpenState[1]+"±");
		sw.Write(PlayerInfo.DeskOpenState[2]+"±");
		sw.Write(PlayerInfo.DeskOpenState[3]+"±");

		sw.Write(PlayerInfo.PubLevel+"±");

		sw.Write(PlayerInfo.PlayerRMB+"±");

		sw.Write(PlayerInfo.OpenBagPageNum+"±");

		sw.Write(PlayerInfo.PlayerTeamList[0]+"±");
		sw.Write(PlayerInfo.PlayerTeamList[1]+"±");
		sw.Write(PlayerInfo.PlayerTeamList[2]+"±");

		sw.Write(PlayerInfo.HeroSumNum+"±");
		

		sw.Write(PlayerInfo.PlayerBestCombatNudeID+"±");
		sw.Write(PlayerInfo.PlayerBestCombatNudeSonID+"±");

		sw.Write(PlayerInfo.RechargeRmbNum+"±");

		// RechargeOverID is the only variable-length list in this record, so its count is written
		// first to tell the loader how many IDs follow.
		sw.Write(PlayerInfo.RechargeOverID.Count+"±");
		for(int i=0 ; i <PlayerInfo.RechargeOverID.Count ;i++)
		{
			sw.Write((int)PlayerInfo.RechargeOverID[i] + "±");
		}

		for(int i=0 ; i <PlayerInfo.RechargeMonthState.Length ;i++)
		{
			sw.Write(PlayerInfo.RechargeMonthState[i] + "±");
		}
		
		for(int i=0 ; i <PlayerInfo.RechargeMonthTime.Length ;i++)
		{
			sw.Write(PlayerInfo.RechargeMonthTime[i] + "±");
		}

		for(int i=0 ; i <PlayerInfo.RechargeDayState.Length ;i++)
		{
			sw.Write(PlayerInfo.RechargeDayState[i] + "±");
		}
		for(int i=0 ; i <PlayerInfo.RechargeDayTime.Length ;i++)
		{
			sw.Write(PlayerInfo.RechargeDayTime[i] + "±");
		}

		sw.Write(PlayerInfo.NewTalkGroudid + "±");
		sw.Write(PlayerInfo.NewTalkLevel + "±");

		sw.Write(PlayerInfo.Music1 + "±");
		sw.Write(PlayerInfo.Music2 + "±");

		// The settings label shows the current ID before the check below, and is refreshed again
		// if a new ID is generated.
		PlayerInfo.GameUI.SettingUiOBJ.SettingComputer.text = "ID:"+ PlayerInfo.ComputerID;
		// ComputerID is generated on the first save where it is still 0. RandomNum draws a number
		// between 100000 and 999999, which is shown on the label and stored, so later saves keep
		// the same ID.
		if ( PlayerInfo.ComputerID == 0) {
			PlayerInfo.ComputerID = PlayerInfo.RandomNum.Random(100000,999999);
			PlayerInfo.GameUI.SettingUiOBJ.SettingComputer.text = "ID:"+ PlayerInfo.ComputerID;
			sw.Write(PlayerInfo.ComputerID+"±");
		}else{
			sw.Write(PlayerInfo.ComputerID+"±");
		}

	}


	/// <summary>
	/// Writes one record 1 for every pub slot. Field 1 is the slot index, which LoadPubVauleList
	/// uses to pick the PubVauleList entry to fill.
	/// </summary>
	public void SavePubVauleList()
	{

		for(int i=0;i<PlayerInfo.PubVauleList.Length;i++)
		{
			sw.WriteLine("");
			sw.Write("1"+"±");
			sw.Write(i+"±");
			sw.Write(PlayerInfo.PubVauleList[i].PubState+"±");
			sw.Write(PlayerInfo.PubVauleList[i].PubItem[0]+"±");
			sw.Write(PlayerInfo.PubVauleList[i].PubItem[1]+"±");
			sw.Write(PlayerInfo.PubVauleList[i].PubItem[2]+"±");
			sw.Write(PlayerInfo.PubVauleList[i].PubItem[3]+"±");
			sw.Write(PlayerInfo.PubVauleList[i].PubItem[4]+"±");
			sw.Write(PlayerInfo.PubVauleList[i].NowCDTime+"±");
			sw.Write(PlayerInfo.PubVauleList[i].CDTime+"±");
			sw.Write(PlayerInfo.PubVauleList[i].PubNowLeve+"±");
		}

	}

	/// <summary>
	/// Writes record 2 only for hero slots whose HeroID is not -1. On load, slots without a line
	/// keep whatever they already hold.
	/// </summary>
	public void SaveHeroList()
	{
		
		for(int i=0;i<PlayerInfo.PlayerHeroList.Length;i++)
		{
			if(PlayerInfo.PlayerHeroList[i].HeroID != -1)
			{
				sw.WriteLine("");
				sw.Write("2"+"±");
				SaveHero(i);
			}
		}
	}

	/// <summary>
	/// Fields after the tag are the slot index, the scalar stats, then each array as its length
	/// followed by its items. String fields such as HeroName and HeroHeadImage are written as they
	/// are, so they must not contain ±, or every later position shifts.
	/// </summary>
	public void SaveHero(int BagID)
	{
		sw.Write(BagID+"±");
		sw.Write(PlayerInfo.PlayerHeroList[BagID].HeroUID + "±");
		sw.Write(PlayerInfo.PlayerHeroList[BagID].HeroID + "±");
		sw.Write(PlayerInfo.PlayerHeroList[BagID].HeroLevel + "±");
		sw.Write(PlayerInfo.PlayerHeroList[BagID].HeroName + "±");
		sw.Write(PlayerInfo.PlayerHeroList[BagID].RedName + "±");
		sw.Write(PlayerInfo.PlayerHeroList[BagID].HeroNowExp + "±");
		sw.Write(PlayerInfo.PlayerHeroList[BagID].HeroExp + "±");
		sw.Write(PlayerInfo.PlayerHeroList[BagID].HeroBattleATK + "±");
		sw.Write(PlayerInfo.PlayerHeroList[BagID].HeroBaseATKHP + "±");
		sw.Write(PlayerInfo.PlayerHeroList[BagID].HeroBattleHP + "±");
		sw.Write(PlayerInfo.PlayerHeroList[BagID].HeroBattleNowHP + "±");
		sw.Write(PlayerInfo.PlayerHeroList[BagID].HeroATK + "±");
		sw.Write(PlayerInfo.PlayerHeroList[BagID].HeroHP + "±");
		sw.Write(PlayerInfo.PlayerHeroList[BagID].HeroATKType + "±");
		sw.Write(PlayerInfo.PlayerHeroList[BagID].HeroATKState + "±");
		sw.Write(PlayerInfo.PlayerHeroList[BagID].HeroTeam + "±");
		sw.Write(PlayerInfo.PlayerHeroList[BagID].HeroHeadImage + "±");
		sw.Write(PlayerInfo.PlayerHeroList[BagID].HeroSuitType.Length + "±");
		for(int i = 0;i < PlayerInfo.PlayerHeroList[BagID].HeroSuitType.Length ;i++)
		{
			sw.Write(PlayerInfo.PlayerHeroList[BagID].HeroSuitType[i] + "±");
		}
		sw.Write(PlayerInfo.PlayerHeroList[BagID].HeroSuitName.Length + "±");
		for(int i = 0;i < PlayerInfo.PlayerHeroList[BagID].HeroSuitName.Length ;i++)
		{
			sw.Write(PlayerInfo.PlayerHeroList[BagID].HeroSuitName[i] + "±");
		}
		
		sw.Write(PlayerInfo.PlayerHeroList[BagID].HeroSuitVaule.Length + "±");
		for(int i = 0;i < PlayerInfo.PlayerHeroList[BagID].HeroSuitVaule.Length ;i++)
		{
			sw.Write(PlayerInfo.PlayerHeroList[BagID].HeroSuitVaule[i] + "±");
		}
		
		sw.Write(PlayerInfo.PlayerHeroList[BagID].EquipListState.Length + "±");
		for(int i = 0;i < PlayerInfo.PlayerHeroList[BagID].EquipListState.Length ;i++)
		{
			// Equip slot state is encoded as "1" for true and "2" for false. The loader treats
			// anything other than "1" as false.
			if(PlayerInfo.PlayerHeroList[BagID].EquipListState[i] == true)
			{
				sw.Write("1" + "±");
			}
			else{
				sw.Write("2" + "±");
			}
		}
		
		sw.Write(PlayerInfo.PlayerHeroList[BagID].EquipListType.Length + "±");
		for(int i = 0;i < PlayerInfo.PlayerHeroList[BagID].EquipListType.Length ;i++)
		{
			sw.Write(PlayerInfo.PlayerHeroList[BagID].EquipListType[i] + "±");
		}
		
		// Each equipped item is stored as its index in PlayerEquipBagList, found by matching
		// EquipUID; an empty slot (EquipUID -1) is written as -1. No count precedes these entries,
		// and LoadHeroList reads exactly 9, so each used UID must match exactly one bag entry for
		// positions to line up.
		for(int i = 0;i < PlayerInfo.PlayerHeroList[BagID].EquipListBagID.Length ;i++)
		{
			if(PlayerInfo.PlayerHeroList[BagID].EquipListBagID[i].EquipUID != -1)
			{
				for(int j=0;j<PlayerInfo.PlayerEquipBagList.Length;j++)
				{
					if(PlayerInfo.PlayerHeroList[BagID].EquipListBagID[i].EquipUID == PlayerInfo.PlayerEquipBagList[j].EquipUID)
					{
						sw.Write(j + "±");
					}
				}
			}
			else{
				sw.Write("-1" + "±");
			}
		}
		
		// Skills are saved by SkillID only; LoadHeroList rebuilds each Skill from its ID.
		sw.Write(PlayerInfo.PlayerHeroList[BagID].SkillList.Length + "±");
		for(int i = 0;i < PlayerInfo.PlayerHeroList[BagID].SkillList.Length ;i++)
		{
			sw.Write(PlayerInfo.PlayerHeroList[BagID].SkillList[i].SkillID + "±");
		}
		
	}

	/// <summary>
	/// Only occupied bag slots (EquipUID not -1) get a record 3.
	/// </summary>
	public void SaveEquipList()
	{
		
		for(int i=0;i<PlayerInfo.PlayerEquipBagList.Length;i++)
		{
			if(PlayerInfo.PlayerEquipBagList[i].EquipUID != -1)
			{
				SaveEquip(i);
			}
		}
	}

	/// <summary>
	/// Record 3 holds the tag, the bag index, then the item's fields. EquipID is written twice, and
	/// LoadEquipList reads two consecutive fields into EquipID to keep later positions aligned.
	/// </summary>
	public void SaveEquip(int EquipBagID)
	{
		sw.WriteLine("");

		sw.Write("3"+"±");
		
		sw.Write(EquipBagID + "±");
		
		sw.Write(PlayerInfo.PlayerEquipBagList[EquipBagID].EquipUID + "±");
		sw.Write(PlayerInfo.PlayerEquipBagList[EquipBagID].EquipID + "±");
		sw.Write(PlayerInfo.PlayerEquipBagList[EquipBagID].EquipID + "±");
		sw.Write(PlayerInfo.PlayerEquipBagList[EquipBagID].EquipType + "±");
		sw.Write(PlayerInfo.PlayerEquipBagList[EquipBagID].EquipAttributeVaule + "±");
		sw.Write(PlayerInfo.PlayerEquipBagList[EquipBagID].EquipLevel + "±");
		
		
		sw.Write(PlayerInfo.PlayerEquipBagList[EquipBagID].EquipOtheAttributeType[0] +"±");
		sw.Write(PlayerInfo.PlayerEquipBagList[EquipBagID].EquipOtheAttributeType[1] +"±");
		sw.Write(PlayerInfo.PlayerEquipBagList[EquipBagID].EquipOtheAttributeType[2] +"±");
		
		sw.Write(PlayerInfo.PlayerEquipBagList[EquipBagID].EquipOtheAttributeVaule[0] +"±");
		sw.Write(PlayerInfo.PlayerEquipBagList[EquipBagID].EquipOtheAttributeVaule[1] +"±");
		sw.Write(PlayerInfo.PlayerEquipBagList[EquipBagID].EquipOtheAttributeVaule[2] +"±");
		
		sw.Write(PlayerInfo.PlayerEquipBagList[EquipBagID].EquipTypeMaxType +"±");
		
		sw.Write(PlayerInfo.PlayerEquipBagList[EquipBagID].EquipHeroID + "±");
		
		sw.Write(PlayerInfo.PlayerEquipBagList[EquipBagID].EquipTipsString[0] + "±");
		sw.Write(PlayerInfo.PlayerEquipBagList[EquipBagID].EquipTipsString[1] + "±");
		sw.Write(PlayerInfo.PlayerEquipBagList[EquipBagID].EquipTipsString[2] + "±");
	}
	

	/// <summary>
	/// Splits a record on ± and newline, then drops the last piece, which is the empty string after
	/// the trailing ±. For example, "7±100±200±" splits into ["7","100","200",""] and returns
	/// ["7","100","200"]. Callers pass only non-empty lines, so Split yields at least one piece and
	/// the result length is never negative.
	/// </summary>
	public string[] SplitTable(string TableValue)
	{
		string[] Read = new string[0];
		string[] Read2 = new string[0];

		Read = TableValue.Split('±','\n');
		Read2 = new string[Read.Length-1];
		
		for(int i=0;i < Read.Length-1;i++)
		{
			Read2[i]= Read[i];
		}
		
		return Read2;
	}

	public void LoadButton()
	{
		LoadFile();
	}

	/// <summary>
	/// Reads the main save line by line and applies each record as soon as it is read. This method
	/// clears nothing beforehand, so state not covered by a record keeps its current value.
	/// </summary>
	public void LoadFile()
	{
		if (Loadstate == 0) {
			// A missing file means no load at all: the flag is not set and LoadFinsh is not
			// called.
			if(!File.Exists(Application.persistentDataPath+"//"+SaveTextName))
			{
				return;
			}
			Loadstate = 1;
			StreamReader sr =null ;
			int lineNum=0;
			
			sr= File.OpenText(Application.persistentDataPath+"//"+SaveTextName);
			string input;
			
			ArrayList ReadList = new ArrayList();
		 
			try
			{
		    while((input = sr.ReadLine())!=null)
		    {

				// Blank lines are skipped, including the one at the top of every save.
				if(input != string.Empty)
				{
					// ReadList keeps every line read, and lineNum always indexes the line just
					// added.
					ReadList.Add(input);

					LoadPlayer(SplitTable((string)ReadList[lineNum]));
					lineNum++;
				}
		    
			
		    }
			}
			finally
			{

			// Runs even if a record fails to parse. The reader is closed, LoadFinsh refreshes the
			// UI and the flag is cleared, then the exception carries on to the caller.
			sr.Close();
			sr.Dispose();
			LoadFinsh();
			Loadstate = 0;
			}
		}
	}

	/// <summary>
	/// Refreshes the currency display after loading, through GameUI.ResetRMB.
	/// </summary>
	private void LoadFinsh()
	{
		PlayerInfo.GameUI.ResetRMB();
	}

	/// <summary>
	/// Routes a split record by its tag in Table[0]. A tag outside 0 to 7 is ignored, while a
	/// non-numeric tag makes int.Parse throw.
	/// </summary>
	public void LoadPlayer(string[] Table)
	{
		switch(int.Parse(Table[0])){
		case 0:
			LoadPlayerMain(Table);
			break;
		case 1:
			LoadPubVauleList(Table);
			break;
		case 2:
			LoadHeroList(Table);
			break;
		case 3:
			LoadEquipList(Table);
			break;
		case 4:
			LoadTaskOver(Table);
			break;
		case 5:
			LoadTask(Table);
			break;
		case 6:
			LoadRedeecodeUseList(Table);
			break;
		case 7:
			LoadMoneyList(Table);
			break;
		}
	}

	/// <summary>
	/// Replaces the money list with every field after the tag; for example, "7±100±200±" loads as
	/// {100,200}.
	/// </summary>
	void LoadMoneyList(string[] Table)
	{
		PlayerInfo.moneylist = new System.Collections.Generic.List<int>();
		for(int i=0;i<Table.Length;i++)
		{
			if(i >= 1)
			{
				PlayerInfo.moneylist.Add(int.Parse((Table[i])));
			}
		}
	}

	/// <summary>
	/// Replaces the redeem-code list with the fields after the tag, kept as strings.
	/// </summary>
	void LoadRedeecodeUseList(string[] Table)
	{
		PlayerInfo.RedeecodeUseList = new ArrayList();
		for(int i=0;i<Table.Length;i++)
		{
			if(i >= 1)
			{
				PlayerInfo.RedeecodeUseList.Add(Table[i]);
			}
		}
	}

	/// <summary>
	/// Table[1] is the task ID. If it is already in TaskOver, the task is dropped, which is why
	/// record 4 must load before record 5. Otherwise CreatTaskVaule builds the task from its ID,
	/// and the saved progress and state overwrite it before it is appended to TaskList.
	/// </summary>
	void LoadTask(string[] Table)
	{
		int UpNum =1;
		for(int j=0;j<PlayerInfo.TaskOver.Count;j++)
		{
			if((int)PlayerInfo.TaskOver[j] == int.Parse(Table[UpNum]))
			{
				return;
			}
		}

		TaskVaule keepTask = new TaskVaule();
		keepTask = keepTask.CreatTaskVaule(int.Parse(Table[UpNum]));
		UpNum++;

		keepTask.TaskNowVaule = int.Parse(Table[UpNum]);
		UpNum++;
		
		keepTask.State= int.Parse(Table[UpNum]);
		
		PlayerInfo.TaskList.Add(keepTask);
	}

	/// <summary>
	/// Replaces the completed-task list with each ID after the tag, parsed as int to match the
	/// (int) casts used when saving and in LoadTask.
	/// </summary>
	static void LoadTaskOver(string[] Table)
	{
		PlayerInfo.TaskOver = new ArrayList();
		
		for(int i=0;i<Table.Length;i++)
		{
			if(i >= 1)
			{
				PlayerInfo.TaskOver.Add(int.Parse(Table[i]));
			}
		}
	}


	/// <summary>
	/// Table[1] is the bag index the item goes back into; fields from index 2 follow SaveEquip's
	/// order.
	/// </summary>
	void LoadEquipList(string[] Table)
	{
		int UpNum =2;

		PlayerInfo.PlayerEquipBagList[int.Parse(Table[1])].EquipUID = int.Parse(Table[UpNum]);
		UpNum++;
		
		PlayerInfo.PlayerEquipBagList[int.Parse(Table[1])].EquipID = int.Parse(Table[UpNum]);
		UpNum++;
		
		// Second copy of EquipID, read to consume the duplicate field that SaveEquip writes.
		PlayerInfo.PlayerEquipBagList[int.Parse(Table[1])].EquipID = int.Parse(Table[UpNum]);
		UpNum++;
		
		PlayerInfo.PlayerEquipBagList[int.Parse(Table[1])].EquipType = int.Parse(Table[UpNum]);
		UpNum++;
		
		PlayerInfo.PlayerEquipBagList[int.Parse(Table[1])].EquipAttributeVaule = int.Parse(Table[UpNum]);
		UpNum++;
		
		PlayerInfo.PlayerEquipBagList[int.Parse(Table[1])].EquipLevel = int.Parse(Table[UpNum]);
		UpNum++;

		
		PlayerInfo.PlayerEquipBagList[int.Parse(Table[1])].EquipOtheAttributeType[0] = int.Parse(Table[UpNum]);
		UpNum++;
		PlayerInfo.PlayerEquipBagList[int.Parse(Table[1])].EquipOtheAttributeType[1] = int.Parse(Table[UpNum]);
		UpNum++;
		PlayerInfo.PlayerEquipBagList[int.Parse(Table[1])].EquipOtheAttributeType[2] = int.Parse(Table[UpNum]);
		UpNum++;
		
		PlayerInfo.PlayerEquipBagList[int.Parse(Table[1])].EquipOtheAttributeVaule[0] = int.Parse(Table[UpNum]);
		UpNum++;
		PlayerInfo.PlayerEquipBagList[int.Parse(Table[1])].EquipOtheAttributeVaule[1] = int.Parse(Table[UpNum]);
		UpNum++;
		PlayerInfo.PlayerEquipBagList[int.Parse(Table[1])].EquipOtheAttributeVaule[2] = int.Parse(Table[UpNum]);
		UpNum++;
		
		PlayerInfo.PlayerEquipBagList[int.Parse(Table[1])].EquipTypeMaxType = int.Parse(Table[UpNum]);
		UpNum++;
		
		PlayerInfo.PlayerEquipBagList[int.Parse(Table[1])].EquipHeroID = int.Parse(Table[UpNum]);
		UpNum++;

		// A fresh three-element array holds the tip strings, matching the three that SaveEquip
		// writes.
		PlayerInfo.PlayerEquipBagList[int.Parse(Table[1])].EquipTipsString =new string[3];
		PlayerInfo.PlayerEquipBagList[int.Parse(Table[1])].EquipTipsString[0] = Table[UpNum];
		UpNum++;
		PlayerInfo.PlayerEquipBagList[int.Parse(Table[1])].EquipTipsString[1] = Table[UpNum];
		UpNum++;
		PlayerInfo.PlayerEquipBagList[int.Parse(Table[1])].EquipTipsString[2] = Table[UpNum];
		UpNum++;
	}

	/// <summary>
	/// Restores the hero slot named in Table[1], reading fields from index 2 in SaveHero's order.
	/// Each variable array is resized to the length stored just before its items, so the default
	/// sizes set below are replaced as the lengths are read.
	/// </summary>
	static void LoadHeroList (string[] Table)
	{

		int UpNum =2;
		PlayerInfo.PlayerHeroList[int.Parse(Table[1])].HeroSuitType = new int[3];
		PlayerInfo.PlayerHeroList[int.Parse(Table[1])].HeroSuitName = new string[3];
		PlayerInfo.PlayerHeroList[int.Parse(Table[1])].EquipListState = new bool[9];
		PlayerInfo.PlayerHeroList[int.Parse(Table[1])].EquipListBagID = new EquipVaule[9];
		PlayerInfo.PlayerHeroList[int.Parse(Table[1])].EquipListType = new int[9];

		PlayerInfo.PlayerHeroList[int.Parse(Table[1])].HeroUID = int.Parse(Table[UpNum]);
		UpNum++;
		PlayerInfo.PlayerHeroList[int.Parse(Table[1])].HeroID = int.Parse(Table[UpNum]);
		UpNum++;
		PlayerInfo.PlayerHeroList[int.Parse(Table[1])].HeroLevel = int.Parse(Table[UpNum]);
		UpNum++;
		PlayerInfo.PlayerHeroList[int.Parse(Table[1])].HeroName = Table[UpNum];
		UpNum++;
		PlayerInfo.PlayerHeroList[int.Parse(Table[1])].RedName  = int.Parse(Table[UpNum]);
		UpNum++;
		PlayerInfo.PlayerHeroList[int.Parse(Table[1])].HeroNowExp = int.Parse(Table[UpNum]);
		UpNum++;
		PlayerInfo.PlayerHeroList[int.Parse(Table[1])].HeroExp= int.Parse(Table[UpNum]);
		UpNum++;
		PlayerInfo.PlayerHeroList[int.Parse(Table[1])].HeroBattleATK = int.Parse(Table[UpNum]);
		UpNum++;
		PlayerInfo.PlayerHeroList[int.Parse(Table[1])].HeroBaseATKHP = int.Parse(Table[UpNum]);
		UpNum++;
		PlayerInfo.PlayerHeroList[int.Parse(Table[1])].HeroBattleHP= int.Parse(Table[UpNum]);
		UpNum++;
		PlayerInfo.PlayerHeroList[int.Parse(Table[1])].HeroBattleNowHP = int.Parse(Table[UpNum]);
		UpNum++;
		PlayerInfo.PlayerHeroList[int.Parse(Table[1])].HeroATK = int.Parse(Table[UpNum]);
		UpNum++;
		PlayerInfo.PlayerHeroList[int.Parse(Table[1])].HeroHP = int.Parse(Table[UpNum]);
		UpNum++;
		PlayerInfo.PlayerHeroList[int.Parse(Table[1])].HeroATKType = int.Parse(Table[UpNum]);
		UpNum++;
		PlayerInfo.PlayerHeroList[int.Parse(Table[1])].HeroATKState = int.Parse(Table[UpNum]);
		UpNum++;
		PlayerInfo.PlayerHeroList[int.Parse(Table[1])].HeroTeam = int.Parse(Table[UpNum]);
		UpNum++;
		PlayerInfo.PlayerHeroList[int.Parse(Table[1])].HeroHeadImage = Table[UpNum];
		UpNum++;
		PlayerInfo.PlayerHeroList[int.Parse(Table[1])].HeroSuitType = new int[int.Parse(Table[UpNum])];
		UpNum++;
		for(int i = 0;i < PlayerInfo.PlayerHeroList[int.Parse(Table[1])].HeroSuitType.Length ;i++)
		{
			PlayerInfo.PlayerHeroList[int.Parse(Table[1])].HeroSuitType[i] = int.Parse(Table[UpNum]);
			UpNum++;
		}
		PlayerInfo.PlayerHeroList[int.Parse(Table[1])].HeroSuitName = new String[int.Parse(Table[UpNum])];
		UpNum++;
		for(int i = 0;i < PlayerInfo.PlayerHeroList[int.Parse(Table[1])].HeroSuitName.Length ;i++)
		{
			PlayerInfo.PlayerHeroList[int.Parse(Table[1])].HeroSuitName[i] = Table[UpNum];
			UpNum++;
		}
		
		PlayerInfo.PlayerHeroList[int.Parse(Table[1])].HeroSuitVaule = new int[int.Parse(Table[UpNum])];
		UpNum++;
		for(int i = 0;i < PlayerInfo.PlayerHeroList[int.Parse(Table[1])].HeroSuitVaule.Length ;i++)
		{
			PlayerInfo.PlayerHeroList[int.Parse(Table[1])].HeroSuitVaule[i] = int.Parse(Table[UpNum]);
			UpNum++;
		}
		
		PlayerInfo.PlayerHeroList[int.Parse(Table[1])].EquipListState = new bool[int.Parse(Table[UpNum])];
		UpNum++;
		for(int i = 0;i < PlayerInfo.PlayerHeroList[int.Parse(Table[1])].EquipListState.Length ;i++)
		{
			if(Table[UpNum] == "1")
			{
				PlayerInfo.PlayerHeroList[int.Parse(Table[1])].EquipListState[i] = true;
				UpNum++;
			}
			else{
				PlayerInfo.PlayerHeroList[int.Parse(Table[1])].EquipListState[i] = false;
				UpNum++;
			}
		}
		
		PlayerInfo.PlayerHeroList[int.Parse(Table[1])].EquipListType = new int[int.Parse(Table[UpNum])];
		UpNum++;
		for(int i = 0;i < PlayerInfo.PlayerHeroList[int.Parse(Table[1])].EquipListType.Length ;i++)
		{
			PlayerInfo.PlayerHeroList[int.Parse(Table[1])].EquipListType[i] = int.Parse(Table[UpNum]);
			UpNum++;
		}
		// Equipped items are looked up by bag index in PlayerEquipBagList, so equipment records
		// must already be loaded, which the save order ensures. A -1 entry gives a new empty
		// EquipVaule. Exactly 9 entries are consumed here, whatever the length of EquipListType.
		PlayerInfo.PlayerHeroList[int.Parse(Table[1])].EquipListBagID = new EquipVaule[9];
		for(int i = 0;i < 9 ;i++)
		{
			if(int.Parse(Table[UpNum]) != -1)
			{
				PlayerInfo.PlayerHeroList[int.Parse(Table[1])].EquipListBagID[i] = PlayerInfo.PlayerEquipBagList[int.Parse(Table[UpNum])];
				UpNum++;
			}
			else{
				PlayerInfo.PlayerHeroList[int.Parse(Table[1])].EquipListBagID[i] = new EquipVaule();
				UpNum++;
			}
		}
		PlayerInfo.PlayerHeroList[int.Parse(Table[1])].SkillList = new Skill[int.Parse(Table[UpNum])];
		UpNum++;
		// A default Skill is created in slot 0 only so that CreatSkill can be called on it. The
		// loop then overwrites every slot, including 0, with a skill built from its saved ID. With
		// zero skills, nothing is created.
		if(PlayerInfo.PlayerHeroList[int.Parse(Table[1])].SkillList.Length > 0)
		{
			PlayerInfo.PlayerHeroList[int.Parse(Table[1])].SkillList[0] = new Skill();
		}
		for(int i = 0;i < PlayerInfo.PlayerHeroList[int.Parse(Table[1])].SkillList.Length ;i++)
		{
			PlayerInfo.PlayerHeroList[int.Parse(Table[1])].SkillList[i] = PlayerInfo.PlayerHeroList[int.Parse(Table[1])].SkillList[0].CreatSkill(int.Parse(Table[UpNum]));
			UpNum++;
		}
	}


	/// <summary>
	/// Restores the pub slot named in Table[1]. The saved NowCDTime is not assigned directly; it is
	/// passed to PlayerInfo.PubNumChange along with the slot index.
	/// </summary>
	public static void LoadPubVauleList(string[] Table)
	{
		int UpNum =2;
		PlayerInfo.PubVauleList[int.Parse(Table[1])].PubState = int.Parse(Table[UpNum]);
		UpNum++;
		
		PlayerInfo.PubVauleList[int.Parse(Table[1])].PubItem[0] = int.Parse(Table[UpNum]);
		UpNum++;
		PlayerInfo.PubVauleList[int.Parse(Table[1])].PubItem[1] = int.Parse(Table[UpNum]);
		UpNum++;
		PlayerInfo.PubVauleList[int.Parse(Table[1])].PubItem[2] = int.Parse(Table[UpNum]);
		UpNum++;
		PlayerInfo.PubVauleList[int.Parse(Table[1])].PubItem[3] = int.Parse(Table[UpNum]);
		UpNum++;
		PlayerInfo.PubVauleList[int.Parse(Table[1])].PubItem[4] = int.Parse(Table[UpNum]);
		UpNum++;
		
		// The seventh field of record 1 is NowCDTime.
		PlayerInfo.PubNumChange(int.Parse(Table[1]),int.Parse(Table[UpNum]));
		UpNum++;
		
		PlayerInfo.PubVauleList[int.Parse(Table[1])].CDTime = int.Parse(Table[UpNum]);
		UpNum++;
		
		PlayerInfo.PubVauleList[int.Parse(Table[1])].PubNowLeve = int.Parse(Table[UpNum]);
		UpNum++;
	}



	/// <summary>
	/// Reads record 0 back in SavePlayerinfo's order, starting after the tag at index 1.
	/// </summary>
	public static void LoadPlayerMain(string[] Table)
	{
		int UpNum =1;
		int JiLuNum;
		for(int i = 0;i < PlayerInfo.PubListNum.Length ;i++)
		{
			PlayerInfo.PubListNum[i] = int.Parse(Table[UpNum]);
			UpNum++;
		}
		
		PlayerInfo.DeskOpenState[0] = int.Parse(Table[UpNum]);
		UpNum++;
		PlayerInfo.DeskOpenState[1] = int.Parse(Table[UpNum]);
		UpNum++;
		PlayerInfo.DeskOpenState[2] = int.Parse(Table[UpNum]);
		UpNum++;
		PlayerInfo.DeskOpenState[3] = int.Parse(Table[UpNum]);
		UpNum++;

		PlayerInfo.PubLevel = int.Parse(Table[UpNum]);
		UpNum++;

		PlayerInfo.PlayerRMB = int.Parse(Table[UpNum]);
		UpNum++;

		PlayerInfo.OpenBagPageNum = int.Parse(Table[UpNum]);
		UpNum++;

		PlayerInfo.PlayerTeamList[0] = int.Parse(Table[UpNum]);
		UpNum++;
		PlayerInfo.PlayerTeamList[1] = int.Parse(Table[UpNum]);
		UpNum++;
		PlayerInfo.PlayerTeamList[2] = int.Parse(Table[UpNum]);
		UpNum++;

		PlayerInfo.HeroSumNum = int.Parse(Table[UpNum]);
		UpNum++;
		

		PlayerInfo.PlayerBestCombatNudeID = int.Parse(Table[UpNum]);
		UpNum++;
		PlayerInfo.PlayerBestCombatNudeSonID = int.Parse(Table[UpNum]);
		UpNum++;

		PlayerInfo.RechargeRmbNum = int.Parse(Table[UpNum]);
		UpNum++;

		// This count is written before the recharge IDs. That many IDs are appended to
		// RechargeOverID, which is not cleared first.
		JiLuNum = int.Parse(Table[UpNum]);
		UpNum++;
		for(int i = 0 ; i <JiLuNum ;i++)
		{
			PlayerInfo.RechargeOverID.Add(int.Parse(Table[UpNum]));
			UpNum++;
		}

		for(int i = 0 ; i <PlayerInfo.RechargeMonthState.Length ;i++)
		{
			PlayerInfo.RechargeMonthState[i] = int.Parse(Table[UpNum]);
			UpNum++;
		}

		for(int i = 0 ; i <PlayerInfo.RechargeMonthTime.Length ;i++)
		{
			PlayerInfo.RechargeMonthTime[i] = int.Parse(Table[UpNum]);
			UpNum++;
		}

		for(int i = 0 ; i <PlayerInfo.RechargeDayState.Length ;i++)
		{
			PlayerInfo.RechargeDayState[i] = int.Parse(Table[UpNum]);
			UpNum++;
		}

		for(int i = 0 ; i <PlayerInfo.RechargeDayTime.Length ;i++)
		{
			PlayerInfo.RechargeDayTime[i] = int.Parse(Table[UpNum]);
			UpNum++;
		}



		PlayerInfo.NewTalkGroudid = int.Parse(Table[UpNum]);
		UpNum++;
		PlayerInfo.NewTalkLevel = int.Parse(Table[UpNum]);
		UpNum++;

		PlayerInfo.Music1 = int.Parse(Table[UpNum]);
		UpNum++;
		PlayerInfo.Music2 = int.Parse(Table[UpNum]);
		UpNum++;

		// The last field is ComputerID; a save made while it was 0 had already replaced it with a
		// generated one.
		PlayerInfo.ComputerID = int.Parse(Table[UpNum]);
		UpNum++;
	}

	/// <summary>
	/// Sets up the stamina file handle and writes the file. Like SaveButton, this must run before
	/// SaveTiLiTimeFile.
	/// </summary>
	public void SaveTiLiTime ()
	{
		TiLiTimePath = Application.persistentDataPath+"//"+SaveTiLiTextName;
		TiLiTimet = new FileInfo(TiLiTimePath);
		SaveTiLiTimeFile();
	}

	/// <summary>
	/// Rewrites the stamina file from scratch under the saveTilistate guard.
	/// </summary>
	public void SaveTiLiTimeFile()
	{
		if (saveTilistate == 0) {
			saveTilistate = 1;
			if (!TiLiTimet.Exists)
			{
				TiLiTimesw = TiLiTimet.CreateText();
			}
			else
			{
				TiLiTimesw = TiLiTimet.CreateText();
			}
			SaveGameTiLiTime();
			TiLiTimesw.Close();
			TiLiTimesw.Dispose();
			saveTilistate = 0;		
		}
		
	}

	/// <summary>
	/// Writes one untagged line: the stamina timer, current and maximum stamina, the local month,
	/// day, hour, minute and second at save time, and the login count. LoadTiLiPlayer reads them
	/// from index 0 in this order.
	/// </summary>
	public void SaveGameTiLiTime()
	{
		TiLiTimesw.Write((int)PlayerInfo.TiLiTime + "±");
		TiLiTimesw.Write(PlayerInfo.NowTiLi + "±");
		TiLiTimesw.Write(PlayerInfo.MAXTiLi + "±");

		TiLiTimesw.Write( System.DateTime.Now.Month + "±");
		TiLiTimesw.Write( System.DateTime.Now.Day + "±");
		TiLiTimesw.Write( System.DateTime.Now.Hour + "±");
		TiLiTimesw.Write( System.DateTime.Now.Minute + "±");
		TiLiTimesw.Write( System.DateTime.Now.Second + "±");
		
		TiLiTimesw.Write(PlayerInfo.LoginNum + "±");
		
	}

	/// <summary>
	/// Splits the same way as SplitTable, dropping the empty piece after the last ±.
	/// </summary>
	public string[] SplitTiliTable(string TableValue)
	{
		string[] Read = new string[0];
		string[] Read2 = new string[0];
		
		Read = TableValue.Split('±','\n');
		Read2 = new string[Read.Length-1];
		
		for(int i=0;i < Read.Length-1;i++)
		{
			Read2[i]= Read[i];
		}
		
		return Read2;
	}
	

	/// <summary>
	/// Uses saveTilistate as its guard, so it does nothing while a stamina save is running and
	/// blocks a save during the load. Every non-empty line goes to LoadTiLiPlayer; a file of one
	/// line gives a single call.
	/// </summary>
	public void LoadTiLiFile()
	{
		if (saveTilistate == 0) {
			if(!File.Exists(Application.persistentDataPath+"//"+SaveTiLiTextName))
			{
				return;
			}
			saveTilistate = 1;
			StreamReader sr =null ;
			int lineNum=0;
			
			sr= File.OpenText(Application.persistentDataPath+"//"+SaveTiLiTextName);
			string input;
			
			ArrayList ReadList = new ArrayList();
			
			try
			{
			while((input = sr.ReadLine())!=null)
			{
				if(input != string.Empty)
				{
					ReadList.Add(input);
					LoadTiLiPlayer(SplitTiliTable((string)ReadList[lineNum]));
					lineNum++;
				}
			}
			}
			finally
			{
			
			sr.Close();
			sr.Dispose();
			saveTilistate = 0;
			}
		}

	}
	
	/// <summary>
	/// Restores stamina values and the login count, and stores the saved clock parts in the
	/// Computer* fields, apart from the current time.
	/// </summary>
	public void LoadTiLiPlayer(string[] Table)
	{
		int UpNum =0;
		PlayerInfo.TiLiTime = int.Parse(Table[UpNum]);
		UpNum++;
		PlayerInfo.NowTiLi = int.Parse(Table[UpNum]);
		UpNum++;
		PlayerInfo.MAXTiLi = int.Parse(Table[UpNum]);
		UpNum++;

		PlayerInfo.ComputerMonth = int.Parse(Table[UpNum]);
		UpNum++;
		
		PlayerInfo.ComputerDay = int.Parse(Table[UpNum]);
		UpNum++;

		PlayerInfo.ComputerHour = int.Parse(Table[UpNum]);
		UpNum++;

		PlayerInfo.ComputerMin = int.Parse(Table[UpNum]);
		UpNum++;

		PlayerInfo.ComputerSecond = int.Parse(Table[UpNum]);
		UpNum++;

		PlayerInfo.LoginNum = int.Parse(Table[UpNum]);
		UpNum++;
		
		
	}
	
}

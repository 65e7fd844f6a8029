/*
 * Backs the settings popup and the redeem-code dialog. CreatSettingPanel instantiates the hidden
 * panel under the Canvas and shows the ComputerID, and ResetSettingPanel copies the two music
 * flags onto their toggles. RedeemCodeTure rejects a code already in RedeecodeUseList. Otherwise,
 * for each configured code it hashes a source string and compares the last six hex characters of
 * the MD5 with the typed text. A match grants the reward, records the code and saves.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Text;
using System.Security.Cryptography;
public class SettingUi : MonoBehaviour
{
    GameObject _SettingPanel;
    Toggle _SettingMusic;
    Toggle _SettingMusic2;
    Text _SettingComputer;

    public SettingUi CreatSettingPanel()
    {
        SettingUi SettingUi = new SettingUi();
        SettingUi.SettingPanel = GameObject.Instantiate(Resources.Load("Prefarbs/SettingPanel", typeof(GameObject))) as GameObject;
        SettingUi.SettingPanel.transform.parent = GameObject.Find("Canvas").transform;
        SettingUi.SettingPanel.transform.localScale = new Vector3(1, 1, 1);
        SettingUi.SettingPanel.transform.localPosition = new Vector3(0, 0, 0);

        SettingUi.SettingMusic = SettingUi.SettingPanel.transform.Find("MusicToggle").GetComponent<Toggle>();
        SettingUi.SettingMusic2 = SettingUi.SettingPanel.transform.Find("Music2Toggle").GetComponent<Toggle>();
        SettingUi.SettingComputer = SettingUi.SettingPanel.transform.Find("ComputerID").GetComponent<Text>();

        SettingUi.SettingComputer.text = "ID:"+ PlayerInfo.ComputerID;

        SettingUi.SettingPanel.SetActive(false);

        return SettingUi;


    }

    /// <summary>
    /// A flag equal to 1 turns its toggle on; any other value turns it off.
    /// </summary>
    public void ResetSettingPanel()
    {
         
            if (PlayerInfo.Music1 == 1)
            {
                PlayerInfo.GameUI.SettingUiOBJ.SettingMusic.isOn = true;
            }
            else
            {
                PlayerInfo.GameUI.SettingUiOBJ.SettingMusic.isOn = false;
            }

        if (PlayerInfo.Music2 == 1)
        {
            PlayerInfo.GameUI.SettingUiOBJ.SettingMusic2.isOn = true;
        }
        else
        {
            PlayerInfo.GameUI.SettingUiOBJ.SettingMusic2.isOn = false;
        }

    }

    public void OpenRedeemCodePanel()
    {
        PlayerInfo.GameUI.RedeemCodePanel.SetActive(true);
        PlayerInfo.AotuSound.AotuSound(1);
        PlayerInfo.GameUI.SettingUiOBJ.SettingPanel.SetActive(false);
    }
    public void CloseRedeemCodePanel()
    {
        PlayerInfo.GameUI.RedeemCodePanel.SetActive(false);
        PlayerInfo.AotuSound.AotuSound(1);
    }

    public void RedeemCodeTure()
    {
        // The typed text is compared exactly with the uppercase hex output, so lowercase letters
        // or extra spaces never match.
        string RedeemCode = PlayerInfo.GameUI.RedeemCodeText.text;
        
        for (int i = 0; i < PlayerInfo.RedeecodeUseList.Count; i++)
        {
            if (RedeemCode == (string)PlayerInfo.RedeecodeUseList[i])
            {
                TipsButton.OpenError(31, 1, string.Empty);
                PlayerInfo.GameUI.RedeemCodePanel.SetActive(false);
                return;
            }
        }

        string RedeemCodeTrue = string.Empty;
        // TimeState picks what is hashed: 1 the code ID alone, 2 the ComputerID followed by the
        // ID, 3 the current month number followed by the ID. With state 3, month 7 and ID 12 hash
        // "712", so such codes match only during that month. Any other state leaves RedeemCodeTrue
        // holding the previous index's value.
        for (int i = 0; i < ReadXml.RedeemCodeID.Length; i++)
        {
            switch (ReadXml.TimeState[i])
            {
                case 1:
                    RedeemCodeTrue = GetRedeemCode(ReadXml.RedeemCodeID[i].ToString());
                    
                    break;
                case 2:
                    RedeemCodeTrue = GetRedeemCode(PlayerInfo.ComputerID.ToString()  + ReadXml.RedeemCodeID[i].ToString());
                    break;
                case 3:
                    Debug.Log("加月份的ID:" + DateTime.Now.Month.ToString() + ReadXml.RedeemCodeID[i].ToString());
                    RedeemCodeTrue = GetRedeemCode(DateTime.Now.Month.ToString()  + ReadXml.RedeemCodeID[i].ToString());
                    break;
            }
            if (RedeemCode == RedeemCodeTrue)
            {
                // Every reward row whose ID equals this code's reward ID is granted.
                for (int j = 0; j < ReadXml.RewardID.Length; j++)
                {
                    if (ReadXml.RewardID[j] == ReadXml.RedeemCodeRewardID[i])
                    {
                        PlayerInfo.GetReward.GetReward(ReadXml.RedeemCodeRewardID[i], ReadXml.RewardVaule1[j], ReadXml.RewardVaule1[j]);
                    }
                }
                // Records the computed value, which equals the typed text at this point, so the
                // used-list check above rejects the code next time. SaveButton is then called.
                PlayerInfo.RedeecodeUseList.Add(RedeemCodeTrue);
                PlayerInfo.GameUI.RedeemCodePanel.SetActive(false);
                PlayerInfo.SaveGame.SaveButton();
                return;
            }
        }
        // Reached only when no configured code matched.
        TipsButton.OpenError(30, 1, string.Empty);
        PlayerInfo.GameUI.RedeemCodePanel.SetActive(false);
    }

    string GetRedeemCode(string v)
    {

        string _RedeemCode = string.Empty;
        _RedeemCode = CreateMD5Hash(v);
        return _RedeemCode;
    }
    public void CloseSetting()
    {
        PlayerInfo.AotuSound.AotuSound(1);
        PlayerInfo.GameUI.SettingUiOBJ.SettingPanel.SetActive(false);
    }
    public string CreateMD5Hash(string input)
    {
        // Use input string to calculate MD5 hash
        MD5 md5 = System.Security.Cryptography.MD5.Create();
        // ASCII encoding replaces any non-ASCII character with '?' before hashing.
        byte[] inputBytes = System.Text.Encoding.ASCII.GetBytes(input);
        byte[] hashBytes = md5.ComputeHash(inputBytes);

        // Convert the byte array to hexadecimal string
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < hashBytes.Length; i++)
        {
            sb.Append(hashBytes[i].ToString("X2"));
        }
        // Only the last six hex characters are kept: the 32-character digest is cut starting at
        // index 26.
        return GetLastStr(sb.ToString(), 6);
    }

    /// <summary>
    /// Returns the last num characters of str, or str unchanged when it is not longer than num.
    /// </summary>
    public string GetLastStr(string str, int num)

    {
        int iindex = 0;

        //如果字符串的长度大于num  
        if (str.Length > num)
        {
            //计算出开始截取的位置  
            iindex = str.Length - num;
            //使用Substring截取字符串  
            str = str.Substring(iindex, num);
        }
        //返回截取后的字符串  
        return str;
    }

    public Toggle SettingMusic
    {
        set { _SettingMusic = value; }
        get { return _SettingMusic; }
    }
    public Toggle SettingMusic2
    {
        set { _SettingMusic2 = value; }
        get { return _SettingMusic2; }
    }

    public GameObject SettingPanel
    {
        set { _SettingPanel = value; }
        get { return _SettingPanel; }
    }
    public Text SettingComputer
    {
        set { _SettingComputer = value; }
        get { return _SettingComputer; }
    }
    
}

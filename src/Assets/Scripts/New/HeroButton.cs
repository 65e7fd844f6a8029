/*
 * Handles toggles in the main screen hero list. Empty slots are forced off. A filled slot becomes
 * the selected hero and refreshes the attribute and team panels; it may also enable first-hero
 * selection and advance the tutorial.
 */
using UnityEngine;
using UnityEngine.UI;

public class HeroButton : MonoBehaviour
{
    public void ExitToggle()
    {
        //主界面武将列表按钮状态改变时执行此方法
        if (this.GetComponent<UGUIDrag>().UID < 0)
        {
            //判断为空格子时强制取消选中
            if (this.GetComponent<Toggle>())
            {
                this.GetComponent<Toggle>().isOn = false;
            }
        }
        else
        {
            //判断为不是空格子时获取传入的编号
            PlayerInfo.NowSelectHero = this.GetComponent<UGUIDrag>().BagID;
            PlayerInfo.GameUI.ResetNowSelectHeroAttribute();
            PlayerInfo.GameUI.ReSetTeamPanel();
            //选择英雄
            if (this.GetComponent<UGUIDrag>().UID >= 3000 && this.GetComponent<UGUIDrag>().UID <= 3005)
            {
                // Only UIDs 3000 to 3005 inclusive enable the first-hero select button and are
                // stored as SelectFirstHeroID.
                PlayerInfo.GameUI.SlectFristHeroUIObj.SelectButton.interactable = true;
                PlayerInfo.SelectFirstHeroID = this.GetComponent<UGUIDrag>().UID;
            }
            //引导->选择英雄之后
            if (PlayerInfo.NewTalkGroudid == 3)
            {
                // In tutorial group 3 at step 3, picking a hero moves the dialogue to step 4. The
                // step is read from NewNowTalkLevel when that is nonzero, otherwise from
                // NewTalkLevel.
                if(PlayerInfo.NewNowTalkLevel !=0)
                {
                    if (PlayerInfo.NewNowTalkLevel == 3)
                    {
                        PlayerInfo.GameUI.NewTalkUIObj.ResetNewTalk(3, 4);
                    }
                }
                else
                {
                    if (PlayerInfo.NewTalkLevel == 3)
                    {
                        PlayerInfo.GameUI.NewTalkUIObj.ResetNewTalk(3, 4);
                    }
                }

            }
        }
    }
}

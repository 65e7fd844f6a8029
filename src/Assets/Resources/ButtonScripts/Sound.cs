/*
 * Plays one of five sound clips chosen by an integer ID, unless PlayerInfo.Music2 equals 2. Each
 * case loads a clip from Resources into an AudioSource held on PlayerInfo.GameUI, then turns that
 * source's GameObject off and back on. No Play call is made, so playback depends on that
 * reactivation.
 */
using UnityEngine;

public class Sound : MonoBehaviour {
    public Sound () { }
    //调用音乐函数
    public void AotuSound(int SoundID)
    {
        //关闭音效的判断
        if(PlayerInfo.Music2 == 2)
        {
            // Returning here skips both the clip load and the toggle, so nothing on the UI audio
            // objects changes while sound is off.
            return;
        }
        // IDs outside 1 to 5 reach default and do nothing.
        switch (SoundID)//发生的环境调用
        {
            case 1://按钮音效
                PlayerInfo.GameUI.ButtonSound.clip = Resources.Load("Sound/Button", typeof(AudioClip)) as AudioClip;
                // Deactivating first makes the object go through a fresh enable even if it was
                // already active from an earlier call.
                PlayerInfo.GameUI.ButtonSoundObj.SetActive(false);
                PlayerInfo.GameUI.ButtonSoundObj.SetActive(true);
                break;
            case 2://获得音效
                // Cases 2 and 3 share OtherUiSound, so calling one right after the other replaces
                // the first clip.
                PlayerInfo.GameUI.OtherUiSound.clip = Resources.Load("Sound/GetHero", typeof(AudioClip)) as AudioClip;
                PlayerInfo.GameUI.OtherUiSoundObj.SetActive(false);
                PlayerInfo.GameUI.OtherUiSoundObj.SetActive(true);
                break;
            case 3://经验音效
                PlayerInfo.GameUI.OtherUiSound.clip = Resources.Load("Sound/Exp", typeof(AudioClip)) as AudioClip;
                PlayerInfo.GameUI.OtherUiSoundObj.SetActive(false);
                PlayerInfo.GameUI.OtherUiSoundObj.SetActive(true);
                break;
            case 4://技能音效
                PlayerInfo.GameUI.CastUiSound.clip = Resources.Load("Sound/wulijineng", typeof(AudioClip)) as AudioClip;
                PlayerInfo.GameUI.CastSoundObj.SetActive(false);
                PlayerInfo.GameUI.CastSoundObj.SetActive(true);
                break;
            case 5://平A的音乐
                PlayerInfo.GameUI.AtkSound.clip = Resources.Load("Sound/putonggongji", typeof(AudioClip)) as AudioClip;
                PlayerInfo.GameUI.ATKSoundObj.SetActive(false);
                PlayerInfo.GameUI.ATKSoundObj.SetActive(true);
                break;


            default:
                break;
        }
    }

}

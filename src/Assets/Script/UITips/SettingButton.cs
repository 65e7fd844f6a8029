/*
 * Toggles the music and sound-effect settings stored in PlayerInfo.Music1 and Music2, and saves
 * after each change. In both flags 1 means on; any other value is treated as off, and a click
 * flips it to 1.
 */
using UnityEngine;

public class SettingButton : MonoBehaviour {

    public void MusicButton()
    {
        PlayerInfo.AotuSound.AotuSound(1);
        if (PlayerInfo.Music1 == 1)
        {
            PlayerInfo.Music1 = 2;
        }
        else
        {
            PlayerInfo.Music1 = 1;
        }

        if (PlayerInfo.Music1 == 1)
        {
            PlayerInfo.GameUI.Music.clip = Resources.Load("Music/MainBG", typeof(AudioClip)) as AudioClip;
            // After the MainBG clip is assigned, the music object is cycled off and on to
            // re-enable it; turning music off only deactivates the object.
            PlayerInfo.GameUI.MusicObj.SetActive(false);
            PlayerInfo.GameUI.MusicObj.SetActive(true);
        }
        else
        {
            PlayerInfo.GameUI.MusicObj.SetActive(false);
        }
        PlayerInfo.SaveGame.SaveButton();
    }

    /// <summary>
    /// Unlike MusicButton, this plays no click sound before toggling.
    /// </summary>
    public void SoundButton()
    {
        if (PlayerInfo.Music2 == 1)
        {
            PlayerInfo.Music2 = 2;
        }
        else
        {
            PlayerInfo.Music2 = 1;
        }

        if (PlayerInfo.Music2 == 1)
        {
            // All four sound objects follow the single Music2 flag together.
            PlayerInfo.GameUI.ButtonSoundObj.SetActive(true);
            PlayerInfo.GameUI.OtherUiSoundObj.SetActive(true);
            PlayerInfo.GameUI.CastSoundObj.SetActive(true);
            PlayerInfo.GameUI.ATKSoundObj.SetActive(true);
        }
        else
        {
            PlayerInfo.GameUI.ButtonSoundObj.SetActive(false);
            PlayerInfo.GameUI.OtherUiSoundObj.SetActive(false);
            PlayerInfo.GameUI.CastSoundObj.SetActive(false);
            PlayerInfo.GameUI.ATKSoundObj.SetActive(false);
        }
        PlayerInfo.SaveGame.SaveButton();
    }
}

/*
 * Adds 100 through PubNumChange to each index of PlayerInfo.PubVauleList.
 */
using UnityEngine;
using UnityEngine.UI;

public class GMButton : MonoBehaviour
{
    public void AddPubCDTime()
    {
        for(int i=0;i< PlayerInfo.PubVauleList.Length;i++)
        {
            PlayerInfo.PubNumChange(i, 100);
        }
    }
}

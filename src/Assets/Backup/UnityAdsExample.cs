/*
 * Starts Unity Ads, plays the "rewardedVideo" placement when it is ready, and routes the result to
 * HandleShowResult, which grants and saves a reward only on a finished view.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdsExample : MonoBehaviour {
    public UnityAdsExample(){}
    public void Start () {
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");//激励视频游戏Id
    }
    public void ShowRewardedAd() {
        //播放激励视频类型为 "rewardedVideo"
        if (Advertisement.IsReady("rewardedVideo")) {
            // The callback fires after the ad closes, so the reward waits on the player's outcome.
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
        else//播放失败
        {
            TipsButton.OpenError(35,
                1, string.Empty);
        }
    }
    private void HandleShowResult(ShowResult result) {
        Debug.Log("发放奖励"+result);
        switch (result)
        {
            case ShowResult.Finished:
                // Reward IDs come from the entry at PlayerInfo.BuyID, so BuyID must index
                // RechargeDayVauleList before the ad finishes.
                PlayerInfo.GetReward.GetReward(1,
                    PlayerInfo.RechargeDayVauleList[PlayerInfo.BuyID].HeroReward.HeroID,
                    PlayerInfo.RechargeDayVauleList[PlayerInfo.BuyID].EquipReward.EquipID);
                Debug.Log("发放奖励");//如果完整看了视频则会在debug控制台输出
                PurchaseManager.AddRechargeDayTime(GetComponent<RechargeObjVaule>().RechargeID);
                TipsButton.OpenError(18,
                        10, string.Empty);
                // Saving comes last, after the grant and the recharge-day update.
                PlayerInfo.SaveGame.SaveButton();
                break;
            // Skipped and Failed show the same tip and grant nothing.
            case ShowResult.Skipped:
                TipsButton.OpenError(26,
                1, string.Empty);
                break;
            case ShowResult.Failed:
                TipsButton.OpenError(26,
                1, string.Empty);
                break;
        }
    }//玩家在看完激励视频后会触发的一个方法用于发放奖励
}

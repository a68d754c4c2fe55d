// Which parts of this class stand in for the ad service and which are the game's own:
// - Ad service stand-in (load, show, finish): the load in ReadyAdMob_Reward, and the lines marked
//   "Stand-in ad" in ShowAdMob_Reward and ShowAdMob_Screen, where the ad is shown and finishes
//   (or closes) at once.
// - The game's own checks: a rewarded ad is shown only once loaded and is used up by showing
//   (RewardReady_YN), its reward is granted once and the offer taken away (RewardType,
//   AdMob_Reward_Finished), and the full-screen ad only in the free version without No-AD
//   (ShowAdMob_Screen).
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// The ads of the free version, on the "AdMob_Manager" object. No ad network is reached: the ad
/// itself is a plain stand-in inside this class, which "shows" an ad and has it finish at once,
/// so a rewarded ad grants its reward as soon as it is shown and an interstitial is closed as
/// soon as it opens.
/// </summary>
public class AdMob_Manager_Cntr : MonoBehaviour
{
    /// <summary>
    /// What the next rewarded ad grants when it finishes. "Gold" is the battle result's bonus
    /// gold.
    /// </summary>
    [HideInInspector]
    public string RewardType = string.Empty;

    /// <summary>
    /// "Y" while a rewarded ad is loaded and not yet shown; a rewarded ad is shown only after
    /// ReadyAdMob_Reward has loaded one.
    /// </summary>
    private string RewardReady_YN = "N";

    /// <summary>
    /// Loads a rewarded ad (Battle_Manager_Cntr.RewardGoldOnOff, when the bonus gold is offered).
    /// The stand-in's load finishes at once.
    /// </summary>
    public void ReadyAdMob_Reward()
    {
        RewardReady_YN = "Y";
    }

    /// <summary>
    /// Shows the loaded rewarded ad and grants RewardType once it has been watched to the end.
    /// With no ad loaded nothing is shown and nothing is granted.
    /// </summary>
    public void ShowAdMob_Reward()
    {
        if (RewardReady_YN != "Y")
        {
            return;
        }
        // A shown ad is used up; the next one has to be loaded again.
        RewardReady_YN = "N";

        // Stand-in ad: shown and watched to the end at once.
        Debug.Log("AdMob: rewarded ad shown and finished (" + RewardType + ")");
        AdMob_Reward_Finished();
    }

    /// <summary>
    /// The reward of a finished rewarded ad. For "Gold" this is what ClickRewardGold grants
    /// without an ad: one gold, once per result, so the offer is taken away after the grant.
    /// </summary>
    private void AdMob_Reward_Finished()
    {
        switch (RewardType)
        {
            case "Gold":
                ObscuredPrefs.SetInt("Gold", ObscuredPrefs.GetInt("Gold") + 1);
                GameObject CanvasResult = GameObject.Find("CanvasResult");
                if (CanvasResult != null)
                {
                    Transform Reward_Gold = CanvasResult.transform.Find("DungeonResultWindow/GetItem/Reward_Gold");
                    if (Reward_Gold != null)
                    {
                        Reward_Gold.gameObject.SetActive(false);
                    }
                }
                break;
        }
        RewardType = string.Empty;
    }

    /// <summary>
    /// Full-screen ad between scenes (restart, next stage, back to the lobby). Only the free
    /// version shows it, and not after the No-AD purchase (RemoveAD "Y").
    /// </summary>
    public void ShowAdMob_Screen()
    {
        if (Data_Manager_Cntr.Free.Equals("Y") && ObscuredPrefs.GetString("RemoveAD") != "Y")
        {
            // Stand-in ad: shown and closed at once.
            Debug.Log("AdMob: interstitial ad shown and closed");
        }
    }
}

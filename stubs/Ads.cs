// Stand-in for the ad service: shows no ad, only logs what the game asked of it.
using UnityEngine;

public class AdManager : MonoBehaviour {
	public void ChangeState() => Debug.Log("Ads: state " + AdConstants.currentState);
}

public class AdController : MonoBehaviour {
	public void HideBannerAd() => Debug.Log("Ads: banner hidden");
}

// A plain stand-in for the ads service, which is not rebuilt here: it logs what it would show and shows nothing.
using UnityEngine;

public class PromiseAdsManager {

	public static readonly PromiseAdsManager Instance = new PromiseAdsManager();

	public void ShowAd (GameState state) {
		Debug.Log("Ad " + state);
	}

	public void ShowMoreGamesNew () {
		Debug.Log("More games");
	}
}

using UnityEngine;

public class GUnSelection : MonoBehaviour {

	public static GUnSelection _gunSel;

	/// <summary>
	/// Static so the mission scene knows the gun; guns are numbered from 1.
	/// </summary>
	public static int selectedGun = 1;

	public int coins;

	/// <summary>
	/// Gun1 at index 0; a price of 0 means the gun is owned.
	/// </summary>
	public int[] gunPrices;

	void Awake () {
		_gunSel = this;
	}

	public void OnGunItemClicked (int gun) {
		selectedGun = gun;
	}

	public void OnBuyClick () {
		if (coins < gunPrices[selectedGun - 1]) {
			Debug.Log("Not enough coins");
			return;
		}
		coins -= gunPrices[selectedGun - 1];
		gunPrices[selectedGun - 1] = 0;
	}

	public void OnMissionSelect () {
		Loading.leveltoLoad = "Missions";
		Application.LoadLevel("Loading");
	}
}

/*
 * Drives a three-page main menu (main, settings, store) by tweening GameObjects with iTween. Awake
 * snaps every page to its hidden pose, then Start animates in either the store page or the main
 * page, depending on the static forStore flag. Update raycasts each left click and acts on the
 * name of the hit object: it swaps pages by pairing a PageOut with a PageIn, loads a scene, or
 * asks the ads manager for more games.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {

	public GameObject menu_bg;
	public GameObject menu_title;
	public GameObject menu_play;
	public GameObject menu_setting;
	public GameObject menu_store;
	public GameObject menu_more;
	
	public GameObject setting_board;
	public GameObject home_setting;
	public GameObject sound_btn;
	
	public GameObject title_store;
	public GameObject home_store;
	public GameObject buyBtns_store;
	public GameObject packageBg_store;
	public GameObject more_store;
	
	/// <summary>
	/// When true at scene start, Start opens the store page instead of the main page and resets the
	/// flag, so it applies to one load only.
	/// </summary>
	public static bool forStore = false;
	
	/// <summary>
	/// Hides all three pages before Start runs, so each PageIn tween always begins from the hidden
	/// pose.
	/// </summary>
	void Awake(){
		MenuPageOut();
		SettingPageOut();
		StorePageOut();
	}
	
	// Use this for initialization
	void Start () {
		
		PromiseAdsManager.Instance.ShowAd(GameState.MENU);
		
		if(forStore){
			forStore = false;
			StorePageIn();
		}else{
			
			MenuPageIn();
		}
	}
	
	/// <summary>
	/// Staggers the entrance by delay, with each tween lasting 1 s: background and title fade in at
	/// 0.1 s, the play button rises at 0.3 s, the setting and store buttons slide at 0.7 s, and the
	/// more button moves at 1.3 s.
	/// </summary>
	void MenuPageIn(){
		iTween.FadeTo(menu_bg.gameObject,iTween.Hash("alpha",1f,
													 "time",1f,
													 "delay",0.1f));
		
		iTween.FadeTo(menu_title.gameObject,iTween.Hash("alpha",1f,
													 "time",1f,
													 "delay",0.1f));
		
		iTween.MoveTo(menu_play.gameObject,iTween.Hash("y",15f,
													 "time",1f,
													 "delay",0.3f));
		
		iTween.MoveTo(menu_setting.gameObject,iTween.Hash("x",-39.5f,
													 "time",1f,
													 "delay",0.7f));
		
		iTween.MoveTo(menu_store.gameObject,iTween.Hash("x",-31.5f,
													 "time",1f,
													 "delay",0.7f));
		
		iTween.MoveTo(menu_more.gameObject,iTween.Hash("y",13.5f,
													 "time",1f,
													 "delay",1.3f));
	}
	
	/// <summary>
	/// A 0.0001 s tween acts as an instant snap. menu_bg is not touched, so the background stays
	/// visible behind the settings and store pages.
	/// </summary>
	void MenuPageOut(){
		iTween.FadeTo(menu_title.gameObject,iTween.Hash("alpha",0f,
													 "time",0.0001f));
		
		iTween.MoveTo(menu_play.gameObject,iTween.Hash("y",10,
													 "time",0.0001f));
		
		iTween.MoveTo(menu_setting.gameObject,iTween.Hash("x",-50f,
													 "time",0.0001f));
		
		iTween.MoveTo(menu_store.gameObject,iTween.Hash("x",-25f,
													 "time",0.0001f));
		
		iTween.MoveTo(menu_more.gameObject,iTween.Hash("y",10,
													 "time",0.0001f));
	}
	
	void SettingPageIn(){
		iTween.FadeTo(setting_board.gameObject,iTween.Hash("alpha",1f,
													 "time",1f,
													 "delay",0.1f));
		
		iTween.MoveTo(home_setting.gameObject,iTween.Hash("y",13f,
													 "time",1f,
													 "delay",0.3f));
		
		iTween.MoveTo(sound_btn.gameObject,iTween.Hash("y",13f,
													 "time",1f,
													 "delay",0.3f));
	}
	
	/// <summary>
	/// Mirrors SettingPageIn with instant snaps, putting the board at alpha 0 and both buttons back
	/// at y 10.
	/// </summary>
	void SettingPageOut(){
		iTween.FadeTo(setting_board.gameObject,iTween.Hash("alpha",0f,
													 "time",0.0001f));
		
		iTween.MoveTo(home_setting.gameObject,iTween.Hash("y",10,
													 "time",0.0001f));
		
		iTween.MoveTo(sound_btn.gameObject,iTween.Hash("y",10,
													 "time",0.0001f));
		
	}
	
	void StorePageIn(){
		iTween.FadeTo(packageBg_store.gameObject,iTween.Hash("alpha",1f,
													 "time",1f,
													 "delay",0.1f));
		
		iTween.MoveTo(buyBtns_store.gameObject,iTween.Hash("y",0f,
													 "time",1f,
													 "delay",0.3f));
		
		iTween.MoveTo(home_store.gameObject,iTween.Hash("x",-38.7f,
													 "time",1f,
													 "delay",0.7f));
		
		iTween.MoveTo(title_store.gameObject,iTween.Hash("y",18.5f,
													 "time",1f,
													 "delay",0.3f));
		
		iTween.MoveTo(more_store.gameObject,iTween.Hash("x",-33f,
													 "time",1f,
													 "delay",1f));
	}
	
	void StorePageOut(){
		iTween.FadeTo(packageBg_store.gameObject,iTween.Hash("alpha",0f,
													 "time",0.0001f));
		
		iTween.MoveTo(buyBtns_store.gameObject,iTween.Hash("y",-5f,
													 "time",0.0001f));
		
		iTween.MoveTo(home_store.gameObject,iTween.Hash("x",-25f,
													 "time",0.0001f));
		
		iTween.MoveTo(title_store.gameObject,iTween.Hash("y",25,
													 "time",0.0001f));
		
		iTween.MoveTo(more_store.gameObject,iTween.Hash("x",-25f,
													 "time",0.0001f));
	}
	
	void Update () {
		// Casts a ray from this object's camera through the cursor, so only objects with colliders
		// can be hit, and each check matches on the hit transform's name.
		if(Input.GetMouseButtonDown(0)) {
			Ray ray = camera.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
            if (Physics.Raycast(ray, out hit)) {
               if(hit.transform.name == "PlayBtn") {
				   // Set before LoadLevel, so the static value is already assigned when the
				   // Loading scene is loaded.
				   Loading.leveltoLoad = "UpgradeWeapon"; 
				   Application.LoadLevel("Loading");
				}
				
				if(hit.transform.name == "SettingBtn") {
					MenuPageOut();
					SettingPageIn();
				}
				
				if(hit.transform.name == "Moregames") {
					PromiseAdsManager.Instance.ShowMoreGamesNew();
				}

				if(hit.transform.name == "more_Store") {
					PromiseAdsManager.Instance.ShowMoreGamesNew();
				}
				
				if(hit.transform.name == "StoreBtn") {
					MenuPageOut();
					StorePageIn();
				}
				
				// Returning home replays the full staggered main-page entrance while the settings
				// page snaps away.
				if(hit.transform.name == "Home_Setting") {
					MenuPageIn();
					SettingPageOut();
				}
				
				if(hit.transform.name == "Home_Store") {
					MenuPageIn();
					StorePageOut();
				}
            }       
      	}
	}
}

/*
 * Routes a clicked GUI element's name to an action: loading a named scene, showing more games
 * through PromiseAdsManager, or forwarding to the gun selection screen via the static
 * GUnSelection._gunSel. A null name returns at once, and a name that matches no case does nothing.
 */
using UnityEngine;
using System.Collections.Generic;

public class ClickEventManager : MonoBehaviour
{

    private static Dictionary<string, int> ad;

    public static void CheckGUIClick(string clickedGUI)
    {
        if (clickedGUI== null)
            return;


        Debug.Log(clickedGUI);

        // Matching is exact and case-sensitive, so "play" triggers nothing.
        switch (clickedGUI)
        {
            case "SETTINGS":
                Application.LoadLevel("Settings");
                break;

            case "PLAY":
                Application.LoadLevel("UpgradeWeapon");
                break;

            case "STORE":
                Application.LoadLevel("Store");
                break;

            case "MG":
                PromiseAdsManager.Instance.ShowMoreGamesNew();
                break;

            // Gun1 through Gun5 pass their digit as the item number, so "Gun3" calls
            // OnGunItemClicked(3).
            case "Gun1":
                GUnSelection._gunSel.OnGunItemClicked(1);
                break;

            case "Gun2":
                GUnSelection._gunSel.OnGunItemClicked(2);
                break;

            case "Gun3":
                GUnSelection._gunSel.OnGunItemClicked(3);
                break;

            case "Gun4":
                GUnSelection._gunSel.OnGunItemClicked(4);
                break;

            case "Gun5":
                GUnSelection._gunSel.OnGunItemClicked(5);
                break;

            case "BUY":
                GUnSelection._gunSel.OnBuyClick();
                break;

            case "MISSIONS":
                GUnSelection._gunSel.OnMissionSelect();
                break;

            case "HOME":
                Application.LoadLevel("Menu");
                break;

        }
    }
}

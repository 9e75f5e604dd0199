/*
 * A relay scene: Start loads whatever scene leveltoLoad names beforehand.
 */
using UnityEngine;

public class Loading : MonoBehaviour {

	public static string leveltoLoad;

	void Start () {
		Application.LoadLevel(leveltoLoad);
	}
}

/*
 * A MonoBehaviour with empty Start and Update, so it does nothing.
 */
using UnityEngine;

public class ActiveTextAfterSomeTome:MonoBehaviour {

    private void Start () {}

    private void Update () {}
	
}

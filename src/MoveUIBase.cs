/*
 * CallStart tweens this object's x and y to _pos over time seconds after delay.
 */
using UnityEngine;

public class MoveUIBase : MonoBehaviour {

	public Vector3 _pos;
	public float time = 1f;
	public float delay;

	public void CallStart () {
		iTween.MoveTo(gameObject, iTween.Hash("x", _pos.x,
											  "y", _pos.y,
											  "time", time,
											  "delay", delay));
	}
}

/*
 * Caches each direct child's MoveUIBase when enabled; PlayAll then calls CallStart on every cached
 * entry in child order.
 */
using UnityEngine;

public class ButtonParent : MonoBehaviour {

    private MoveUIBase[] _childs;


	private void OnEnable () {
        // Rebuilt on each enable, so it matches the current children.
        _childs = new MoveUIBase[transform.childCount];

        for (int i=0; i<transform.childCount; i++) 
            _childs[i] = transform.GetChild(i).GetComponent<MoveUIBase>();
	}

    
    void Update () {

	}

    public void PlayAll() {
        for (int i = 0; i < _childs.Length; i++) 
            _childs[i].CallStart();
    }

}

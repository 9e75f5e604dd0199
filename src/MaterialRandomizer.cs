/*
 * Picks one material from MyDresses at random in Awake and assigns it to this object's renderer.
 */
using UnityEngine;

public class MaterialRandomizer : MonoBehaviour {

	public Material[] MyDresses;
	int RandomDress = 0;
	
	// Use this for initialization
	
	void Awake(){
	
		if(MyDresses.Length>0){
		
			RandomDress = Random.Range(0, MyDresses.Length);
			
			for(int i=0; i<MyDresses.Length; i++){
			
				if(i==RandomDress){
					gameObject.renderer.material = MyDresses[i];
				}
			}
		}
	}
}

/*
 * Keeps the first MNG as current, destroys later copies, and 0.1 seconds after Start asks
 * Items_choiseMNG.current for items.
 */
using UnityEngine;

public class MNG : MonoBehaviour {

	public static MNG current;

	public GameObject loading;
	

	void Start(){
		Invoke ("init", 0.1f);

		if (current == null) {
			current = this;
		} else {
			Destroy(this.gameObject);
		}
	}

	public void init(){
		Items_choiseMNG.current.getItems ();
	}
}	

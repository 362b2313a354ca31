/*
 * Opens a store web page in the browser when this object is clicked.
 */
using UnityEngine;

public class More : MonoBehaviour {

	void OnMouseDown(){
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Selvelio+Studio");
	}
}

/*
 * Lets a sprite be dragged with the mouse and then glide back to a home point. While the button is
 * held, Update places the object under the cursor at its own depth; otherwise it moves toward
 * origin at 5 units per second. After setHide, Update moves it no more. updatePos changes the home
 * point without moving the object at once.
 */
using UnityEngine;

public class ItemHold : MonoBehaviour {

	bool isHold;
	bool hide;

	Vector3 origin;

	BoxCollider2D box;
	ScrollContainer scroll;

	void Start(){
		box = GetComponent<BoxCollider2D> ();
		origin = transform.position;

		scroll = transform.parent.gameObject.GetComponent<ScrollContainer> ();
	}

	void OnMouseDown(){
		isHold = true;
	}

	void OnMouseUp(){
		isHold = false;
	}

	void Update(){
		if (!hide) {
			if (isHold) {
				Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				pos.z = transform.position.z;
				transform.position = pos;
			} else {
				transform.position = Vector3.MoveTowards (transform.position, origin, Time.deltaTime*5);
			}


		}
	}

	public bool isShow(){
		return !hide;
	}

	public void setHide(){
		hide = true;
	}

	public void updatePos(Vector3 pos){
		origin = pos;
	}

	public float getSizeY(){
		if (box == null) {
			box = GetComponent<BoxCollider2D> ();
		}
		return box.size.y;
	}

	public float getSizeX(){
		if (box == null) {
			box = GetComponent<BoxCollider2D> ();
		}
		return box.size.x;
	}

}

using UnityEngine;

/// <summary>
/// Drags as ItemHold does: follows the pointer while held and moves back toward origin when let go.
/// Prepare must be called by whoever places the item.
/// </summary>
public abstract class Holdable : MonoBehaviour {

	protected Vector3 origin;

	bool isHold;

	public abstract void Prepare ();

	public abstract void StartHold ();

	public abstract void Holding ();

	public abstract void FinishHold ();

	void OnMouseDown(){
		isHold = true;
		StartHold ();
	}

	void OnMouseUp(){
		isHold = false;
		FinishHold ();
	}

	void Update(){
		if (isHold) {
			Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			pos.z = transform.position.z;
			transform.position = pos;
			Holding ();
		} else {
			transform.position = Vector3.MoveTowards (transform.position, origin, Time.deltaTime*5);
		}
	}

	public void reset(){
		transform.position = origin;
	}
}

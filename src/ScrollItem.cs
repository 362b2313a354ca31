/*
 * Holdable item placed by a ScrollContainer. Prepare caches its collider, home point and parent
 * container, schedules reset after 0.5 seconds and then calls the subclass's BasePrepare. setHide
 * marks the item hidden and re-runs the container layout, so the remaining shown items close the
 * gap.
 */
using UnityEngine;

public abstract class ScrollItem : Holdable {

	bool hide;

	ScrollContainer scroll;
	BoxCollider2D box;
	
	public abstract void BasePrepare ();

	public override void Prepare(){
		box = GetComponent<BoxCollider2D> ();
		origin = transform.position;
		// The parent must carry a ScrollContainer, because setHide calls it.
		scroll = transform.parent.gameObject.GetComponent<ScrollContainer> ();
		
		Invoke ("reset",0.5f);
		BasePrepare ();
	}
	
	// Override
	public override void StartHold(){}
	
	// Override
	public override void Holding(){}
	
	// Override
	public override void FinishHold(){}

	public bool isShow(){
		return !hide;
	}

	public void setHide(){
		hide = true;
		scroll.updatePos ();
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

	void OnDestroy(){
	}
}

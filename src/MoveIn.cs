/*
 * Plays an enter animation with the option object's box and circle colliders switched off, so it
 * cannot be touched mid-move. prepare caches those colliders and, when moveOnLoad is set, starts
 * the enter animation one second later. endAnimationIn turns the colliders back on.
 * StartAnimationOut also switches them off, and endAnimationOut leaves them off.
 */
using UnityEngine;
using Holoville.HOTween;

public class MoveIn : CanMoveItem {

	public bool moveOnLoad;

	public GameObject game_option;
	public float delay;

	BoxCollider2D box;
	CircleCollider2D circle;

	public override void prepare(){

		Debug.Log ("soso");
		
		if (game_option != null) {
			box = game_option.GetComponent<BoxCollider2D> ();
			circle = game_option.GetComponent<CircleCollider2D> ();
		} 

		if (moveOnLoad) {
			Invoke("StartAnimationIn",1);
		}
	}

	public void StartAnimationIn(){
		
		if (box != null) {
			box.enabled = false;
		}
		
		if (circle != null) {
			circle.enabled = false;
		}

		AnimationIn ();
	}

	public  void StartAnimationOut(){

		if (box != null) {
			box.enabled = false;
		}
		
		if (circle != null) {
			circle.enabled = false;
		}

		AnimationOut ();
	}

	public override void endAnimationIn(){
		

		if (box != null) {
			box.enabled = true;
		}
		
		if (circle != null) {
			circle.enabled = true;
		}
	}
	
	public override void endAnimationOut(){
	
	}

}

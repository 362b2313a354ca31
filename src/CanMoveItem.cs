using UnityEngine;
using Holoville.HOTween;

/// <summary>
/// Slides its object in from outPos to where it stands in the scene, and back out again.
/// </summary>
public abstract class CanMoveItem : MonoBehaviour {

	public Vector3 outPos;

	Vector3 inPos;

	void Start () {
		inPos = transform.position;
		prepare ();
	}

	public abstract void prepare ();

	public abstract void endAnimationIn ();

	public abstract void endAnimationOut ();

	public void AnimationIn(){
		transform.position = outPos;
		HOTween.To (transform, 1, new TweenParms ().Prop ("position", inPos).OnComplete (endAnimationIn));
	}

	public void AnimationOut(){
		HOTween.To (transform, 1, new TweenParms ().Prop ("position", outPos).OnComplete (endAnimationOut));
	}
}

using UnityEngine;

/// <summary>
/// An item dragged from the list onto Alice; its tag names the slot it dresses.
/// </summary>
public class ItemCarry : ScrollItem {

	public paraGlobal.ITEM_TAG itemTag;

	SpriteRenderer render;

	public override void BasePrepare(){
		render = GetComponent<SpriteRenderer> ();
	}

	public paraGlobal.ITEM_TAG getTag(){
		return itemTag;
	}

	public Sprite getSprite(){
		return render.sprite;
	}
}

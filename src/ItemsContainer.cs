/*
 * ScrollContainer subclass with an empty AllItemsHide that hides, not overrides, the base method.
 */
using UnityEngine;

public class ItemsContainer : ScrollContainer {

	public new void AllItemsHide(){
	}
}

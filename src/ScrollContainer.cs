/*
 * Lays out the ScrollItem components of its active children in a column or a row. It fires
 * OnHideAll once every item is hidden. Start builds the list and then positions the items.
 */
using System.Collections.Generic;
using UnityEngine;

public class ScrollContainer : MonoBehaviour {

	public enum TYPE{
		VERTICAL,
		HORIZONTAL
	}

	public TYPE type;

	int counter;
	float offset;

	List<ScrollItem> items = new List<ScrollItem>();
	public float adjust = 0.1f;

	bool hideall;
	public EventDelegate OnHideAll;
	
	void Start () {
		initList ();
		updatePos ();
	}

	public void initList(){
		items.Clear();
		foreach (Transform child in transform) {
			GameObject go = child.gameObject;
			if(go.activeSelf){
				// A child that is inactive when initList runs is left out of layout and hide
				// checks until initList is called again.
				items.Add (go.GetComponent<ScrollItem>());
			}
		}
	}

	public void updatePos(){

		counter = 0;
		offset = 0;

		for (int i = 0; i < items.Count; i++) {
			if(items[i].isShow()){
				if(type == TYPE.VERTICAL){

					// Offset grows by half the item's size plus adjust before and after each
					// placement; for heights 1 and 2 with adjust 0.1, centers land 0.6 and 2.3
					// below the container.
					offset += items[i].getSizeY()/2 + adjust;
					items[i].updatePos(new Vector3(transform.position.x , transform.position.y - offset, transform.position.z));
					offset += items[i].getSizeY()/2 + adjust;

					counter ++;
				}else{

					offset += items[i].getSizeX()/2 + adjust;
					items[i].updatePos(new Vector3(transform.position.x + offset , transform.position.y, transform.position.z));
					offset += items[i].getSizeX()/2 + adjust;
					
					counter ++;
				}
			}
		}
	}

	void Update(){
		if(!hideall)
			checkAllItemsHide ();
	}

	public bool checkAllItemsHide(){

		for (int i = 0; i < items.Count; i++) {
			if(items[i].isShow()){
				return false;
			}
		}

		
		// hideall stops the per-frame polling, so OnHideAll runs only once, and an empty list
		// counts as all hidden on the first Update.
		hideall = true;
		AllItemsHide ();
		return true;
	}

	public void AllItemsHide(){
		if (OnHideAll != null) {
			OnHideAll.Execute();
		}
	}
}

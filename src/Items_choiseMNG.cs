using UnityEngine;

/// <summary>
/// Fills the item list: clones the item prefabs into its container, which stands inactive until then.
/// </summary>
public class Items_choiseMNG : MonoBehaviour {

	public static Items_choiseMNG current;

	public GameObject[] items;
	public ItemsContainer container;

	void Start () {
		current = this;
	}

	public void getItems(){
		for (int i = 0; i < items.Length; i++) {
			GameObject go = (GameObject)Instantiate (items[i], container.transform.position, Quaternion.identity);
			go.transform.parent = container.transform;
			go.GetComponent<ScrollItem> ().Prepare ();
		}
		// The container's own Start lays the items out.
		container.gameObject.SetActive (true);
	}
}

/*
 * Spawns a copy of the star prefab at its own position when OnPressed is called, and reports its
 * size from the sprite texture.
 */
using UnityEngine;


public class itemPress : MonoBehaviour {
	
	SpriteRenderer render;
	public GameObject star;

	public int id=0;

	// Use this for initialization
	void Start () {
	
	}

	public Vector3 getPos(){
		return transform.position;
	}
	public void OnPressed(){
		Instantiate (star, transform.position , Quaternion.identity);
	}
	
	public float getSizeX(){
		if (render == null) {
			render = GetComponent<SpriteRenderer> ();
		}
		
		// Texture width in pixels divided by 100, so a 250-pixel texture gives 2.5; the renderer
		// is fetched on first use.
		return render.sprite.texture.width * 1.0f / 100;
		
	}
	
	public float getSizeY(){
		if (render == null) {
			render = GetComponent<SpriteRenderer> ();
		}
		return render.sprite.texture.height * 1.0f / 100;
	}

	public void setPos(Vector3 v){
		transform.position = v;
	}
}

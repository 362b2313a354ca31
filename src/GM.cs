using UnityEngine;

/// <summary>
/// The scene's game manager: plays its particle prefabs where they are asked for.
/// </summary>
public class GM : MonoBehaviour {

	public static GM current;

	public GameObject[] particles;

	void Start () {
		current = this;
	}

	public void getParticle(int id, Vector3 pos){
		if (paraGlobal.EnableParticle) {
			Instantiate (particles[id], pos, Quaternion.identity);
		}
	}
}

using UnityEngine;

[ExecuteInEditMode]
public class RingEditor : MonoBehaviour {
	public bool isDo;
	public GameObject updatedRing;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Ticking isDo in the editor swaps this ring for updatedRing, keeping parent, position and
		// name.
		if(isDo){
			GameObject temp = Instantiate(updatedRing);
			temp.transform.parent = transform.parent;
			temp.transform.localPosition = transform.localPosition;
			temp.name = gameObject.name;
			DestroyImmediate(gameObject);
			isDo = false;
		}
	}
}

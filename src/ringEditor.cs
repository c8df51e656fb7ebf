/*
 * In edit mode, ticking isDo swaps this object for a copy of updatedRing with the same parent,
 * local position and name.
 */
using UnityEngine;

[ExecuteInEditMode]
public class RingEditor : MonoBehaviour {
	public bool isDo;
	public GameObject updatedRing;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(isDo){
			GameObject newRing = Instantiate(updatedRing);
			newRing.transform.parent = transform.parent;
			newRing.transform.localPosition = transform.localPosition;
			newRing.name = gameObject.name;
			DestroyImmediate(gameObject);
			isDo = false;
		}
	}
}

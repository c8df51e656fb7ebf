/*
 * On each Update, including in edit mode, paints every vertex of this object's mesh with newColor,
 * while Start fills a shared four-entry palette.
 */
using UnityEngine;

[ExecuteInEditMode]
public class vertUpdate : MonoBehaviour {

	public static Color[] shapeColors;


	public Color newColor = Color.white;

	// Use this for initialization
	void Start () {
		// The static palette is shared by all instances and is reallocated only when it is missing
		// or too short.
		if (shapeColors == null || shapeColors.Length < 4)
			shapeColors = new Color[4];
		shapeColors[0] = new Color32(65, 148, 255, 255);
		shapeColors[1] = new Color32(246, 72, 147, 255);
		shapeColors[2] = new Color32(160, 95, 255, 255);
		shapeColors[3] = new Color32(83, 226, 104, 255);
	}
	
	// Update is called once per frame
	void Update () {

		Mesh mesh = GetComponent<MeshFilter>().mesh;
		var newColors = new Color[mesh.vertices.Length];
		for(int i = 0; i < mesh.vertices.Length; i++){
			newColors[i] = newColor;
		}
		mesh.colors = newColors;
	}
}

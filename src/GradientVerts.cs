/*
 * Paints per-vertex colours on a box-shaped mesh so each of its six faces can show a four-corner
 * gradient set in the Inspector. Each nested class holds the four corner colours of one face;
 * DoApply writes them into fixed vertex indices and assigns the array to the mesh. Update repeats
 * this every frame while isApply is true, and ExecuteInEditMode makes it run in the editor as
 * well.
 */
using UnityEngine;


[ExecuteInEditMode]
public class GradientVerts : MonoBehaviour
{
    [System.Serializable]
    public class Top
    {
        public Color uppearLeft = Color.white;
        public Color uppearRight = Color.white;
        public Color downLeft = Color.white;
        public Color downRight = Color.white;
    }

    [System.Serializable]
    public class Bottom
    {
        public Color uppearLeft = Color.white;
        public Color uppearRight = Color.white;
        public Color downLeft = Color.white;
        public Color downRight = Color.white;
    }

    [System.Serializable]
    public class Left
    {
        public Color uppearLeft = Color.white;
        public Color uppearRight = Color.white;
        public Color downLeft = Color.white;
        public Color downRight = Color.white;
    }

    [System.Serializable]
    public class Right
    {
        public Color uppearLeft = Color.white;
        public Color uppearRight = Color.white;
        public Color downLeft = Color.white;
        public Color downRight = Color.white;
    }

    [System.Serializable]
    public class Front
    {
        public Color uppearLeft = Color.white;
        public Color uppearRight = Color.white;
        public Color downLeft = Color.white;
        public Color downRight = Color.white;
    }

    [System.Serializable]
    public class Back
    {
        public Color uppearLeft = Color.white;
        public Color uppearRight = Color.white;
        public Color downLeft = Color.white;
        public Color downRight = Color.white;
    }


    public Top top;
    public Bottom bottom;
    public Left left;
    public Right right;
    public Front front;
    public Back back;

    /// <summary>
    /// Awake reads MeshFilter.mesh, which gives this renderer its own mesh instance, so colour
    /// changes do not touch the shared asset.
    /// </summary>
    Mesh msh;

    public bool isApply = false;
    void Awake()
    {
        msh = GetComponent<MeshFilter>().mesh;
    }

    void Update()
    {
        // GameLogic's quality setting turns isApply on for the levels that show the gradient.
        if (isApply)
        {
            DoApply();
        }
    }

    /// <summary>
    /// Writes the fixed indices 0 to 23, so the mesh needs at least 24 vertices in this face order.
    /// </summary>
    public void DoApply()
    {

        // A new array is built on each call, sized to the vertex count as Mesh.colors requires;
        // slots not listed below stay Color(0, 0, 0, 0).
        Color[] newColor = new Color[msh.vertices.Length];
        // The faces share no indices: top and front interleave (top 4, 5, 8, 9; front 6, 7, 10,
        // 11), while back, bottom, left and right each take a run of four.
        newColor[4] = top.downRight;
        newColor[5] = top.downLeft;
        newColor[8] = top.uppearRight;
        newColor[9] = top.uppearLeft;

        newColor[12] = bottom.uppearRight;
        newColor[13] = bottom.downLeft;
        newColor[14] = bottom.uppearLeft;
        newColor[15] = bottom.downRight;

        newColor[16] = left.downLeft;
        newColor[17] = left.uppearRight;
        newColor[18] = left.downRight;
        newColor[19] = left.uppearLeft;

        newColor[20] = right.downLeft;
        newColor[21] = right.uppearRight;
        newColor[22] = right.downRight;
        newColor[23] = right.uppearLeft;

        newColor[6] = front.downRight;
        newColor[7] = front.downLeft;
        newColor[10] = front.uppearRight;
        newColor[11] = front.uppearLeft;

        newColor[0] = back.downRight;
        newColor[1] = back.downLeft;
        newColor[2] = back.uppearRight;
        newColor[3] = back.uppearLeft;
        msh.colors = newColor;
    }
}

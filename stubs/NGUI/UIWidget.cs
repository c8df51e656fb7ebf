// Stand-in for the NGUI UI kit's widgets (UIWidget, UITexture, UILabel): they hold their geometry; nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public delegate void OnPostFillCallback(UIWidget widget, int bufferOffset, BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color32> cols);

    protected Color mColor = Color.white;
    public int width = 100;
    public int height = 100;
    public OnPostFillCallback onPostFill;
    public BetterList<Vector3> verts = new BetterList<Vector3>();
    public BetterList<Vector2> uvs = new BetterList<Vector2>();
    public BetterList<Color32> cols = new BetterList<Color32>();

    public Color color
    {
        get { return mColor; }
        set { mColor = value; }
    }

    public virtual void OnFill(BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color32> cols)
    {
    }

    /// <summary>Refills the geometry each frame, as NGUI's panel does when it draws.</summary>
    protected void Update()
    {
        verts.Clear();
        uvs.Clear();
        cols.Clear();
        OnFill(verts, uvs, cols);
    }
}

public class UITexture : UIWidget
{
    public Texture mainTexture;
    protected Rect mRect = new Rect(0, 0, 1, 1);
    public Vector4 border;

    /// <summary>One quad: top-left, top-right, bottom-right, bottom-left of the widget, with UVs from outer.</summary>
    protected void Fill(BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color32> cols, Rect outer, Rect inner)
    {
        float x = width / 2f, y = height / 2f;
        verts.Add(new Vector3(-x, y, 0));
        verts.Add(new Vector3(x, y, 0));
        verts.Add(new Vector3(x, -y, 0));
        verts.Add(new Vector3(-x, -y, 0));
        uvs.Add(new Vector2(outer.xMin, outer.yMax));
        uvs.Add(new Vector2(outer.xMax, outer.yMax));
        uvs.Add(new Vector2(outer.xMax, outer.yMin));
        uvs.Add(new Vector2(outer.xMin, outer.yMin));
        for (int i = 0; i < 4; i++) cols.Add(mColor);
    }
}

public class UILabel : UIWidget
{
    public string text = "";
}

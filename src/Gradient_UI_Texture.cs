/*
 * Draws an NGUI texture whose vertex colours form a two-colour gradient chosen by a preset number.
 * OnFill reads the preset from the red channel of the widget colour and picks an upper and a
 * bottom colour. It then builds the outer and inner rectangles in UV space and lets Fill add the
 * quad, keeping the gradient colours for its vertices.
 */
using UnityEngine;
using System.Collections.Generic;

public class Gradient_UI_Texture : UITexture 
{
    /// <summary>
    /// Overwritten on every fill from the red channel, so setting it directly has no lasting
    /// effect.
    /// </summary>
    [HideInInspector]
    public int index=1;
    public override void OnFill(BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color32> cols)
    {
        // A red value of 3/255 gives index 3; values with no case below keep a black bottom and a
        // white top.
        index = (int)(mColor.r * 255);

        Color32[] temp =new Color32[5];
        temp[0] = new  Color32(12, 30, 58, 255);
        temp[1] = new Color32(27, 19, 50, 255);
        temp[2] = new Color32(36, 21, 41, 255);
        temp[3] = new Color32(11, 28, 32, 255);
        temp[4] = new Color32(26, 37, 48, 255);

        Color32 bottom = Color.black;
        Color32 upper = Color.white;

        if (index == 1)
        {
            upper = new Color32(9, 167, 220, 255);
            bottom = new Color32(21, 200, 180, 255);
        }
        else if (index == 2)
        {
            upper = new Color32(25, 196, 200, 255); 
            bottom = new Color32(14, 112, 194, 255);
        }
        else if (index == 3)
        {
            upper = new Color32(44, 175, 215, 255);
            bottom = new Color32(14, 112, 194, 255);
        }
        else if (index == 4)
        {
            bottom = new Color32(201, 255, 191, 255);
            upper = new Color32(255, 175, 189, 255);
        }
        else if (index == 5)
        {
          upper = new Color32(255, 106, 167, 255);
            bottom = new Color32(236, 61, 145, 255);
        }
        else if (index == 6)
        {
             upper = new Color32(255, 138, 119, 255);
            bottom = new Color32(255, 74, 74, 255);
        }
        else if (index == 7)
        {
           upper = new Color32(83, 93, 135, 255);
            bottom = new Color32(61, 67, 98, 255);
        }
        else if (index == 8)
        {
            upper = new Color32(209, 145, 60, 255);
            bottom = new Color32(255, 209, 148, 255);
        }
        else if (index == 9)
        {
            upper = new Color32(19, 106, 138, 255); 
            bottom = new Color32(38, 120, 113, 255);
        }
        else if (index == 101)
        {
            upper = new Color32(255, 106, 167, 255); //REST
            bottom = new Color32(0, 0, 0, 0);
        }


        Texture tex = mainTexture;
        // Without a texture nothing is added, so the widget draws no geometry.
        if (tex == null) return;

        Rect rect;
        // mRect is a UV rect; scaling it by the texture size gives pixels, so the pixel border can
        // be inset before px and py convert both rects back. Example: on a 256-wide texture a
        // border x of 8 moves inner.xMin by 8/256 = 0.03125.
        rect = new Rect(mRect.x * tex.width, mRect.y * tex.height, tex.width * mRect.width, tex.height * mRect.height);

        Rect inner = rect;
        Vector4 br = border;

        inner.xMin += br.x;
        inner.yMin += br.y;
        inner.xMax -= br.z;
        inner.yMax -= br.w;

        float px = 1f / tex.width;
        float py = 1f / tex.height;

        rect.xMin *= px;
        rect.xMax *= px;
        rect.yMin *= py;
        rect.yMax *= py;
        inner.xMin *= px;
        inner.xMax *= px;
        inner.yMin *= py;
        inner.yMax *= py;

        // These four colours go in before Fill, which appends its own colour for each vertex after
        // them. Removing the last four entries afterwards keeps these gradient colours for the
        // quad, which lines up when Fill adds a single four-vertex quad.
        cols.Add(upper);
        cols.Add(upper);

        cols.Add(bottom);
        cols.Add(bottom);

        // We need to know where this filling started.
        int count = verts.size;
        Fill(verts, uvs, cols, rect, inner);
        cols.RemoveAt(cols.size - 1);
        cols.RemoveAt(cols.size - 1);
        cols.RemoveAt(cols.size - 1);
        cols.RemoveAt(cols.size - 1);


        // onPostFill receives count, the vertex index where this widget's vertices begin.
        if (onPostFill != null)
            onPostFill(this, count, verts, uvs, cols);
    }
}

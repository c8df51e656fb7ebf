// Stand-in for the Unity engine (UnityEngine): renderer, audio and device pieces that hold what the game sets; nothing is drawn or played.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public int cullingMask = -1;
        public float orthographicSize = 5;
    }

    public class Texture : Object
    {
        public int width, height;
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class Material : Object
    {
        Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        public Color color = Color.white;
        public void SetTexture(string propertyName, Texture texture) { textures[propertyName] = texture; }
        public Texture mainTexture
        {
            get { return textures.TryGetValue("_MainTex", out Texture texture) ? texture : null; }
            set { SetTexture("_MainTex", value); }
        }
    }

    public class Mesh : Object
    {
        /// <summary>
        /// The arrays are handed out directly; Unity's Mesh.vertices and colors return copies.
        /// </summary>
        public Vector3[] vertices = new Vector3[0];
        public Color[] colors = new Color[0];
    }

    public class MeshFilter : Component
    {
        public Mesh mesh;
    }

    public class TextMesh : Component
    {
    }

    public class BoxCollider : Component
    {
        public bool enabled = true;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying;
        /// <summary>
        /// Only sets the flag and ignores withChildren; Unity also plays child systems when it is
        /// true.
        /// </summary>
        public void Play(bool withChildren) { isPlaying = true; }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public bool mute;
        public float pitch = 1;
        /// <summary>The clip PlayOneShot played last.</summary>
        public AudioClip lastOneShot;
        public void PlayOneShot(AudioClip clip) { lastOneShot = clip; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ExecuteInEditMode : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute
    {
    }
}

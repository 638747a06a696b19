// Stands in for Unity's engine (UnityEngine): animation, sound and art, as blank placeholders with a name.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        /// <summary>The last trigger set.</summary>
        public string trigger;
        readonly Dictionary<string, KeyValuePair<float, string>> events = new Dictionary<string, KeyValuePair<float, string>>();

        /// <summary>Ties an animation event to a trigger's clip: the method is sent to the object's scripts that many seconds later.</summary>
        public void AddEvent(string trigger, float seconds, string method) { events[trigger] = new KeyValuePair<float, string>(seconds, method); }

        public void SetTrigger(string name)
        {
            trigger = name;
            if (events.TryGetValue(name, out var e))
                Engine.Later(this, e.Key, () => Engine.Tell(gameObject, e.Value));
        }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1, pitch = 1;

        public void Play()
        {
            if (enabled && volume > 0 && clip != null)
                Console.WriteLine("(sound: " + clip.name + ")");
        }
    }

    public class Material : Object
    {
        public Vector2 mainTextureOffset;
        public Material(string name) { this.name = name; }
    }

    public class Renderer : Component
    {
        public Material material;
    }

    public class SpriteRenderer : Renderer
    {
    }

    public class Texture2D : Object
    {
        public Texture2D(int width, int height) { name = width + "x" + height; }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite(texture.name); }
    }

    public class Canvas : Behaviour
    {
    }
}

/*
 * Stand-in for Unity's built-in components and assets that src/ uses: AudioSource, AudioClip,
 * Animation, Renderer, SpriteRenderer, Material, Sprite, Texture2D, ParticleSystem, Rigidbody2D and
 * the 2D colliders. Nothing is drawn or heard: a clip played, an animation played and a source
 * turned off or on are printed.
 */
using System;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length { get; private set; }

        /// <summary>A blank placeholder clip of the given length (stand-in only).</summary>
        public AudioClip(string name, float length) { this.name = name; this.length = length; }
    }

    public class AudioSource : Behaviour
    {
        float endsAt = -1f;
        bool shownEnabled = true;
        public AudioClip clip;
        public bool loop;
        public float volume = 1f;
        public bool playOnAwake = true;

        public bool isPlaying
        {
            get { return enabled && gameObject.activeInHierarchy && endsAt >= 0f && (loop || Time.realtimeSinceStartup < endsAt); }
        }

        public void Play()
        {
            if (clip == null) return;
            endsAt = Time.realtimeSinceStartup + clip.length;
            Engine.Print("Sound: " + name + " plays " + clip.name + (loop ? " (looping)" : ""));
        }

        public void Stop() { endsAt = -1f; }

        internal override void OnEnabledChanged()
        {
            if (enabled != shownEnabled) Engine.Print("Sound: " + name + " turned " + (enabled ? "on" : "off"));
            shownEnabled = enabled;
            bool on = enabled && gameObject.activeInHierarchy;
            if (on && playOnAwake) Play(); else if (!on) Stop();
        }
    }

    public class Animation : Behaviour
    {
        public bool Play() { return Play("its clip"); }

        /// <summary>
        /// Always returns true and only prints the name it is given; Unity's Animation.Play returns
        /// false when no clip by that name can be played.
        /// </summary>
        public bool Play(string animation)
        {
            Engine.Print("Animation: " + name + " plays " + animation);
            return true;
        }

        /// <summary>
        /// Empty in this stub, unlike Unity, where Stop halts every animation playing on the
        /// component.
        /// </summary>
        public void Stop() { }
    }

    public class Sprite : Object
    {
        /// <summary>A blank placeholder sprite (stand-in only).</summary>
        public Sprite(string name) { this.name = name; }
    }

    public class Texture2D : Object { }

    public class Material : Object
    {
        public Vector2 mainTextureOffset { get; set; }

        /// <summary>
        /// The property name is ignored and the offset always goes to mainTextureOffset; Unity sets
        /// the named texture property.
        /// </summary>
        public void SetTextureOffset(string propertyName, Vector2 offset) { mainTextureOffset = offset; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public int sortingOrder;
        public Material material { get; } = new Material();
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class ParticleSystem : Component
    {
        public Color startColor = Color.white;
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Rigidbody2D : Component
    {
        /// <summary>
        /// Only stored: nothing here moves a body, whereas Unity's physics applies this gravity
        /// scale at each physics step.
        /// </summary>
        public float gravityScale = 1f;
    }

    public abstract class Collider2D : Behaviour
    {
        internal abstract bool Overlaps(Collider2D other);
        internal abstract bool Contains(Vector2 point);

        /// <summary>
        /// The centre is the transform's position alone; Unity also takes the collider's offset and
        /// the object's rotation into account, which these colliders lack.
        /// </summary>
        protected Vector2 center { get { return transform.position; } }

        protected float ScaleX { get { return Math.Abs(transform.localScale.x); } }
        protected float ScaleY { get { return Math.Abs(transform.localScale.y); } }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1f, 1f);

        Vector2 half { get { return new Vector2(size.x * ScaleX / 2f, size.y * ScaleY / 2f); } }

        internal override bool Contains(Vector2 p)
        {
            return Math.Abs(p.x - center.x) <= half.x && Math.Abs(p.y - center.y) <= half.y;
        }

        internal Vector2 Closest(Vector2 p)
        {
            return new Vector2(Math.Clamp(p.x, center.x - half.x, center.x + half.x), Math.Clamp(p.y, center.y - half.y, center.y + half.y));
        }

        internal override bool Overlaps(Collider2D other)
        {
            if (other is BoxCollider2D box)
                return Math.Abs(center.x - box.center.x) <= half.x + box.half.x && Math.Abs(center.y - box.center.y) <= half.y + box.half.y;
            return other.Overlaps(this);
        }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;

        float worldRadius { get { return radius * Math.Max(ScaleX, ScaleY); } }

        internal override bool Contains(Vector2 p) { return (p - center).magnitude <= worldRadius; }

        internal override bool Overlaps(Collider2D other)
        {
            if (other is CircleCollider2D circle) return (center - circle.center).magnitude <= worldRadius + circle.worldRadius;
            return Contains(((BoxCollider2D)other).Closest(center));
        }
    }
}

// Stand-in for Unity's animator, audio, camera and sprite components: they keep their state and print what a
// player would see or hear, in place of the renderer and the speaker. Clips are placeholders with only a name.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        public float speed = 1;
        public string clip = ""; // the clip it plays, set by the host

        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        readonly HashSet<string> triggers = new HashSet<string>();

        public void SetBool(string name, bool value)
        {
            bools.TryGetValue(name, out bool old);
            if (old != value)
            {
                bools[name] = value;
                Engine.Print(gameObject.name + "." + name + " = " + value);
            }
        }

        public void SetTrigger(string name)
        {
            triggers.Add(name);
            Engine.Print(gameObject.name + "." + name + " trigger");
        }

        public void ResetTrigger(string name)
        {
            triggers.Remove(name);
            Engine.Print(gameObject.name + "." + name + " reset");
        }

        /// <summary>
        /// The layer index is ignored here, whereas Unity reports the clips of the given layer's
        /// current state.
        /// </summary>
        public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex)
        {
            // A disabled animator plays nothing, so it has no clip to give.
            return enabled ? new[] { new AnimatorClipInfo { clip = new AnimationClip { name = clip } } } : new AnimatorClipInfo[0];
        }
    }

    public struct AnimatorClipInfo
    {
        public AnimationClip clip;
    }

    public class AnimationClip : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip)
        {
            Engine.Print(gameObject.name + " plays " + clip.name);
        }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
    }

    public class SpriteRenderer : Component
    {
        public Color color = new Color(1, 1, 1, 1);
    }
}

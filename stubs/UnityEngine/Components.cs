// Stand-in for the Unity engine, not the engine itself: the components that the scripts switch.
// Each state a player could see or hear is logged when it changes; a sound is logged as played.
namespace UnityEngine {
    public class Collider : Component {
        bool on = true;
        public bool enabled { get => on; set => Switch(ref on, value, "enabled"); }
    }

    public class Renderer : Component {
        bool on = true;
        public bool enabled { get => on; set => Switch(ref on, value, "enabled"); }
    }

    public class Camera : Behaviour {}

    public class Light : Behaviour {
        Color shade = Color.white;
        float strength = 1;
        public Color color { get => shade; set => Switch(ref shade, value, "color"); }
        public float intensity { get => strength; set => Switch(ref strength, value, "intensity"); }
    }

    public class AudioSource : Behaviour {
        float loudness = 1;
        public float volume { get => loudness; set => Switch(ref loudness, value, "volume"); }
        public void Play () => Host.Log($"{name}: {Label} plays");
    }

    public class AudioClip : Object {}

    public class ParticleSystem : Component {
        float rate;
        public float emissionRate { get => rate; set => Switch(ref rate, value, "emissionRate"); }
    }
}

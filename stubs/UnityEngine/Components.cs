// Stand-in for Unity's built-in components (UnityEngine, UnityEngine.AI, UnityEngine.SceneManagement):
// camera, renderer, animator, audio, canvas, sprites, the navigation agent and scene loading by name.
// Nothing is drawn or heard; each keeps the state that scripts set and read.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;

        /// <summary>The Camera on the active object named "Main Camera".</summary>
        public static Camera main
        {
            get { var go = GameObject.Find("Main Camera"); return go == null ? null : go.GetComponent<Camera>(); }
        }

        /// <summary>No projection here: the point relative to the camera.</summary>
        public Vector3 WorldToViewportPoint(Vector3 position) { return position - transform.position; }
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
    }

    public struct AnimatorStateInfo
    {
        readonly string state;

        internal AnimatorStateInfo(string state) { this.state = state; }

        public bool IsName(string name) { return state == name; }
    }

    /// <summary>One state at a time: the last one played.</summary>
    public class Animator : Behaviour
    {
        string state;

        public void Play(string stateName) { state = stateName; }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(state); }

        /// <summary>Layers blend nothing here.</summary>
        public void SetLayerWeight(int layerIndex, float weight) { }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }
        public void Pause() { isPlaying = false; }
        public void UnPause() { isPlaying = true; }
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1f;
    }

    public class Canvas : Behaviour { }

    /// <summary>Blank art: a sprite is only its name.</summary>
    public class Sprite : Object { }
}

namespace UnityEngine.AI
{
    /// <summary>Walks its object straight to the destination at its speed, until stopped.</summary>
    public class NavMeshAgent : Behaviour
    {
        Vector3 target;
        bool walking;

        public float speed = 3.5f;

        public Vector3 destination { get { return target; } set { target = value; walking = true; } }

        public void Stop() { walking = false; }

        void Update()
        {
            if (walking) transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { Application.LoadLevel(sceneName); }
    }
}

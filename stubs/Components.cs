// A stand-in for the Unity engine, which can't run here: the components and assets that the game's
// scripts use, with only the members that they call. Assets are blank: they carry only a name.
namespace UnityEngine
{
    public class Texture2D : Object { }

    public class AudioClip : Object { }

    public class Font : Object { }

    public class Collider : Component { }

    public class GUIText : Behaviour
    {
        public string text { get; set; }
    }

    public class GUITexture : Behaviour
    {
        public Texture2D texture { get; set; }
        /// <summary>The rectangle in pixels, placed from the object's position as a fraction of the screen.</summary>
        public Rect pixelInset { get; set; }

        public bool HitTest(Vector2 screenPosition)
        {
            float left = transform.position.x * Screen.width + pixelInset.x;
            float bottom = transform.position.y * Screen.height + pixelInset.y;
            return screenPosition.x >= left && screenPosition.x < left + pixelInset.width
                && screenPosition.y >= bottom && screenPosition.y < bottom + pixelInset.height;
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void PlayOneShot(AudioClip clip) { isPlaying = true; }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60;

        /// <summary>The enabled camera on an active object tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject g in GameObject.FindGameObjectsWithTag("MainCamera"))
                {
                    Camera camera = g.GetComponent<Camera>();
                    if (camera != null && camera.enabled) return camera;
                }
                return null;
            }
        }
    }
}

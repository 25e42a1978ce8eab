// Stand-in for the Unity engine's components the scripts use (sprites, lights, particles, colliders, the
// camera) and for its input and physics: a tap comes from the host as a mouse click that lasts one frame.
using System;

namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = new Color(1, 1, 1);
    }

    public class LensFlare : Behaviour
    {
    }

    public class ParticleSystem : Component
    {
        public struct MainModule
        {
        }

        public bool isPlaying { get; private set; }
        public bool isStopped { get; private set; } = true;

        public void Play()
        {
            isPlaying = true;
            isStopped = false;
        }

        public void Pause()
        {
            isPlaying = false;
        }

        public void Stop()
        {
            isPlaying = false;
            isStopped = true;
        }
    }

    public class Collider : Component
    {
    }

    public class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = new Vector3(1, 1, 1);
    }

    public struct Ray
    {
        public Vector3 origin, direction;
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
    }

    public static class Physics
    {
        /// <summary>Hits the nearest box collider whose box holds the ray's x and y (the camera looks along +z).</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            float nearest = float.MaxValue;
            foreach (GameObject o in Engine.objects)
            {
                BoxCollider box = o.GetComponent<BoxCollider>();
                if (box == null)
                    continue;
                Vector3 p = o.transform.position, scale = o.transform.localScale;
                float halfX = Math.Abs(box.size.x * scale.x) / 2, halfY = Math.Abs(box.size.y * scale.y) / 2;
                float front = p.z - Math.Abs(box.size.z * scale.z) / 2;
                if (Math.Abs(ray.origin.x - p.x) <= halfX && Math.Abs(ray.origin.y - p.y) <= halfY && front < nearest)
                {
                    nearest = front;
                    hitInfo.collider = box;
                }
            }
            return hitInfo.collider != null;
        }
    }

    /// <summary>An orthographic camera showing 12 by 11 world units on a screen of 1200 by 1100 pixels.</summary>
    public class Camera : Component
    {
        internal const float Width = 1200, Height = 1100, PixelsPerUnit = 100;

        /// <summary>The loaded scene's camera: the one on the object tagged MainCamera.</summary>
        public static Camera main => Engine.objects.Find(o => o.tag == "MainCamera")?.GetComponent<Camera>();

        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 point = ScreenToWorldPoint(position);
            return new Ray { origin = point, direction = new Vector3(0, 0, 1) };
        }

        /// <summary>The world point at the pixel, position.z world units in front of the camera.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (position.x - Width / 2) / PixelsPerUnit, c.y + (position.y - Height / 2) / PixelsPerUnit, c.z + position.z);
        }

        internal Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 c = transform.position;
            return new Vector3((position.x - c.x) * PixelsPerUnit + Width / 2, (position.y - c.y) * PixelsPerUnit + Height / 2, position.z - c.z);
        }
    }

    public enum TouchPhase
    {
        Began
    }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector3 position;
    }

    /// <summary>This host has no touch screen: its taps are mouse clicks.</summary>
    public static class Input
    {
        public static int touchCount => 0;

        public static Vector3 mousePosition => Engine.tapPosition;

        public static Touch GetTouch(int index)
        {
            throw new ArgumentOutOfRangeException(nameof(index), "there are no touches");
        }

        public static bool GetMouseButtonDown(int button) => button == 0 && Engine.tapped;
    }
}

// Stand-in for the Unity engine's player loop: not part of Unity's API, these are the host's members
// that the example uses to start the game, step frames, feed a tap and print the screen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    public static class Engine
    {
        class Routine
        {
            public IEnumerator body;
            public float wake;
            public int frame;
        }

        static (string name, Action build)[] buildList;
        static int pendingScene = -1;
        static int frame;
        internal static string activeScene;
        internal static List<GameObject> objects = new List<GameObject>();
        /// <summary>
        /// Routines here end only when they finish, throw or a scene loads; Unity also stops a
        /// coroutine when its MonoBehaviour's object is destroyed or deactivated.
        /// </summary>
        static List<Routine> routines = new List<Routine>();
        static float time;
        internal static bool tapped;
        internal static Vector3 tapPosition;

        /// <summary>Registers the scenes in build order, reads the saved PlayerPrefs and loads scene 0 on the next frame.</summary>
        public static void Start(params (string name, Action build)[] scenes)
        {
            buildList = scenes;
            objects.Clear();
            routines.Clear();
            activeScene = null;
            tapped = false;
            frame = 0;
            time = 0;
            PlayerPrefs.Load();
            pendingScene = 0;
        }

        internal static void LoadScene(string name)
        {
            int index = Array.FindIndex(buildList, scene => scene.name == name);
            // Unity logs an error for a scene missing from the build list, where this stub throws.
            if (index < 0)
                throw new ArgumentException("Scene '" + name + "' is not in the build list");
            LoadScene(index);
        }

        internal static void LoadScene(int index)
        {
            if (index < 0 || index >= buildList.Length)
                throw new ArgumentException("Scene " + index + " is not in the build list");
            pendingScene = index;
        }

        public static void Step(int frames)
        {
            for (int i = 0; i < frames; i++)
                Frame();
        }

        static void Frame()
        {
            frame++;
            time += Time.deltaTime;
            if (pendingScene >= 0)
            {
                (string name, Action build) scene = buildList[pendingScene];
                pendingScene = -1;
                objects.Clear();
                routines.Clear();
                activeScene = scene.name;
                scene.build();
            }
            // Only Start and Update are called, each through reflection and even on a disabled
            // script. Unity also calls Awake and OnEnable, and skips Update for disabled
            // behaviours.
            List<MonoBehaviour> scripts = new List<MonoBehaviour>();
            foreach (GameObject o in objects)
                foreach (Component c in o.components)
                    if (c is MonoBehaviour script)
                        scripts.Add(script);
            foreach (MonoBehaviour script in scripts)
                if (!script.started)
                {
                    script.started = true;
                    script.Call("Start");
                }
            foreach (MonoBehaviour script in scripts)
                script.Call("Update");
            foreach (Routine r in routines.ToArray())
                if (r.frame < frame && time >= r.wake)
                    Resume(r);
            tapped = false;
        }

        internal static void StartRoutine(IEnumerator body)
        {
            Routine r = new Routine { body = body };
            routines.Add(r);
            Resume(r);
        }

        static void Resume(Routine r)
        {
            try
            {
                if (r.body.MoveNext())
                {
                    r.frame = frame;
                    // Any yielded value other than WaitForSeconds waits just one frame here,
                    // whereas Unity gives WaitForEndOfFrame, WaitUntil and yielded coroutines
                    // their own waits.
                    r.wake = time + (r.body.Current is WaitForSeconds wait ? wait.seconds : 0);
                    return;
                }
            }
            catch (Exception e)
            {
                Log(e);
            }
            routines.Remove(r);
        }

        internal static void Log(Exception e)
        {
            string[] stack = (e.StackTrace ?? "").Split('\n');
            Console.Error.WriteLine(e.GetType().Name + ": " + e.Message + "\n" + stack[0].TrimEnd());
        }

        /// <summary>Taps the named object where the main camera shows it; false when it is not in view.</summary>
        public static bool Tap(string name)
        {
            GameObject o = GameObject.Find(name);
            Camera camera = Camera.main;
            if (o == null || camera == null)
                return false;
            Vector3 pixel = camera.WorldToScreenPoint(o.transform.position);
            if (pixel.x < 0 || pixel.x >= Camera.Width || pixel.y < 0 || pixel.y >= Camera.Height)
                return false;
            tapPosition = pixel;
            tapped = true;
            return true;
        }

        /// <summary>
        /// The screen as text: the scene's name, a grid of one cell a world unit with the first character of
        /// each sprite's name (the one nearest the camera), then the enabled Texts, the lit LensFlares and the
        /// ParticleSystems that play.
        /// </summary>
        public static string Screen()
        {
            int columns = (int)(Camera.Width / Camera.PixelsPerUnit), rows = (int)(Camera.Height / Camera.PixelsPerUnit);
            char[,] cells = new char[rows, columns];
            float[,] depth = new float[rows, columns];
            StringBuilder screen = new StringBuilder("== " + activeScene + "\n");
            Camera camera = Camera.main;
            foreach (GameObject o in objects)
            {
                SpriteRenderer renderer = o.GetComponent<SpriteRenderer>();
                if (camera == null || renderer == null || renderer.sprite == null)
                    continue;
                Vector3 pixel = camera.WorldToScreenPoint(o.transform.position);
                int column = (int)Math.Floor(pixel.x / Camera.PixelsPerUnit);
                int row = rows - 1 - (int)Math.Floor(pixel.y / Camera.PixelsPerUnit);
                if (column < 0 || column >= columns || row < 0 || row >= rows)
                    continue;
                if (cells[row, column] == '\0' || o.transform.position.z < depth[row, column])
                {
                    cells[row, column] = renderer.sprite.name[0];
                    depth[row, column] = o.transform.position.z;
                }
            }
            for (int row = 0; row < rows; row++)
            {
                StringBuilder line = new StringBuilder();
                for (int column = 0; column < columns; column++)
                    line.Append(cells[row, column] == '\0' ? '.' : cells[row, column]).Append(' ');
                screen.Append(line.ToString().TrimEnd()).Append('\n');
            }
            foreach (GameObject o in objects)
            {
                if (o.GetComponent<UI.Text>() is UI.Text text && text.enabled)
                    screen.Append(text.text + "\n");
                if (o.GetComponent<LensFlare>() is LensFlare flare && flare.enabled)
                    screen.Append("light on: " + o.name + "\n");
                if (o.GetComponent<ParticleSystem>() is ParticleSystem particles && particles.isPlaying)
                    screen.Append("playing: " + o.name + "\n");
            }
            return screen.ToString().TrimEnd('\n');
        }
    }
}

// A stand-in for the Unity engine's scene loading and player loop, not the real thing: it loads the
// scenes of the build order that the start hands it, and runs frames for the scripts in src/.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// The scripts of each scene, by build index; the start sets it.
        /// </summary>
        public static Type[][] BuildOrder;
        public static bool QuitRequested;
        public static readonly List<GameObject> Objects = new List<GameObject>();
        public static readonly List<MonoBehaviour> Scripts = new List<MonoBehaviour>();
        internal static int ActiveScene = -1;
        internal static int PendingScene = -1;
        static readonly List<Routine> routines = new List<Routine>();
        static double time;

        sealed class Routine
        {
            public IEnumerator Steps;
            public double ResumeAt;
        }

        /// <summary>
        /// One frame: a pending scene is swapped in and started, every script is updated, and the
        /// coroutines whose wait is over go on.
        /// </summary>
        public static void Frame(float deltaTime)
        {
            time += deltaTime;
            Time.deltaTime = deltaTime;
            if (PendingScene >= 0)
            {
                SwapScene();
            }
            foreach (MonoBehaviour script in Scripts)
            {
                Call(script, "Update");
            }
            foreach (Routine routine in routines.ToArray())
            {
                if (time >= routine.ResumeAt)
                {
                    Step(routine);
                }
            }
        }

        internal static Coroutine StartCoroutine(IEnumerator steps)
        {
            Routine routine = new Routine { Steps = steps };
            routines.Add(routine);
            Step(routine);
            return new Coroutine();
        }

        static void Step(Routine routine)
        {
            if (routine.Steps.MoveNext())
            {
                WaitForSeconds wait = routine.Steps.Current as WaitForSeconds;
                routine.ResumeAt = time + (wait == null ? 0 : wait.seconds);
            }
            else
            {
                routines.Remove(routine);
            }
        }

        /// <summary>
        /// The old scene's objects and coroutines go; the new scene's scripts are made, each
        /// GameObject or UI field given an object named after it, and all started before any
        /// update.
        /// </summary>
        static void SwapScene()
        {
            Objects.Clear();
            Scripts.Clear();
            routines.Clear();
            ActiveScene = PendingScene;
            PendingScene = -1;
            foreach (Type type in BuildOrder[ActiveScene])
            {
                MonoBehaviour script = (MonoBehaviour)new GameObject(type.Name).AddComponent(type);
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (!field.IsPublic && !field.IsDefined(typeof(SerializeField)))
                    {
                        continue;
                    }
                    if (field.FieldType == typeof(GameObject))
                    {
                        GameObject holder = new GameObject(field.Name);
                        holder.AddComponent(typeof(Text));
                        field.SetValue(script, holder);
                    }
                    else if (typeof(Component).IsAssignableFrom(field.FieldType))
                    {
                        field.SetValue(script, new GameObject(field.Name).AddComponent(field.FieldType));
                    }
                }
                Scripts.Add(script);
            }
            foreach (MonoBehaviour script in Scripts)
            {
                Call(script, "Start");
            }
        }

        static void Call(MonoBehaviour script, string message)
        {
            MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (method != null)
            {
                method.Invoke(script, null);
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>
        /// The scene is swapped in at the start of the next frame; the caller runs on until then.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            if (sceneBuildIndex < 0 || sceneBuildIndex >= Engine.BuildOrder.Length)
            {
                Debug.Log("Scene with build index " + sceneBuildIndex + " couldn't be loaded: it is not in the build order");
                return;
            }
            Engine.PendingScene = sceneBuildIndex;
        }

        public static Scene GetActiveScene()
        {
            return new Scene { buildIndex = Engine.ActiveScene };
        }
    }
}

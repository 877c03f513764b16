// Stand-in for the Unity engine, with a game clock; draws nothing.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public bool activeSelf;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }
    }

    public class Sprite
    {
        public string name;
    }

    public class SerializeField : Attribute
    {
    }

    public static class Random
    {
        public static int Range(int min, int max)
        {
            return System.Random.Shared.Next(min, max);
        }
    }

    public class WaitForSeconds
    {
        public float due;

        public WaitForSeconds(float seconds)
        {
            due = MonoBehaviour.time + seconds;
        }
    }

    public static class Application
    {
        public static event Action quitting = delegate { };

        /// <summary>
        /// Only raises quitting; Unity also ends the player.
        /// </summary>
        public static void Quit()
        {
            quitting();
        }
    }

    public class MonoBehaviour
    {
        class Waiting
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
        }

        static List<Waiting> waiting = new List<Waiting>();
        internal static float time;

        public static void Advance(float seconds)
        {
            time += seconds;
            Waiting next;
            // Every yield must be a WaitForSeconds; Unity also takes null and other instructions,
            // which here throw.
            while ((next = waiting.Find(w => ((WaitForSeconds)w.routine.Current).due <= time)) != null)
            {
                waiting.Remove(next);
                next.owner.StartCoroutine(next.routine);
            }
        }

        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
                waiting.Add(new Waiting { owner = this, routine = routine });
        }

        public void StopAllCoroutines()
        {
            waiting.RemoveAll(w => w.owner == this);
        }
    }
}

namespace UnityEngine.UI
{
    public class Image
    {
        public Sprite sprite;
    }

    public class Text
    {
        public string text;
    }
}

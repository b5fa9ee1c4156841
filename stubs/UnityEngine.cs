// A plain stand-in for the Unity engine, which is not rebuilt here: only what src/ calls and what
// example/ needs to play the engine's part. The devices (microphone, speaker, vibration) print what
// they do.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
    }

    public class GameObject
    {
        private readonly List<Component> components = new List<Component>();

        public GameObject()
        {
            AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

        // Calls the method of that name, private ones too, on each component that has it.
        public void SendMessage(string methodName)
        {
            foreach (Component c in components.ToArray())
                c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x; this.y = y; this.z = z; this.w = w;
        }

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
            a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        // A turn of some degrees about one axis.
        private static Quaternion Turn(float degrees, float x, float y, float z)
        {
            float half = degrees * MathF.PI / 360f, s = MathF.Sin(half);
            return new Quaternion(x * s, y * s, z * s, MathF.Cos(half));
        }

        // About z, then x, then y, as the engine turns.
        public static Quaternion Euler(float x, float y, float z) => Turn(y, 0, 1, 0) * Turn(x, 1, 0, 0) * Turn(z, 0, 0, 1);

        public override string ToString() => FormattableString.Invariant($"({x:F4}, {y:F4}, {z:F4}, {w:F4})");
    }

    public class Transform : Component
    {
        public Quaternion rotation = Quaternion.identity;

        public void Rotate(float x, float y, float z) => rotation *= Quaternion.Euler(x, y, z);
    }

    /// <summary>
    /// In Unity, Time.time is read-only and advances every frame. Here it changes only when the
    /// host sets it, so it stays fixed across a run of Updates.
    /// </summary>
    public static class Time
    {
        // Seconds; the host advances it.
        public static float time;
    }

    public static class Random
    {
        public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
    }

    public enum SystemLanguage
    {
        English,
        Spanish,
        Unknown
    }

    public static class Application
    {
        /// <summary>
        /// The language is read from the current UI culture's English name. Only English and
        /// Spanish parse, and any other language gives Unknown. Unity's enum covers many languages
        /// and reads the device setting.
        /// </summary>
        public static SystemLanguage systemLanguage =>
            Enum.TryParse(CultureInfo.GetCultureInfo(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName).EnglishName, out SystemLanguage language)
                ? language : SystemLanguage.Unknown;
    }

    public class AudioClip
    {
        public string name;
    }

    public class Material
    {
        public string name;
    }

    public class Renderer : Component
    {
        public Material material;
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool loop;

        public void Play() => Console.WriteLine("AudioSource plays " + clip.name);
    }

    public static class Handheld
    {
        public static void Vibrate() => Console.WriteLine("Handheld vibrates");
    }

    // One microphone, which prints when it starts and stops.
    public static class Microphone
    {
        public static string[] devices = { "Microphone" };

        /// <summary>
        /// The loop, lengthSec and frequency arguments are ignored, and the returned clip holds no
        /// samples. Unity records into a clip of lengthSec seconds at the given frequency.
        /// </summary>
        public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
        {
            Console.WriteLine(deviceName + " records");
            return new AudioClip { name = "recording" };
        }

        public static void End(string deviceName)
        {
            Console.WriteLine(deviceName + " stops");
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}

// Plain stand-in for the engine's static services: time, randomness, logging, saved prefs, level
// loading and input. Prefs live in memory only; a level asked for is recorded, not loaded.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>The frame's seconds times timeScale; set by the host each frame.</summary>
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1f;
        public static float time { get { return (float)Host.reloj; } }
    }

    public static class Random
    {
        static System.Random generador = new System.Random();
        public static void InitState(int seed) { generador = new System.Random(seed); }
        /// <summary>A number from 0 to 1, both included.</summary>
        public static float value { get { return generador.Next(0, 1000001) / 1000000f; } }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> valores = new Dictionary<string, object>();

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return valores.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static void SetInt(string key, int value) { valores[key] = value; }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { return valores.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
        public static void SetString(string key, string value) { valores[key] = value; }
        public static bool HasKey(string key) { return valores.ContainsKey(key); }
        public static void DeleteAll() { valores.Clear(); }
    }

    public static class Application
    {
        /// <summary>The last level asked for with LoadLevel; the scene itself is not loaded.</summary>
        public static string loadedLevelName { get; internal set; }
        public static void LoadLevel(string name) { loadedLevelName = name; }
    }

    public enum KeyCode { None = 0, Escape = 27 }

    public static class Input
    {
        /// <summary>True in the frame for which the host pressed the key.</summary>
        public static bool GetKeyDown(KeyCode key) { return Host.teclas.Contains(key); }
    }

    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float segundos;
        public WaitForSeconds(float seconds) { segundos = seconds; }
    }

    public class Coroutine : YieldInstruction
    {
        internal bool terminada;
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public readonly string header;
        public HeaderAttribute(string header) { this.header = header; }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class TooltipAttribute : Attribute
    {
        public readonly string tooltip;
        public TooltipAttribute(string tooltip) { this.tooltip = tooltip; }
    }
}

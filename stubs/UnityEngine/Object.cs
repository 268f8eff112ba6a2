// Plain stand-in for the game engine's object model: objects, components and the hierarchy.
// Not the engine: no renderer, no scenes on disk, no serialization; see README.md.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        string nombre;
        internal bool destruido;

        public virtual string name { get { return nombre; } set { nombre = value; } }

        public Object() { }
        public Object(string name) { nombre = name; }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject go = original as GameObject ?? (original as Component).gameObject;
            GameObject copia = Host.Copiar(go, position, rotation);
            if (original is GameObject) return copia as T;
            return copia.GetComponent(original.GetType()) as T;
        }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t) { Host.DestruirEn(obj, t); }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            // Unity applies this only to root objects and warns when given a child. Here a child
            // marks its whole root instead.
            if (go != null) go.transform.root.gameObject.dontDestroyOnLoad = true;
        }

        /// <summary>Every active scene object, or component of active scene objects, of that type.</summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> lista = new List<T>();
            foreach (GameObject go in Host.objetos)
                if (go.enEscena && go.activeInHierarchy)
                {
                    if (go is T g) lista.Add(g);
                    foreach (Component c in go.componentes) if (c is T t) lista.Add(t);
                }
            return lista.ToArray();
        }

        // A destroyed object compares equal to null, as in the engine.
        public static bool operator ==(Object a, Object b)
        {
            bool aNulo = a is null || a.destruido;
            bool bNulo = b is null || b.destruido;
            if (aNulo || bNulo) return aNulo && bNulo;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return o is Object ob && this == ob; }
        public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
        public override string ToString() { return name; }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> componentes = new List<Component>();
        internal bool fueraDeEscena;
        internal bool dontDestroyOnLoad;
        bool activo = true;

        public string tag = "Untagged";
        public Transform transform { get; }
        public bool activeSelf { get { return activo; } }
        public bool activeInHierarchy
        {
            get { return activo && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }
        public GameObject gameObject { get { return this; } }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : base(name)
        {
            transform = new Transform();
            transform.go = this;
            componentes.Add(transform);
            Host.Registrar(this);
        }

        /// <summary>Whether the object belongs to the running scene (not a prefab or a blank).</summary>
        public bool enEscena { get { return !destruido && !transform.root.gameObject.fueraDeEscena; } }

        /// <summary>
        /// Unity sends OnEnable or OnDisable to the object's behaviours. Here only the flag
        /// changes.
        /// </summary>
        public void SetActive(bool value) { activo = value; }

        public void SetActiveRecursively(bool state)
        {
            activo = state;
            foreach (Transform hijo in transform.hijos) hijo.gameObject.SetActiveRecursively(state);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        /// <summary>
        /// Unity calls Awake at once on a component added to an active object. Here Awake runs at
        /// the next Host frame.
        /// </summary>
        public Component AddComponent(Type tipo)
        {
            Component c = (Component)Activator.CreateInstance(tipo);
            c.go = this;
            componentes.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : class { return GetComponent(typeof(T)) as T; }

        public Component GetComponent(Type tipo)
        {
            foreach (Component c in componentes) if (tipo.IsInstanceOfType(c)) return c;
            return null;
        }

        public T GetComponentInChildren<T>() where T : class { return GetComponentInChildren(typeof(T)) as T; }

        public Component GetComponentInChildren(Type tipo)
        {
            if (!activeInHierarchy) return null;
            Component c = GetComponent(tipo);
            if (c != null) return c;
            foreach (Transform hijo in transform.hijos)
            {
                c = hijo.gameObject.GetComponentInChildren(tipo);
                if (c != null) return c;
            }
            return null;
        }

        public T[] GetComponentsInChildren<T>() where T : class
        {
            List<T> lista = new List<T>();
            Juntar(lista);
            return lista.ToArray();
        }

        void Juntar<T>(List<T> lista) where T : class
        {
            if (!activeInHierarchy) return;
            foreach (Component c in componentes) if (c is T t) lista.Add(t);
            foreach (Transform hijo in transform.hijos) hijo.gameObject.Juntar(lista);
        }

        /// <summary>The active scene object of that name, or null.</summary>
        public static GameObject Find(string name)
        {
            // Unity also accepts a path with '/' and walks the hierarchy. Here only an exact
            // whole-name match counts.
            foreach (GameObject go in Host.objetos)
                if (go.enEscena && go.activeInHierarchy && go.name == name) return go;
            return null;
        }
    }

    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }
        public string tag { get { return go.tag; } set { go.tag = value; } }
        public override string name { get { return go.name; } set { go.name = value; } }

        public T GetComponent<T>() where T : class { return go.GetComponent<T>(); }
        public Component GetComponent(Type type) { return go.GetComponent(type); }
        public T GetComponentInChildren<T>() where T : class { return go.GetComponentInChildren<T>(); }
        public Component GetComponentInChildren(Type type) { return go.GetComponentInChildren(type); }
        public T[] GetComponentsInChildren<T>() where T : class { return go.GetComponentsInChildren<T>(); }

        internal virtual Component Clonar()
        {
            Component c = (Component)MemberwiseClone();
            c.destruido = false;
            return c;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        internal bool despierto, iniciado;

        internal override Component Clonar()
        {
            Behaviour b = (Behaviour)base.Clonar();
            b.despierto = b.iniciado = false;
            return b;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// Unity refuses to start a coroutine on an inactive object and logs an error. Here the
        /// first step runs anyway, and Host ends the coroutine on the next frame.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine) { return Host.IniciarCorrutina(this, routine); }
    }

    public class Transform : Component
    {
        internal Transform padre;
        internal readonly List<Transform> hijos = new List<Transform>();
        Vector3 posicionLocal;
        Quaternion rotacionLocal = Quaternion.identity;

        public Vector3 localScale = Vector3.one;
        public Transform parent { get { return padre; } set { SetParent(value); } }
        public Transform root { get { return padre == null ? this : padre.root; } }

        public Vector3 localPosition { get { return posicionLocal; } set { posicionLocal = value; } }
        public Quaternion localRotation { get { return rotacionLocal; } set { rotacionLocal = value; } }

        public Vector3 position
        {
            // Unity includes the parents' scale in the world position. Here localScale is ignored,
            // so a child of a scaled parent sits as if every scale were one.
            get { return padre == null ? posicionLocal : padre.position + padre.rotation * posicionLocal; }
            set { posicionLocal = padre == null ? value : Quaternion.Inverse(padre.rotation) * (value - padre.position); }
        }

        public Quaternion rotation
        {
            get { return padre == null ? rotacionLocal : padre.rotation * rotacionLocal; }
            set { rotacionLocal = padre == null ? value : Quaternion.Inverse(padre.rotation) * value; }
        }

        public Vector3 forward { get { return rotation * Vector3.forward; } }

        /// <summary>Keeps the world position and rotation, as the engine does.</summary>
        public void SetParent(Transform nuevoPadre)
        {
            Vector3 pos = position;
            Quaternion rot = rotation;
            if (padre != null) padre.hijos.Remove(this);
            padre = nuevoPadre;
            if (padre != null) padre.hijos.Add(this);
            position = pos;
            rotation = rot;
        }

        public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
    }
}

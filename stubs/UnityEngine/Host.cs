// Plain stand-in for the engine's player loop: it holds the running scene and, frame by frame,
// calls the scripts' messages, runs coroutines, delivers triggers and destroys objects.
// Not the engine: one scene in memory, no rendering, no real physics; see README.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objetos = new List<GameObject>();
        static readonly List<Corrutina> corrutinas = new List<Corrutina>();
        static readonly List<KeyValuePair<Object, double>> porDestruir = new List<KeyValuePair<Object, double>>();
        static readonly HashSet<(Collider, Collider)> tocando = new HashSet<(Collider, Collider)>();
        internal static readonly HashSet<KeyCode> teclas = new HashSet<KeyCode>();
        internal static double reloj;
        internal static int cuadro;

        /// <summary>Exceptions the scripts threw; the engine logs them and goes on, and so does the host.</summary>
        public static readonly List<Exception> Exceptions = new List<Exception>();

        /// <summary>Empties the scene and puts time, input and the level asked for back to their start.</summary>
        public static void Reset()
        {
            objetos.Clear(); corrutinas.Clear(); porDestruir.Clear(); tocando.Clear(); teclas.Clear();
            Exceptions.Clear();
            reloj = 0; cuadro = 0;
            Time.timeScale = 1f; Time.deltaTime = 0f;
            Application.loadedLevelName = null;
        }

        /// <summary>An object outside the scene, to be copied into it by Instantiate.</summary>
        public static GameObject Prefab(string name)
        {
            GameObject go = new GameObject(name);
            go.fueraDeEscena = true;
            return go;
        }

        /// <summary>Missing art: every reference a scene script leaves unset gets a blank object of the
        /// field's type, and an unset string or array is empty, as the engine loads it.</summary>
        public static void FillBlanks()
        {
            foreach (GameObject go in objetos.ToArray())
            {
                if (!go.enEscena) continue;
                foreach (Component c in go.componentes.ToArray())
                {
                    if (!(c is MonoBehaviour)) continue;
                    foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                    {
                        if (f.IsDefined(typeof(NonSerializedAttribute)) || f.GetValue(c) != null) continue;
                        // In the engine, a reference field left unassigned stays null. Here it
                        // gets a blank object named after the field, so scripts that read it find
                        // an object instead of null.
                        Type t = f.FieldType;
                        object blanco = null;
                        if (t == typeof(string)) blanco = "";
                        else if (t.IsArray) blanco = Array.CreateInstance(t.GetElementType(), 0);
                        else if (t == typeof(GameObject)) blanco = Prefab(f.Name);
                        else if (typeof(Component).IsAssignableFrom(t) && !t.IsAbstract) blanco = Prefab(f.Name).AddComponent(t);
                        else if (typeof(Object).IsAssignableFrom(t) && !t.IsAbstract) blanco = Activator.CreateInstance(t, f.Name);
                        if (blanco != null) f.SetValue(c, blanco);
                    }
                }
            }
        }

        /// <summary>Presses a key for the next frame.</summary>
        public static void PressKey(KeyCode key) { teclas.Add(key); }

        /// <summary>Runs frames of the given length until that much real time has passed.</summary>
        public static void Run(float seconds, float frame = 1f / 60f)
        {
            int n = (int)Math.Round(seconds / frame);
            for (int i = 0; i < n; i++) Frame(frame);
        }

        /// <summary>One frame: Awake and Start of new behaviours, triggers, Update, coroutines, destroys.</summary>
        public static void Frame(float seconds = 1f / 60f)
        {
            Time.deltaTime = seconds * Time.timeScale;
            reloj += Time.deltaTime;
            cuadro++;

            List<Behaviour> activos = Activos();
            // Unity calls Awake at once when an object is instantiated or a component is added to
            // an active object. Here Awake waits for the start of the next frame and runs just
            // before Start.
            foreach (Behaviour b in activos)
                if (!b.despierto) { b.despierto = true; Llamar(b, "Awake"); }
            foreach (Behaviour b in activos)
                if (!b.iniciado && b.enabled && b.gameObject.activeInHierarchy) { b.iniciado = true; Llamar(b, "Start"); }

            Disparadores();

            foreach (Behaviour b in Activos())
                if (b.iniciado && b.enabled && b.gameObject.activeInHierarchy) Llamar(b, "Update");

            foreach (Corrutina c in corrutinas.ToArray())
            {
                if (c.terminada || !c.dueno.gameObject.enEscena || !c.dueno.gameObject.activeInHierarchy) { c.Terminar(); continue; }
                if (c.Lista()) c.Avanzar();
            }
            corrutinas.RemoveAll(c => c.terminada);

            foreach (var d in porDestruir.ToArray())
                if (d.Value <= reloj + 1e-6) { porDestruir.Remove(d); Destruir(d.Key); }
            teclas.Clear();
        }

        static List<Behaviour> Activos()
        {
            List<Behaviour> lista = new List<Behaviour>();
            foreach (GameObject go in objetos.ToArray())
                if (go.enEscena && go.activeInHierarchy)
                    foreach (Component c in go.componentes.ToArray())
                        if (c is MonoBehaviour b) lista.Add(b);
            return lista;
        }

        /// <summary>Calls a message by name, public or not, as the engine does.</summary>
        static void Llamar(Component c, string mensaje, params object[] args)
        {
            for (Type t = c.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(mensaje, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (m == null || m.GetParameters().Length != args.Length) continue;
                try
                {
                    object r = m.Invoke(c, args);
                    if (r is IEnumerator e) IniciarCorrutina((MonoBehaviour)c, e);
                }
                catch (TargetInvocationException ex) { Registrar(ex.InnerException); }
                return;
            }
        }

        internal static void Registrar(Exception ex)
        {
            Exceptions.Add(ex);
            Console.Error.WriteLine(ex);
        }

        internal static void Registrar(GameObject go) { objetos.Add(go); }

        internal static Coroutine IniciarCorrutina(MonoBehaviour dueno, IEnumerator rutina)
        {
            Corrutina c = new Corrutina { dueno = dueno, rutina = rutina, coroutine = new Coroutine() };
            corrutinas.Add(c);
            c.Avanzar();
            return c.coroutine;
        }

        class Corrutina
        {
            public MonoBehaviour dueno;
            public IEnumerator rutina;
            public Coroutine coroutine;
            public bool terminada;
            double hasta;
            int cuadroSiguiente;
            Coroutine esperando;

            public bool Lista()
            {
                if (esperando != null) return esperando.terminada;
                return cuadro >= cuadroSiguiente && reloj + 1e-6 >= hasta;
            }

            public void Avanzar()
            {
                esperando = null;
                bool sigue;
                try { sigue = rutina.MoveNext(); }
                catch (Exception ex) { Registrar(ex); sigue = false; }
                if (!sigue) { Terminar(); return; }
                object y = rutina.Current;
                cuadroSiguiente = cuadro + 1;
                hasta = y is WaitForSeconds w ? reloj + w.segundos : 0;
                if (y is Coroutine co) esperando = co;
                if (y is IEnumerator anidada) esperando = IniciarCorrutina(dueno, anidada);
            }

            public void Terminar() { terminada = true; coroutine.terminada = true; }
        }

        internal static void DestruirEn(Object obj, float t)
        {
            if (t <= 0f) t = 0f;
            porDestruir.Add(new KeyValuePair<Object, double>(obj, reloj + t));
        }

        static void Destruir(Object obj)
        {
            if (obj is GameObject go)
            {
                foreach (Transform hijo in go.transform.hijos.ToArray()) Destruir(hijo.gameObject);
                foreach (Component c in go.componentes) c.destruido = true;
                go.destruido = true;
                if (go.transform.parent != null) go.transform.parent.hijos.Remove(go.transform);
                objetos.Remove(go);
            }
            else if (obj is Component c)
            {
                c.destruido = true;
                c.gameObject.componentes.Remove(c);
            }
            else if (obj != null) obj.destruido = true;
        }

        /// <summary>Instantiate: an active copy of the object, its children and components, with their
        /// settings; references inside the copied hierarchy point at the copies.</summary>
        internal static GameObject Copiar(GameObject original, Vector3 posicion, Quaternion rotacion)
        {
            Dictionary<Object, Object> mapa = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject copia = CopiarArbol(original, null, mapa);
            copia.name = original.name + "(Clone)";
            copia.transform.position = posicion;
            copia.transform.rotation = rotacion;
            foreach (Object o in mapa.Values)
            {
                if (!(o is Component c) || c is Transform) continue;
                for (Type t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                        if (f.GetValue(c) is Object valor && mapa.TryGetValue(valor, out Object nuevo)) f.SetValue(c, nuevo);
            }
            return copia;
        }

        static GameObject CopiarArbol(GameObject original, Transform padre, Dictionary<Object, Object> mapa)
        {
            GameObject copia = new GameObject(original.name);
            mapa[original] = copia;
            mapa[original.transform] = copia.transform;
            copia.tag = original.tag;
            // Unity's clone keeps the active state of the original root. Here the root copy is
            // always active, and only the children keep their own activeSelf.
            copia.SetActive(padre == null || original.activeSelf);
            if (padre != null) copia.transform.SetParent(padre);
            copia.transform.localPosition = original.transform.localPosition;
            copia.transform.localRotation = original.transform.localRotation;
            copia.transform.localScale = original.transform.localScale;
            foreach (Component c in original.componentes)
            {
                if (c is Transform) continue;
                Component cc = c.Clonar();
                cc.go = copia;
                copia.componentes.Add(cc);
                mapa[c] = cc;
            }
            foreach (Transform hijo in original.transform.hijos.ToArray()) CopiarArbol(hijo.gameObject, copia.transform, mapa);
            return copia;
        }

        static void Disparadores()
        {
            List<Collider> cols = new List<Collider>();
            foreach (GameObject go in objetos)
                if (go.enEscena && go.activeInHierarchy)
                    foreach (Component c in go.componentes)
                        if (c is Collider col && col.enabled) cols.Add(col);
            HashSet<(Collider, Collider)> ahora = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < cols.Count; i++)
                for (int j = i + 1; j < cols.Count; j++)
                {
                    Collider a = cols[i], b = cols[j];
                    // Unity sends trigger messages only when one of the two objects has a
                    // Rigidbody. Here any pair with at least one trigger gets them once the
                    // spheres overlap.
                    if (!(a.isTrigger || b.isTrigger) || a.gameObject == b.gameObject) continue;
                    if ((a.transform.position - b.transform.position).magnitude <= a.radius + b.radius) ahora.Add((a, b));
                }
            foreach (var par in ahora)
            {
                string mensaje = tocando.Contains(par) ? "OnTriggerStay" : "OnTriggerEnter";
                Avisar(par.Item1, par.Item2, mensaje);
            }
            foreach (var par in tocando)
                if (!ahora.Contains(par)) Avisar(par.Item1, par.Item2, "OnTriggerExit");
            tocando.Clear();
            tocando.UnionWith(ahora);
        }

        static void Avisar(Collider a, Collider b, string mensaje)
        {
            foreach (Component c in a.gameObject.componentes.ToArray())
                if (c is MonoBehaviour && !a.gameObject.destruido) Llamar(c, mensaje, b);
            foreach (Component c in b.gameObject.componentes.ToArray())
                if (c is MonoBehaviour && !b.gameObject.destruido) Llamar(c, mensaje, a);
        }

        /// <summary>Physics.Raycast: the nearest collider sphere the ray enters within the distance.</summary>
        internal static bool Rayo(Vector3 origen, Vector3 direccion, out RaycastHit hit, float distancia)
        {
            hit = new RaycastHit();
            Vector3 d = direccion.normalized;
            float mejor = float.MaxValue;
            foreach (GameObject go in objetos)
            {
                if (!go.enEscena || !go.activeInHierarchy) continue;
                foreach (Component c in go.componentes)
                {
                    if (!(c is Collider col) || !col.enabled) continue;
                    Vector3 aCentro = col.transform.position - origen;
                    if (aCentro.magnitude <= col.radius) continue;
                    float proy = Vector3.Dot(aCentro, d);
                    float perp2 = aCentro.sqrMagnitude - proy * proy;
                    float r2 = col.radius * col.radius;
                    if (perp2 > r2) continue;
                    float t = proy - (float)Math.Sqrt(r2 - perp2);
                    if (t < 0 || t > distancia || t >= mejor) continue;
                    mejor = t;
                    hit = new RaycastHit(col);
                }
            }
            return mejor != float.MaxValue;
        }
    }
}

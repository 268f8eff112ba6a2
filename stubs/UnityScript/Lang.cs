// Small working replacement for the UnityScript runtime helpers the scripts call.
using System.Collections;

namespace UnityScript.Lang
{
    public static class UnityBuiltins
    {
        /// <summary>The whole part of the number.</summary>
        public static int parseInt(float value) { return (int)value; }
    }

    public static class UnityRuntimeServices
    {
        public static IEnumerator GetEnumerator(object obj)
        {
            if (obj is IList lista) return new Recorrido(lista);
            return ((IEnumerable)obj).GetEnumerator();
        }

        /// <summary>Writes the value back into the list at the enumerator's place.</summary>
        public static void Update(IEnumerator e, object newValue)
        {
            if (e is Recorrido r) r.lista[r.indice] = newValue;
        }

        class Recorrido : IEnumerator
        {
            public readonly IList lista;
            public int indice = -1;
            public Recorrido(IList lista) { this.lista = lista; }
            public object Current { get { return lista[indice]; } }
            public bool MoveNext() { return ++indice < lista.Count; }
            public void Reset() { indice = -1; }
        }
    }
}

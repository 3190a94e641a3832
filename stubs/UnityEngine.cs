// Stand-in for the Unity engine's UnityEngine types: only the members that this project's code
// calls. Instantiate copies a GameObject's whole tree as Unity does, and StartCoroutine runs a
// coroutine up to its first yield, which is what Unity does on the frame it is started.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
    }

    public struct Quaternion
    {
    }

    public class Object
    {
        public static Object Instantiate(Object original)
        {
            return Copia((GameObject)original, new Dictionary<Object, Object>(), true);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject copia = (GameObject)Instantiate(original);
            copia.transform.position = position;
            copia.transform.rotation = rotation;
            return copia;
        }

        /// <summary>
        /// Destroy here only detaches the GameObject from its parent and leaves it in place. Unity
        /// marks the object destroyed and removes it after the current frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            ((GameObject)obj).transform.parent = null;
        }

        // Copies an object, its components and its children; then every field of a copied
        // component that points into the copied tree is pointed at the copy.
        static GameObject Copia(GameObject originale, Dictionary<Object, Object> copie, bool radice)
        {
            GameObject copia = new GameObject(radice ? originale.name + "(Clone)" : originale.name);
            copia.SetActive(originale.activeSelf);
            copia.transform.localScale = originale.transform.localScale;
            copia.transform.position = originale.transform.position;
            copia.transform.rotation = originale.transform.rotation;
            copie[originale] = copia;
            copie[originale.transform] = copia.transform;
            foreach (Component c in originale.componenti)
            {
                if (!(c is Transform))
                {
                    Component nuovo = (Component)Activator.CreateInstance(c.GetType());
                    nuovo.gameObject = copia;
                    copia.componenti.Add(nuovo);
                    copie[c] = nuovo;
                }
            }
            foreach (Transform figlio in originale.transform)
            {
                Copia(figlio.gameObject, copie, false).transform.parent = copia.transform;
            }
            if (radice)
            {
                foreach (KeyValuePair<Object, Object> coppia in copie)
                {
                    for (Type t = coppia.Key.GetType(); t != typeof(Component) && t != typeof(Transform) && t != typeof(GameObject); t = t.BaseType)
                    {
                        // Every instance field is copied here, private and unserialized ones too,
                        // while Unity's Instantiate carries over only serialized fields.
                        foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        {
                            object valore = f.GetValue(coppia.Key);
                            if (valore is Object && copie.ContainsKey((Object)valore))
                            {
                                valore = copie[(Object)valore];
                            }
                            f.SetValue(coppia.Value, valore);
                        }
                    }
                }
            }
            return copia;
        }
    }

    public class GameObject : Object
    {
        public string name;
        public Transform transform;
        public bool activeSelf { get; private set; }
        internal List<Component> componenti = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            transform = AddComponent<Transform>();
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            componenti.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in componenti)
            {
                if (c is T)
                {
                    return (T)c;
                }
            }
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }
    }

    public class Transform : Component, IEnumerable
    {
        public Vector3 localScale;
        public Vector3 position;
        public Quaternion rotation;
        Transform padre;
        List<Transform> figli = new List<Transform>();

        // Setting the parent moves this transform from its old parent's children to the new one's.
        public Transform parent
        {
            get { return padre; }
            set
            {
                if (padre != null)
                {
                    padre.figli.Remove(this);
                }
                padre = value;
                if (padre != null)
                {
                    padre.figli.Add(this);
                }
            }
        }

        public IEnumerator GetEnumerator()
        {
            return figli.GetEnumerator();
        }
    }

    public class MonoBehaviour : Component
    {
        // Finds the coroutine by name, even a private one, and runs it to its first yield.
        public void StartCoroutine(string methodName, object value)
        {
            // The coroutine is never resumed after that first yield here, while Unity goes on
            // running it on later frames.
            MethodInfo metodo = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            ((IEnumerator)metodo.Invoke(this, new object[] { value })).MoveNext();
        }
    }
}

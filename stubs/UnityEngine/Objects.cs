// Stands in for Unity's engine: objects, components and behaviours, with no scene and no frames.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        // There are no frames here: a destroyed object leaves the hierarchy at once.
        public static void Destroy(Object obj)
        {
            GameObject go = obj as GameObject;
            if (go != null)
            {
                go.transform.parent = null;
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class GameObject : Object
    {
        List<Component> listComponent = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            activeSelf = true;
        }

        public Transform transform { get; private set; }

        public bool activeSelf { get; private set; }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T comp = new T();
            comp.gameObject = this;
            listComponent.Add(comp);
            MonoBehaviour behaviour = comp as MonoBehaviour;
            if (behaviour != null)
            {
                behaviour.RunAwake();
            }
            return comp;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component comp in listComponent)
            {
                if (comp is T)
                {
                    return (T)comp;
                }
            }
            return null;
        }
    }

    public class MonoBehaviour : Component
    {
        const BindingFlags FLAGS = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        // Runs the behaviour's Awake, if it has one, as the engine does when the component is added.
        internal void RunAwake()
        {
            MethodInfo method = GetType().GetMethod("Awake", FLAGS);
            if (method != null)
            {
                method.Invoke(this, null);
            }
        }

        // There are no frames here: the named method runs at once.
        public void Invoke(string methodName, float time)
        {
            GetType().GetMethod(methodName, FLAGS).Invoke(this, null);
        }
    }
}

// Stand-in for Unity's engine, which these machines lack: only the members the project calls, and the engine's part in starting a component.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Scene
	{
		public string name;
	}
	public class Object
	{
		/// <summary>
		/// This stub only relabels the scene and never checks that the object is a root, whereas
		/// Unity moves only root objects and warns for the rest.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
			(target as GameObject ?? ((Component)target).gameObject).scene = new Scene { name = "DontDestroyOnLoad" };
		}
	}
	public class GameObject : Object
	{
		private List<Component> components = new List<Component>();
		public Scene scene { get; internal set; }
		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}
		private Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				if (!components.Any(required.Type.IsInstanceOfType))
				{
					AddComponent(required.Type);
				}
			}
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			type.GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
			return component;
		}
		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}
	}
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}
	public class Behaviour : Component
	{
	}
	public class MonoBehaviour : Behaviour
	{
	}
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type type)
		{
			Type = type;
		}
		public Type Type { get; }
	}
}

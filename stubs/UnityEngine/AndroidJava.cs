// Stand-in for Unity's Android bridge (UnityEngine.AndroidJavaObject, AndroidJavaClass,
// AndroidJavaException). Instead of Java classes it reaches plain C# classes of namespace
// AndroidJava in this assembly: the Java class name is matched on its last dot-separated segment.
// A class that has no such C# class throws, as on a device that lacks the Java class. The
// namespace AndroidJava below gives the two Unity player classes the game reaches.
using System;
using System.Reflection;

namespace UnityEngine
{
	public class AndroidJavaException : Exception
	{
		public AndroidJavaException(string message) : base(message)
		{
		}

		public AndroidJavaException(string message, Exception inner) : base(message, inner)
		{
		}
	}

	public class AndroidJavaObject
	{
		const BindingFlags InstanceMembers = BindingFlags.Public | BindingFlags.Instance;
		const BindingFlags StaticMembers = BindingFlags.Public | BindingFlags.Static;

		readonly Type m_Class;
		readonly object m_Instance;

		/// <summary>Creates an instance of the class, passing the arguments to its constructor.</summary>
		public AndroidJavaObject(string className, params object[] args)
		{
			m_Class = FindClass(className);
			try
			{
				m_Instance = Activator.CreateInstance(m_Class, Unwrap(args));
			}
			catch (TargetInvocationException e)
			{
				throw new AndroidJavaException(className + ": " + e.InnerException.Message, e.InnerException);
			}
			catch (MissingMethodException e)
			{
				throw new AndroidJavaException("java.lang.NoSuchMethodError: no constructor of " + className + " for these arguments", e);
			}
		}

		/// <summary>For AndroidJavaClass: the class itself, no instance.</summary>
		protected AndroidJavaObject(Type javaClass)
		{
			m_Class = javaClass;
		}

		AndroidJavaObject(Type javaClass, object instance)
		{
			m_Class = javaClass;
			m_Instance = instance;
		}

		/// <summary>Calls a method that returns nothing (or whose result is not needed).</summary>
		public void Call(string methodName, params object[] args)
		{
			Invoke(methodName, args);
		}

		/// <summary>Calls a method; an object result comes back wrapped in AndroidJavaObject.</summary>
		public ReturnType Call<ReturnType>(string methodName, params object[] args)
		{
			return Convert<ReturnType>(Invoke(methodName, args));
		}

		/// <summary>Reads a public static field or property of the class.</summary>
		public FieldType GetStatic<FieldType>(string fieldName)
		{
			FieldInfo field = m_Class.GetField(fieldName, StaticMembers);
			if (field != null)
				return Convert<FieldType>(field.GetValue(null));
			PropertyInfo property = m_Class.GetProperty(fieldName, StaticMembers);
			if (property != null && property.CanRead)
				return Convert<FieldType>(property.GetValue(null));
			throw new AndroidJavaException("java.lang.NoSuchFieldError: no static field " + fieldName + " in " + m_Class.Name);
		}

		object Invoke(string methodName, object[] args)
		{
			if (m_Instance == null)
				throw new AndroidJavaException("java.lang.NoSuchMethodError: " + methodName + " called without an instance of " + m_Class.Name);
			try
			{
				return m_Class.InvokeMember(methodName, BindingFlags.InvokeMethod | InstanceMembers, null, m_Instance, Unwrap(args));
			}
			catch (TargetInvocationException e)
			{
				throw new AndroidJavaException(m_Class.Name + "." + methodName + ": " + e.InnerException.Message, e.InnerException);
			}
			catch (MissingMethodException e)
			{
				throw new AndroidJavaException("java.lang.NoSuchMethodError: no method " + methodName + " in " + m_Class.Name + " for these arguments", e);
			}
		}

		internal static Type FindClass(string className)
		{
			if (string.IsNullOrEmpty(className))
				throw new AndroidJavaException("java.lang.ClassNotFoundException: (no name)");
			string simpleName = className.Substring(className.LastIndexOf('.') + 1);
			Type type = typeof(AndroidJavaObject).Assembly.GetType("AndroidJava." + simpleName);
			if (type == null)
				throw new AndroidJavaException("java.lang.ClassNotFoundException: " + className);
			return type;
		}

		static object[] Unwrap(object[] args)
		{
			if (args == null)
				return new object[0];
			object[] result = new object[args.Length];
			for (int i = 0; i < args.Length; i++)
				result[i] = args[i] is AndroidJavaObject wrapped ? wrapped.m_Instance : args[i];
			return result;
		}

		static T Convert<T>(object value)
		{
			if (typeof(T) == typeof(AndroidJavaObject))
				return value == null ? default(T) : (T)(object)new AndroidJavaObject(value.GetType(), value);
			if (value == null)
				return default(T);
			if (value is T same)
				return same;
			return (T)System.Convert.ChangeType(value, typeof(T));
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(FindClass(className))
		{
		}
	}
}

namespace AndroidJava
{
	/// <summary>The Unity player class; its currentActivity is the game's one activity.</summary>
	public static class UnityPlayer
	{
		public static readonly Activity currentActivity = new Activity();
	}

	public class Activity
	{
		readonly Context m_ApplicationContext = new Context();

		public Context getApplicationContext()
		{
			return m_ApplicationContext;
		}
	}

	/// <summary>The application's context, as Activity.getApplicationContext gives it.</summary>
	public class Context
	{
	}
}

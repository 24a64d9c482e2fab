// Stand-in for the Unity engine's Android bridge (UnityEngine.AndroidJNI and jvalue). It works
// over the stand-in Java classes in the JavaSide namespace: a handle names a class, a field, a
// method or an object.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace UnityEngine
{
	public struct jvalue
	{
		public bool z;
		public sbyte b;
		public char c;
		public short s;
		public int i;
		public long j;
		public float f;
		public double d;
		public IntPtr l;
	}

	public static class AndroidJNI
	{
		/// <summary>
		/// Handles are indexes into this list, with index 0 standing for null, and entries are
		/// never removed. Real JNI hands out references owned by the Java VM.
		/// </summary>
		static readonly List<object> handles = new List<object> { null };

		static IntPtr Handle (object o)
		{
			if (o == null)
				return IntPtr.Zero;
			int i = handles.IndexOf (o);
			if (i < 0) {
				handles.Add (o);
				i = handles.Count - 1;
			}
			return (IntPtr)i;
		}

		static object Target (IntPtr p)
		{
			long i = (long)p;
			return i > 0 && i < handles.Count ? handles [(int)i] : null;
		}

		/// <summary>
		/// Returns 0 without attaching a thread, as no Java VM stands behind this stub.
		/// </summary>
		public static int AttachCurrentThread () { return 0; }

		// By the last segment of the JNI name.
		public static IntPtr FindClass (string name)
		{
			string simple = name.Substring (name.LastIndexOf ('/') + 1);
			return Handle (typeof(AndroidJNI).Assembly.GetTypes ().FirstOrDefault (t => t.Namespace == "JavaSide" && t.Name == simple));
		}

		public static IntPtr GetStaticFieldID (IntPtr clazz, string name, string sig)
		{
			Type t = Target (clazz) as Type;
			FieldInfo f = t == null ? null : t.GetField (name, BindingFlags.Public | BindingFlags.Static);
			return f != null && Code (f.FieldType) == Simple (sig) ? Handle (f) : IntPtr.Zero;
		}

		public static IntPtr GetStaticObjectField (IntPtr clazz, IntPtr fieldID)
		{
			FieldInfo f = Target (fieldID) as FieldInfo;
			return f == null ? IntPtr.Zero : Handle (f.GetValue (null));
		}

		// By name and JNI signature; another signature gives IntPtr.Zero.
		public static IntPtr GetMethodID (IntPtr clazz, string name, string sig)
		{
			Type t = Target (clazz) as Type;
			if (t == null)
				return IntPtr.Zero;
			return Handle (t.GetMethods (BindingFlags.Public | BindingFlags.Instance)
				.FirstOrDefault (m => m.Name == name && Signature (m) == Simple (sig)));
		}

		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz)
		{
			Type t = Target (clazz) as Type;
			return t != null && t.IsInstanceOfType (Target (obj));
		}

		public static void CallVoidMethod (IntPtr obj, IntPtr methodID, jvalue[] args)
		{
			MethodInfo m = Target (methodID) as MethodInfo;
			object self = Target (obj);
			if (m == null || !m.DeclaringType.IsInstanceOfType (self))
				return;
			ParameterInfo[] ps = m.GetParameters ();
			object[] values = new object[ps.Length];
			for (int k = 0; k < ps.Length; k++) {
				jvalue v = args [k];
				switch (Code (ps [k].ParameterType)) {
				case "Z": values [k] = v.z; break;
				case "B": values [k] = v.b; break;
				case "C": values [k] = v.c; break;
				case "S": values [k] = v.s; break;
				case "I": values [k] = v.i; break;
				case "J": values [k] = v.j; break;
				case "F": values [k] = v.f; break;
				case "D": values [k] = v.d; break;
				default: values [k] = Target (v.l); break;
				}
			}
			m.Invoke (self, values);
		}

		static string Signature (MethodInfo m)
		{
			return "(" + string.Concat (m.GetParameters ().Select (p => Code (p.ParameterType))) + ")" + Code (m.ReturnType);
		}

		static string Code (Type t)
		{
			if (t == typeof(void)) return "V";
			if (t == typeof(bool)) return "Z";
			if (t == typeof(sbyte)) return "B";
			if (t == typeof(char)) return "C";
			if (t == typeof(short)) return "S";
			if (t == typeof(int)) return "I";
			if (t == typeof(long)) return "J";
			if (t == typeof(float)) return "F";
			if (t == typeof(double)) return "D";
			return "L" + t.Name + ";";
		}

		// Class names in a signature reduced to their last segment, as the stand-in classes carry them.
		static string Simple (string sig)
		{
			return Regex.Replace (sig, @"L(?:[^;]*/)?([^;/]+);", "L$1;");
		}
	}
}

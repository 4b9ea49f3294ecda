/*
 * Stand-in for the host runtime's JNI layer (Android.Runtime), not the real runtime: it starts a
 * real JVM in this process through libjvm (from JAVA_HOME, else from the java on PATH), with the
 * javac output of stubs/java as class path, attaches each calling thread, and makes the JNI calls
 * that the binding uses. A Java exception left by a call is cleared and thrown as a managed
 * Java.Lang.Throwable whose message is Java's toString of it: its class and message.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace Android.Runtime {
	/// <summary>
	/// The stub has only these two values; Xamarin.Android's JniHandleOwnership also has
	/// TransferGlobalRef, for a global reference whose ownership passes to the wrapper.
	/// </summary>
	public enum JniHandleOwnership {
		DoNotTransfer = 0,
		TransferLocalRef = 1,
	}

	[AttributeUsage (AttributeTargets.All)]
	public sealed class RegisterAttribute : Attribute {
		public RegisterAttribute (string name)
		{
			Name = name;
		}

		public RegisterAttribute (string name, string signature, string connector) : this (name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string Signature { get; } = "";
		// For an interface, the name of its invoker type.
		public string Connector { get; } = "";
		public bool DoNotGenerateAcw { get; set; }
	}

	public interface IJavaObject {
		IntPtr Handle { get; }
	}

	/// <summary>
	/// One JNI jvalue: an int or an object handle.
	/// </summary>
	[StructLayout (LayoutKind.Explicit)]
	public struct JValue {
		/// <summary>
		/// Only an int or an object handle can be stored here, unlike Xamarin.Android's JValue,
		/// which also has constructors for bool, sbyte, char, short, long, float and double.
		/// </summary>
		[FieldOffset (0)] IntPtr l;
		[FieldOffset (0)] int i;

		public JValue (int value) : this ()
		{
			i = value;
		}

		public JValue (IntPtr value) : this ()
		{
			l = value;
		}

		public JValue (IJavaObject? value) : this (value?.Handle ?? IntPtr.Zero)
		{
		}
	}

	public static class JNINativeWrapper {
		// A managed exception of a callback is thrown on to Java where Java calls in
		// (Java.Lang.ManagedPeers.Dispatch), so the delegate serves as it is.
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public static unsafe class JNIEnv {
		static readonly IntPtr vm = StartJvm ();
		static readonly ConcurrentDictionary<string, IntPtr> classes = new ();
		static readonly IntPtr object_class = FindClass ("java/lang/Object");
		[ThreadStatic] static IntPtr env;

		static IntPtr Env {
			get {
				if (env == IntPtr.Zero) {
					IntPtr e;
					// AttachCurrentThreadAsDaemon; on an attached thread it only gives its JNIEnv.
					if (((delegate* unmanaged<IntPtr, IntPtr*, IntPtr, int>) (*(IntPtr**) vm) [7]) (vm, &e, IntPtr.Zero) != 0)
						throw new InvalidOperationException ("Cannot attach this thread to the JVM.");
					env = e;
				}
				return env;
			}
		}

		static IntPtr Fn (int index) => (*(IntPtr**) Env) [index];

		static IntPtr StartJvm ()
		{
			var create = (delegate* unmanaged<IntPtr*, IntPtr*, InitArgs*, int>) NativeLibrary.GetExport (NativeLibrary.Load (FindLibJvm ()), "JNI_CreateJavaVM");
			var classPath = typeof (JNIEnv).Assembly.GetCustomAttributes<AssemblyMetadataAttribute> ().Single (a => a.Key == "JavaClassPath").Value;
			var options = stackalloc Option [2];
			options [0].optionString = Marshal.StringToCoTaskMemUTF8 ("-Djava.class.path=" + classPath);
			options [1].optionString = Marshal.StringToCoTaskMemUTF8 ("-Xrs");
			var args = new InitArgs { version = 0x00010008, nOptions = 2, options = options };
			IntPtr jvm, e;
			if (create (&jvm, &e, &args) != 0)
				throw new InvalidOperationException ("JNI_CreateJavaVM failed.");
			env = e;
			return jvm;
		}

		static string FindLibJvm ()
		{
			var home = Environment.GetEnvironmentVariable ("JAVA_HOME");
			if (string.IsNullOrEmpty (home)) {
				var java = (Environment.GetEnvironmentVariable ("PATH") ?? "").Split (Path.PathSeparator).Select (d => Path.Combine (d, "java")).FirstOrDefault (File.Exists)
					?? throw new InvalidOperationException ("No JDK: set JAVA_HOME or put java on PATH.");
				home = Path.GetDirectoryName (Path.GetDirectoryName (new FileInfo (java).ResolveLinkTarget (true)?.FullName ?? java));
			}
			return Path.Combine (home!, "lib", "server", "libjvm.so");
		}

		struct Option {
			public IntPtr optionString;
			public IntPtr extraInfo;
		}

		struct InitArgs {
			public int version;
			public int nOptions;
			public Option* options;
			public byte ignoreUnrecognized;
		}

		static byte[] Utf8 (string s) => Encoding.UTF8.GetBytes (s + "\0");

		static IntPtr Check (IntPtr result)
		{
			var e = Env;
			var throwable = ((delegate* unmanaged<IntPtr, IntPtr>) Fn (15)) (e);
			if (throwable == IntPtr.Zero)
				return result;
			((delegate* unmanaged<IntPtr, void>) Fn (17)) (e);
			// Every Java exception becomes a plain Throwable that carries only its text, unlike
			// Xamarin.Android, which gives the managed peer of the exception's own bound class, so
			// a catch of a specific bound exception type never matches in this stub.
			throw new Java.Lang.Throwable (ToJavaString (throwable));
		}

		/// <summary>
		/// Returns a global reference to the class, made once for each name.
		/// </summary>
		public static IntPtr FindClass (string name) => classes.GetOrAdd (name, key => {
			fixed (byte* n = Utf8 (key)) {
				var local = Check (((delegate* unmanaged<IntPtr, byte*, IntPtr>) Fn (6)) (Env, n));
				var global = NewGlobalRef (local);
				DeleteLocalRef (local);
				return global;
			}
		});

		internal static void ThrowNew (string className, string message)
		{
			fixed (byte* m = Utf8 (message))
				((delegate* unmanaged<IntPtr, IntPtr, byte*, int>) Fn (14)) (Env, FindClass (className), m);
		}

		public static IntPtr NewGlobalRef (IntPtr jobject) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Fn (21)) (Env, jobject);

		public static void DeleteLocalRef (IntPtr jobject) => ((delegate* unmanaged<IntPtr, IntPtr, void>) Fn (23)) (Env, jobject);

		public static bool IsSameObject (IntPtr a, IntPtr b) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, byte>) Fn (24)) (Env, a, b) != 0;

		public static IntPtr ToLocalJniHandle (IJavaObject? value) => value == null ? IntPtr.Zero : ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Fn (25)) (Env, value.Handle);

		/// <summary>
		/// Makes a Java object of the class with the constructor of that signature.
		/// </summary>
		public static IntPtr NewObject (string className, string signature, params JValue[] args)
		{
			var cls = FindClass (className);
			fixed (JValue* a = args)
				return Check (((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, IntPtr>) Fn (30)) (Env, cls, GetMethodID (cls, "<init>", signature), a));
		}

		public static IntPtr GetObjectClass (IntPtr jobject) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Fn (31)) (Env, jobject);

		public static bool IsInstanceOf (IntPtr jobject, IntPtr jclass) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, byte>) Fn (32)) (Env, jobject, jclass) != 0;

		public static string? GetClassNameFromInstance (IntPtr jobject)
		{
			var cls = GetObjectClass (jobject);
			return ToJavaString (CallObjectMethod (cls, GetMethodID (GetObjectClass (cls), "getName", "()Ljava/lang/String;")));
		}

		static IntPtr MemberId (int fn, IntPtr jclass, string name, string signature)
		{
			fixed (byte* n = Utf8 (name), s = Utf8 (signature))
				return Check (((delegate* unmanaged<IntPtr, IntPtr, byte*, byte*, IntPtr>) Fn (fn)) (Env, jclass, n, s));
		}

		public static IntPtr GetMethodID (IntPtr jclass, string name, string signature) => MemberId (33, jclass, name, signature);

		internal static IntPtr GetStaticMethodID (IntPtr jclass, string name, string signature) => MemberId (113, jclass, name, signature);

		internal static IntPtr GetStaticFieldID (IntPtr jclass, string name, string signature) => MemberId (144, jclass, name, signature);

		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms = null) =>
			Check (((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, IntPtr>) Fn (36)) (Env, jobject, jmethod, parms));

		internal static int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) =>
			(int) Check (((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, int>) Fn (51)) (Env, jobject, jmethod, parms));

		internal static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) =>
			Check (((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, JValue*, IntPtr>) Fn (66)) (Env, jobject, jclass, jmethod, parms));

		internal static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms)
		{
			((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, JValue*, void>) Fn (93)) (Env, jobject, jclass, jmethod, parms);
			Check (IntPtr.Zero);
		}

		internal static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) =>
			Check (((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, IntPtr>) Fn (116)) (Env, jclass, jmethod, parms));

		internal static int CallStaticIntMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) =>
			(int) Check (((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, int>) Fn (131)) (Env, jclass, jmethod, parms));

		internal static void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod, JValue* parms)
		{
			((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, void>) Fn (143)) (Env, jclass, jmethod, parms);
			Check (IntPtr.Zero);
		}

		internal static IntPtr GetStaticObjectField (IntPtr jclass, IntPtr jfield) =>
			Check (((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr>) Fn (145)) (Env, jclass, jfield));

		internal static IntPtr NewString (string value)
		{
			fixed (byte* s = Utf8 (value))
				return ((delegate* unmanaged<IntPtr, byte*, IntPtr>) Fn (167)) (Env, s);
		}

		/// <summary>
		/// The text of a java.lang.String handle.
		/// </summary>
		internal static string? GetString (IntPtr jstring)
		{
			if (jstring == IntPtr.Zero)
				return null;
			var chars = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr>) Fn (169)) (Env, jstring, IntPtr.Zero);
			var text = Marshal.PtrToStringUTF8 (chars);
			((delegate* unmanaged<IntPtr, IntPtr, IntPtr, void>) Fn (170)) (Env, jstring, chars);
			return text;
		}

		/// <summary>
		/// Java's toString of the object.
		/// </summary>
		internal static string? ToJavaString (IntPtr jobject) =>
			GetString (CallObjectMethod (jobject, GetMethodID (object_class, "toString", "()Ljava/lang/String;")));

		internal static int GetArrayLength (IntPtr array) => ((delegate* unmanaged<IntPtr, IntPtr, int>) Fn (171)) (Env, array);

		internal static IntPtr NewObjectArray (int length, IntPtr elementClass) =>
			((delegate* unmanaged<IntPtr, int, IntPtr, IntPtr, IntPtr>) Fn (172)) (Env, length, elementClass, IntPtr.Zero);

		internal static IntPtr GetObjectArrayElement (IntPtr array, int index) => ((delegate* unmanaged<IntPtr, IntPtr, int, IntPtr>) Fn (173)) (Env, array, index);

		internal static void SetObjectArrayElement (IntPtr array, int index, IntPtr value) =>
			((delegate* unmanaged<IntPtr, IntPtr, int, IntPtr, void>) Fn (174)) (Env, array, index, value);

		internal static void RegisterNatives (IntPtr jclass, string name, string signature, IntPtr function)
		{
			fixed (byte* n = Utf8 (name), s = Utf8 (signature)) {
				var method = stackalloc IntPtr [] { (IntPtr) n, (IntPtr) s, function };
				if (((delegate* unmanaged<IntPtr, IntPtr, IntPtr*, int, int>) Fn (215)) (Env, jclass, method, 1) != 0)
					Check (IntPtr.Zero);
			}
		}
	}
}

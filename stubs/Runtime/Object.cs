/*
 * Stand-in for the host runtime's peer objects (Java.Lang.Object, Java.Lang.Throwable,
 * Android.Runtime.JavaList), not the real runtime. A wrapper holds a global reference to its Java
 * object. A managed class derived from Java.Lang.Object gets its Java object when it is first
 * handed to Java: a proxy (stubs/java/host/ManagedPeer.java) implementing the Java interfaces that
 * its bound interfaces name. Java's call of a method that the class implements runs the handler
 * that the method's Register connector names; any other method runs Java's default method.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang {
	[Register ("java/lang/Object", DoNotGenerateAcw=true)]
	public class Object : IJavaObject, IJavaPeerable {
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));
		IntPtr handle;

		public Object ()
		{
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			this.handle = JNIEnv.NewGlobalRef (handle);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				JNIEnv.DeleteLocalRef (handle);
		}

		public IntPtr Handle => handle != IntPtr.Zero ? handle : handle = ManagedPeers.Create (this);

		public JniObjectReference PeerReference => new (Handle);

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => JniPeerMembers.ManagedPeerType;

		public override string? ToString () => JNIEnv.ToJavaString (Handle);

		/// <summary>
		/// Null for a null handle; the managed object itself for a managed peer; else a wrapper made
		/// by the invoker that T's Register attribute names, or by T's own constructor.
		/// </summary>
		public static T? GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class
		{
			if (handle == IntPtr.Zero)
				return null;
			var peer = ManagedPeers.Find (handle);
			if (peer != null) {
				if (transfer == JniHandleOwnership.TransferLocalRef)
					JNIEnv.DeleteLocalRef (handle);
				return (T) (object) peer;
			}
			var type = typeof (T).IsInterface ? typeof (T).Assembly.GetType (typeof (T).GetCustomAttribute<RegisterAttribute> ()!.Connector, true)! : typeof (T);
			return (T) Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DoNotWrapExceptions, null, new object [] { handle, transfer }, null)!;
		}

		public static T? GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class => GetObject<T> (handle, transfer);
	}

	/// <summary>
	/// A Java exception that reached managed code; its message is Java's toString of it.
	/// </summary>
	public class Throwable : Exception {
		public Throwable (string? message) : base (message)
		{
		}
	}

	static unsafe class ManagedPeers {
		static readonly ConcurrentDictionary<int, (Object peer, Dictionary<string, Delegate> handlers)> peers = new ();
		static readonly IntPtr peer_class = RegisterDispatch ();
		static readonly IntPtr string_class = JNIEnv.FindClass ("java/lang/String");
		static int count;

		static IntPtr RegisterDispatch ()
		{
			var cls = JNIEnv.FindClass ("host/ManagedPeer");
			JNIEnv.RegisterNatives (cls, "dispatch", "(ILjava/lang/String;Ljava/lang/Object;[Ljava/lang/Object;)Ljava/lang/Object;",
					(IntPtr) (delegate* unmanaged<IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr, IntPtr>) &Dispatch);
			return cls;
		}

		/// <summary>
		/// Makes the Java proxy of a managed object and returns a global reference to it.
		/// </summary>
		public static IntPtr Create (Object peer)
		{
			var type = peer.GetType ();
			var interfaces = new List<string> ();
			var handlers = new Dictionary<string, Delegate> ();
			foreach (var iface in type.GetInterfaces ()) {
				var register = iface.GetCustomAttribute<RegisterAttribute> ();
				if (register == null)
					continue;
				interfaces.Add (register.Name.Replace ('/', '.'));
				var map = type.GetInterfaceMap (iface);
				for (int i = 0; i < map.InterfaceMethods.Length; i++) {
					var method = map.InterfaceMethods [i].GetCustomAttribute<RegisterAttribute> ();
					// A method that the class leaves to the interface's body is left to Java.
					if (method == null || method.Connector == "" || map.TargetMethods [i].DeclaringType == iface)
						continue;
					var connector = method.Connector.Split (':');
					var owner = connector.Length > 1 ? Type.GetType (connector [1], true)! : iface;
					var getHandler = owner.GetMethod (connector [0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)!;
					handlers [method.Name + method.Signature] = (Delegate) getHandler.Invoke (null, null)!;
				}
			}
			int id = Interlocked.Increment (ref count);
			peers [id] = (peer, handlers);
			var args = stackalloc JValue [] { new JValue (id), new JValue (Strings (interfaces)), new JValue (Strings (handlers.Keys)) };
			var local = JNIEnv.CallStaticObjectMethod (peer_class, JNIEnv.GetStaticMethodID (peer_class, "create", "(I[Ljava/lang/String;[Ljava/lang/String;)Ljava/lang/Object;"), args);
			var global = JNIEnv.NewGlobalRef (local);
			JNIEnv.DeleteLocalRef (local);
			return global;
		}

		static IntPtr Strings (ICollection<string> values)
		{
			var array = JNIEnv.NewObjectArray (values.Count, string_class);
			int i = 0;
			foreach (var value in values)
				JNIEnv.SetObjectArrayElement (array, i++, JNIEnv.NewString (value));
			return array;
		}

		/// <summary>
		/// The managed object whose proxy the handle refers to, or null.
		/// </summary>
		public static Object? Find (IntPtr handle)
		{
			var args = stackalloc JValue [] { new JValue (handle) };
			var id = JNIEnv.CallStaticIntMethod (peer_class, JNIEnv.GetStaticMethodID (peer_class, "idOf", "(Ljava/lang/Object;)I"), args);
			return id < 0 ? null : peers [id].peer;
		}

		/// <summary>
		/// Java's call of a method that a managed object implements: the handler runs with the
		/// JNIEnv, the proxy and the arguments' handles, and a managed exception is thrown on to
		/// Java as a RuntimeException with its message.
		/// </summary>
		[UnmanagedCallersOnly]
		static IntPtr Dispatch (IntPtr jnienv, IntPtr klass, int id, IntPtr key, IntPtr self, IntPtr args)
		{
			try {
				var handler = peers [id].handlers [JNIEnv.GetString (key)!];
				var arguments = new object [2 + JNIEnv.GetArrayLength (args)];
				arguments [0] = jnienv;
				arguments [1] = self;
				for (int i = 2; i < arguments.Length; i++)
					arguments [i] = JNIEnv.GetObjectArrayElement (args, i - 2);
				return (IntPtr) handler.DynamicInvoke (arguments)!;
			} catch (Exception e) {
				JNIEnv.ThrowNew ("java/lang/RuntimeException", ((e as TargetInvocationException)?.InnerException ?? e).Message);
				return IntPtr.Zero;
			}
		}
	}
}

namespace Android.Runtime {
	public static class JavaList<T> where T : class {
		/// <summary>
		/// The elements of a java.util.List, each through GetObject&lt;T&gt;; null for a null handle.
		/// </summary>
		public static unsafe IList<T>? FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			var cls = JNIEnv.FindClass ("java/util/List");
			var list = new List<T> ();
			int size = JNIEnv.CallIntMethod (handle, JNIEnv.GetMethodID (cls, "size", "()I"), null);
			var get = JNIEnv.GetMethodID (cls, "get", "(I)Ljava/lang/Object;");
			var args = stackalloc JValue [1];
			for (int i = 0; i < size; i++) {
				args [0] = new JValue (i);
				list.Add (global::Java.Lang.Object.GetObject<T> (JNIEnv.CallObjectMethod (handle, get, args), JniHandleOwnership.TransferLocalRef)!);
			}
			if (transfer == JniHandleOwnership.TransferLocalRef)
				JNIEnv.DeleteLocalRef (handle);
			return list;
		}
	}
}

/*
 * Stand-in for the host runtime's member tables (Java.Interop, and Android.Runtime.XAPeerMembers),
 * not the real runtime: a JniPeerMembers resolves a Java class once and "name.signature" keys to
 * field and method IDs, caching them, and makes the static and instance calls through JNIEnv.
 */
using System;
using System.Collections.Concurrent;
using Android.Runtime;

namespace Java.Interop {
	public interface IJavaPeerable {
		JniObjectReference PeerReference { get; }
	}

	/// <summary>
	/// Only the handle is kept here, unlike Java.Interop's JniObjectReference, which also records
	/// whether the reference is local, global or weak global.
	/// </summary>
	public readonly struct JniObjectReference {
		public JniObjectReference (IntPtr handle)
		{
			Handle = handle;
		}

		public IntPtr Handle { get; }
	}

	/// <summary>
	/// One JNI jvalue holding an object handle; a null peer is a null reference.
	/// </summary>
	public readonly struct JniArgumentValue {
		/// <summary>
		/// Only an object handle can be stored here, unlike Java.Interop's JniArgumentValue, which
		/// also has constructors for primitive values such as bool, int, long and double.
		/// </summary>
		readonly IntPtr l;

		public JniArgumentValue (IJavaPeerable? value)
		{
			l = value?.PeerReference.Handle ?? IntPtr.Zero;
		}
	}

	public sealed class JniType {
		internal JniType (IntPtr globalClassRef)
		{
			PeerReference = new JniObjectReference (globalClassRef);
		}

		public JniObjectReference PeerReference { get; }
	}

	public class JniPeerMembers {
		readonly string jniPeerTypeName;
		readonly ConcurrentDictionary<string, IntPtr> ids = new ();
		JniType? type;

		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType, bool isInterface = false)
		{
			this.jniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			StaticFields = new JniStaticFields (this);
			StaticMethods = new JniStaticMethods (this);
			InstanceMethods = new JniInstanceMethods (this);
		}

		public Type ManagedPeerType { get; }
		public JniType JniPeerType => type ??= new JniType (JNIEnv.FindClass (jniPeerTypeName));
		public JniStaticFields StaticFields { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniInstanceMethods InstanceMethods { get; }

		IntPtr Class => JniPeerType.PeerReference.Handle;

		IntPtr Id (string encodedMember, Func<IntPtr, string, string, IntPtr> lookup) =>
			ids.GetOrAdd (encodedMember, key => lookup (Class, key [..key.IndexOf ('.')], key [(key.IndexOf ('.') + 1)..]));

		public sealed class JniStaticFields {
			readonly JniPeerMembers members;

			internal JniStaticFields (JniPeerMembers members)
			{
				this.members = members;
			}

			public JniObjectReference GetObjectValue (string encodedMember) =>
				new (JNIEnv.GetStaticObjectField (members.Class, members.Id (encodedMember, JNIEnv.GetStaticFieldID)));
		}

		public sealed unsafe class JniStaticMethods {
			readonly JniPeerMembers members;

			internal JniStaticMethods (JniPeerMembers members)
			{
				this.members = members;
			}

			public JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) =>
				new (JNIEnv.CallStaticObjectMethod (members.Class, members.Id (encodedMember, JNIEnv.GetStaticMethodID), (JValue*) parameters));

			public void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters) =>
				JNIEnv.CallStaticVoidMethod (members.Class, members.Id (encodedMember, JNIEnv.GetStaticMethodID), (JValue*) parameters);
		}

		public sealed unsafe class JniInstanceMethods {
			readonly JniPeerMembers members;

			internal JniInstanceMethods (JniPeerMembers members)
			{
				this.members = members;
			}

			public JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
				new (JNIEnv.CallObjectMethod (self.PeerReference.Handle, members.Id (encodedMember, JNIEnv.GetMethodID), (JValue*) parameters));

			public JniObjectReference InvokeNonvirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
				new (JNIEnv.CallNonvirtualObjectMethod (self.PeerReference.Handle, members.Class, members.Id (encodedMember, JNIEnv.GetMethodID), (JValue*) parameters));

			public void InvokeNonvirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
				JNIEnv.CallNonvirtualVoidMethod (self.PeerReference.Handle, members.Class, members.Id (encodedMember, JNIEnv.GetMethodID), (JValue*) parameters);
		}
	}
}

namespace Android.Runtime {
	public class XAPeerMembers : Java.Interop.JniPeerMembers {
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType, bool isInterface = false) : base (jniPeerTypeName, managedPeerType, isInterface)
		{
		}
	}
}

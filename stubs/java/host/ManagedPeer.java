// Stand-in host part: the Java side of a managed object handed to Java. A proxy implements the
// Java interfaces that the managed class's bound interfaces name. A method whose key (name and
// JNI signature) the managed class implements goes to the native dispatch, which runs the
// method's handler; another interface method runs Java's default method.
package host;

import java.lang.invoke.MethodType;
import java.lang.reflect.InvocationHandler;
import java.lang.reflect.Method;
import java.lang.reflect.Proxy;
import java.util.Set;

public final class ManagedPeer implements InvocationHandler {
	private final int id;
	private final Set<String> keys;

	private ManagedPeer (int id, String[] keys) {
		this.id = id;
		this.keys = Set.of (keys);
	}

	public static Object create (int id, String[] interfaces, String[] keys) throws ClassNotFoundException {
		Class<?>[] types = new Class<?>[interfaces.length];
		for (int i = 0; i < types.length; i++)
			types[i] = Class.forName (interfaces[i]);
		return Proxy.newProxyInstance (ManagedPeer.class.getClassLoader (), types, new ManagedPeer (id, keys));
	}

	// The managed object's id, or -1 when the object is not a managed one's proxy.
	public static int idOf (Object object) {
		return Proxy.isProxyClass (object.getClass ()) && Proxy.getInvocationHandler (object) instanceof ManagedPeer peer ? peer.id : -1;
	}

	private static native Object dispatch (int id, String key, Object self, Object[] args);

	@Override
	public Object invoke (Object proxy, Method method, Object[] args) throws Throwable {
		String key = method.getName () + MethodType.methodType (method.getReturnType (), method.getParameterTypes ()).toMethodDescriptorString ();
		if (keys.contains (key))
			return dispatch (id, key, proxy, args == null ? new Object[0] : args);
		if (method.isDefault ())
			return InvocationHandler.invokeDefault (proxy, method, args);
		switch (method.getName ()) {
		case "equals": return proxy == args[0];
		case "hashCode": return System.identityHashCode (proxy);
		case "toString": return "managed peer " + id;
		}
		throw new AbstractMethodError (key);
	}
}

// Stand-in for Mono.Android's Android.Runtime: Java object casts, raw JNI calls into the Java
// classes that the device holds, and the phone's own state (the game's assembly, its files and
// the device's data folder).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Android.Runtime
{
    public interface IJavaObject
    {
    }

    public static class Extensions
    {
        /// <summary>
        /// The object itself where it is a TResult, else an invoker that calls the object's public
        /// method of the same name, as a generated binding's invoker does.
        /// </summary>
        public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject
        {
            if (instance is TResult result)
                return result;
            TResult invoker = DispatchProxy.Create<TResult, Invoker>();
            ((Invoker)(object)invoker).peer = instance;
            return invoker;
        }

        class Invoker : DispatchProxy
        {
            internal object peer;

            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                return peer.GetType().GetMethod(targetMethod.Name).Invoke(peer, args);
            }
        }
    }

    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }

    /// <summary>
    /// A JNI argument: a Java object or a primitive.
    /// </summary>
    public struct JValue
    {
        internal readonly object value;
        internal readonly bool isObject;

        public JValue(IJavaObject value)
        {
            this.value = value;
            isObject = true;
        }

        public JValue(bool value)
        {
            this.value = value;
            isObject = false;
        }
    }

    public static class JNIEnv
    {
        /// <summary>
        /// The Java classes that the device holds, by JNI name.
        /// </summary>
        internal static readonly Dictionary<string, Type> Classes = new Dictionary<string, Type>();
        static readonly List<object> handles = new List<object>();

        static IntPtr Handle(object target)
        {
            handles.Add(target);
            return (IntPtr)handles.Count;
        }

        public static IntPtr FindClass(string classname)
        {
            if (!Classes.TryGetValue(classname, out Type type))
                throw new Java.Lang.NoClassDefFoundError(classname);
            return Handle(type);
        }

        public static IntPtr GetStaticMethodID(IntPtr jclass, string name, string sig)
        {
            Type type = (Type)handles[(int)jclass - 1];
            MethodInfo method = type.GetMethods(BindingFlags.Public | BindingFlags.Static).FirstOrDefault(m => m.Name == name && Signature(m) == sig);
            if (method == null)
                throw new Java.Lang.NoSuchMethodError(name + sig);
            return Handle(method);
        }

        public static void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms)
        {
            MethodInfo method = (MethodInfo)handles[(int)jmethod - 1];
            ParameterInfo[] parameters = method.GetParameters();
            object[] args = new object[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
            {
                if (parms[i].isObject == parameters[i].ParameterType.IsPrimitive)
                    throw new ArgumentException("JNI argument " + i + " of " + method.Name + " does not fit " + Jni(parameters[i].ParameterType));
                args[i] = parms[i].value is Java.Lang.String text ? text.ToString() : parms[i].value;
            }
            try
            {
                method.Invoke(null, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        static string Signature(MethodInfo method)
        {
            return "(" + string.Concat(method.GetParameters().Select(p => Jni(p.ParameterType))) + ")" + Jni(method.ReturnType);
        }

        static string Jni(Type type)
        {
            if (type == typeof(bool))
                return "Z";
            if (type == typeof(void))
                return "V";
            if (type == typeof(string))
                return "Ljava/lang/String;";
            return "L" + type.Namespace.ToLowerInvariant().Replace('.', '/') + "/" + type.Name + ";";
        }
    }

    /// <summary>
    /// The phone's own state: the game's assembly and folder, the device's data folder, and the
    /// game's resources, found by reflection on its generated Resource class.
    /// </summary>
    static class Platform
    {
        internal static Assembly Game;
        internal static string DataDir;

        internal static string BaseDir
        {
            get { return Path.GetDirectoryName(Game.Location); }
        }

        static Type Kind(string kind)
        {
            return Game.GetTypes().First(t => t.Name == "Resource" && !t.IsNested).GetNestedType(kind);
        }

        /// <summary>
        /// The name of a resource constant of kind (Id, Layout, Drawable, Xml) by its value, or null.
        /// </summary>
        internal static string Name(string kind, int id)
        {
            return Kind(kind).GetFields().FirstOrDefault(f => f.IsLiteral && (int)f.GetRawConstantValue() == id)?.Name;
        }

        internal static int? Id(string kind, string name)
        {
            return (int?)Kind(kind).GetField(name)?.GetRawConstantValue();
        }

        /// <summary>
        /// The file of a resource: Resources/folder/name + extension.
        /// </summary>
        internal static string File(string folder, string kind, int id, string extension)
        {
            string name = Name(kind, id);
            string path = Path.Combine(BaseDir, "Resources", folder, name + extension);
            if (name == null || !System.IO.File.Exists(path))
                throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + id.ToString("x"));
            return path;
        }

        /// <summary>
        /// The view class for a layout element: a widget by its plain name, or a class by its full
        /// name in the game's referenced assemblies (com.google.ads.AdView).
        /// </summary>
        internal static Type ViewType(string element)
        {
            if (!element.Contains('.'))
                return typeof(Platform).Assembly.GetType("Android.Widget." + element, true);
            return Game.GetReferencedAssemblies().Select(Assembly.Load).SelectMany(a => a.GetTypes()).First(t => string.Equals(t.FullName, element, StringComparison.OrdinalIgnoreCase));
        }
    }
}

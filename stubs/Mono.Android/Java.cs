// Stand-in for the Java types that Mono.Android binds (Java.Lang, Java.IO): only what the game
// and the other stand-ins use.
using System;

namespace Java.Lang
{
    /// <summary>
    /// The base of every bound Java object.
    /// </summary>
    public class Object : Android.Runtime.IJavaObject, IDisposable
    {
        public void Dispose()
        {
        }
    }

    public sealed class String : Object
    {
        readonly string value;

        public String(string value)
        {
            this.value = value;
        }

        public override string ToString()
        {
            return value;
        }
    }

    public class Runnable : Object
    {
        readonly Action handler;

        public Runnable(Action handler)
        {
            this.handler = handler;
        }

        public void Run()
        {
            handler();
        }
    }

    /// <summary>
    /// A Java exception, seen from C# as a System.Exception.
    /// </summary>
    public class Throwable : Exception
    {
        public Throwable(string message) : base(message)
        {
        }
    }

    public class NoClassDefFoundError : Throwable
    {
        public NoClassDefFoundError(string message) : base(message)
        {
        }
    }

    public class NoSuchMethodError : Throwable
    {
        public NoSuchMethodError(string message) : base(message)
        {
        }
    }
}

namespace Java.IO
{
    public class FileNotFoundException : Java.Lang.Throwable
    {
        public FileNotFoundException(string message) : base(message)
        {
        }
    }
}

// The game's files import these namespaces without using a type from them.
namespace Java.Util.Zip { class Imported { } }
namespace Android.Media { class Imported { } }
namespace Android.Hardware { class Imported { } }
namespace Android.Locations { class Imported { } }

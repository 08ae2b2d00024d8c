// Stand-in for WebActivatorEx (not served here): runs the methods that its attributes name
// when the application starts and when it stops.
using System;
using System.Linq;
using System.Reflection;
using System.Web.Compilation;

[assembly: System.Web.PreApplicationStartMethod(typeof(WebActivatorEx.ActivationManager), "Run")]

namespace WebActivatorEx
{
    public abstract class MethodAttribute : Attribute
    {
        private readonly Type type;
        private readonly string methodName;

        protected MethodAttribute(Type type, string methodName)
        {
            this.type = type;
            this.methodName = methodName;
        }

        public void Invoke()
        {
            type.GetMethod(methodName, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, null);
        }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class PreApplicationStartMethodAttribute : MethodAttribute
    {
        public PreApplicationStartMethodAttribute(Type type, string methodName) : base(type, methodName) { }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ApplicationShutdownMethodAttribute : MethodAttribute
    {
        public ApplicationShutdownMethodAttribute(Type type, string methodName) : base(type, methodName) { }
    }

    /// <summary>
    /// Unlike WebActivatorEx, this stub has no post-start attribute and no Order property, so its
    /// methods run in the order assemblies and attributes are listed.
    /// </summary>
    public static class ActivationManager
    {
        public static void Run()
        {
            var assemblies = BuildManager.GetReferencedAssemblies().Cast<Assembly>().ToList();
            Invoke<PreApplicationStartMethodAttribute>(assemblies);
            AppDomain.CurrentDomain.DomainUnload += (sender, e) => Invoke<ApplicationShutdownMethodAttribute>(assemblies);
        }

        private static void Invoke<T>(System.Collections.Generic.List<Assembly> assemblies) where T : MethodAttribute
        {
            foreach (var attribute in assemblies.SelectMany(a => a.GetCustomAttributes<T>()))
                attribute.Invoke();
        }
    }
}

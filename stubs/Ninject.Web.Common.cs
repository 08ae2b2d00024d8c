// Stand-in for Ninject.Web.Common and Ninject's MVC integration (not served here): one kernel for the
// application, through which MVC builds controllers.
using System;
using System.Web;
using System.Web.Mvc;

namespace Ninject.Web.Common
{
    public class Bootstrapper
    {
        private static IKernel kernel;

        public IKernel Kernel
        {
            get { return kernel; }
        }

        public void Initialize(Func<IKernel> createKernelCallback)
        {
            kernel = createKernelCallback();
            DependencyResolver.SetResolver(t => kernel.TryGet(t), t => kernel.GetAll(t));
        }

        public void ShutDown()
        {
            kernel.Dispose();
            kernel = null;
        }
    }

    public class NinjectHttpModule : IHttpModule
    {
        public void Init(HttpApplication context) { }

        public void Dispose() { }
    }

    public class OnePerRequestHttpModule : NinjectHttpModule { }

    public class HttpApplicationInitializationHttpModule : NinjectHttpModule { }
}

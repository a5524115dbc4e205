// Stand-in for Prism.Unity's Prism.Unity.UnityBootstrapper: Run creates the Unity container,
// registers it in itself, creates the shell through CreateShell and, when there is one, calls
// InitializeShell.
using Microsoft.Practices.Unity;
using System.Windows;

namespace Prism.Unity
{
    public abstract class UnityBootstrapper
    {
        public IUnityContainer Container { get; protected set; }

        protected DependencyObject Shell { get; set; }

        protected abstract DependencyObject CreateShell();

        protected virtual void InitializeShell()
        {
        }

        public void Run()
        {
            Container = new UnityContainer();
            Container.RegisterInstance<IUnityContainer>(Container);
            Shell = CreateShell();
            if (Shell != null)
            {
                InitializeShell();
            }
        }
    }
}

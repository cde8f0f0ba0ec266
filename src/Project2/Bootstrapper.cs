/*
 * Sets up Caliburn.Micro startup for the ribbon application. The constructor calls Initialize,
 * which runs Configure to build a MEF container over this assembly and register a shared
 * WindowManager and the container itself. GetInstance then resolves each requested service from
 * that container. At startup the root window is shown for MainViewModel, and on exit a garbage
 * collection is forced before the base exit handling.
 */
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.Windows;
using Caliburn.Micro;
using RibbonApplication.ViewModels;
using System.ComponentModel.Composition;
using System.Linq;

namespace RibbonApplication
{
    class Bootstrapper : BootstrapperBase
    {
        CompositionContainer container;

        public Bootstrapper()
        {
            Initialize();
        }

        protected override void OnStartup(object sender, StartupEventArgs e)
        {
            DisplayRootViewFor<MainViewModel>();
        }

        protected override void OnExit(object sender, System.EventArgs e)
        {
            System.GC.Collect();
            base.OnExit(sender, e);
        }

        protected override void Configure()
        {
            var catalog = new AggregateCatalog();
            catalog.Catalogs.Add(new AssemblyCatalog(typeof(Bootstrapper).Assembly));

            container = new CompositionContainer(catalog);
            var batch = new CompositionBatch();
            batch.AddExportedValue<IWindowManager>(new WindowManager());
            batch.AddExportedValue(container);

            container.Compose(batch);
        }

        protected override object GetInstance(System.Type service, string key)
        {
            // The key is used as the MEF contract name, and First throws if no export matches the
            // service and key.
            return container.GetExports(service, null, key).First().Value;
        }
    }
}

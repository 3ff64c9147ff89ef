// Stand-in for the VSTO runtime (Microsoft.Office.Tools.*), which does not run here: the types and
// members that the add-in's files use, under VSTO's names, and the entry through which a host
// starts an add-in and asks it for a service.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.Office.Tools.Ribbon;

namespace Microsoft.Office.Tools.Ribbon
{
    /// <summary>Makes the designer ribbons; an add-in with ribbon XML has none.</summary>
    public class RibbonFactory
    {
    }

    public class RibbonCollectionBase
    {
        protected RibbonCollectionBase(RibbonFactory factory)
        {
        }

        /// <summary>
        /// The designer ribbons of one window; with no designer ribbon every window has the same.
        /// </summary>
        protected T GetRibbonContextCollection<T>(object context) where T : RibbonCollectionBase
        {
            return (T)this;
        }
    }
}

namespace Microsoft.Office.Tools.Outlook
{
    public interface Factory
    {
        RibbonFactory GetRibbonFactory();
    }

    /// <summary>The runtime's factory, handed to the add-in by the host that loads it.</summary>
    public class OutlookFactory : Factory
    {
        public RibbonFactory GetRibbonFactory()
        {
            return new RibbonFactory();
        }
    }

    public interface IFormRegion
    {
    }

    public class FormRegionCollectionBase : ReadOnlyCollection<IFormRegion>
    {
        public FormRegionCollectionBase(IList<IFormRegion> list) : base(list)
        {
        }

        /// <summary>
        /// The form regions of one window as a collection of the given type; regions are not
        /// bound to windows here, so it holds all of them.
        /// </summary>
        protected object GetFormRegion(object window, Type collectionType)
        {
            return Activator.CreateInstance(collectionType, new List<IFormRegion>(this));
        }
    }

    public abstract class OutlookAddInBase
    {
        private readonly IServiceProvider serviceProvider;
        private bool started;

        protected OutlookAddInBase(Factory factory, IServiceProvider serviceProvider, string primaryCookie, string identifier)
        {
            this.serviceProvider = serviceProvider;
        }

        public event EventHandler Startup;

        protected virtual void Initialize()
        {
        }

        protected virtual void FinishInitialization()
        {
            OnStartup();
        }

        protected virtual void OnStartup()
        {
            Startup?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The host's object for the type, from the service provider the host passed in.</summary>
        protected T GetHostItem<T>(Type type, string cookie)
        {
            return (T)serviceProvider.GetService(type);
        }

        protected virtual object RequestService(Guid serviceGuid)
        {
            return null;
        }

        /// <summary>
        /// The host's one entry: the first call starts the add-in (Initialize, then
        /// FinishInitialization); every call returns the add-in's service for the GUID, or null.
        /// </summary>
        public object Connect(Guid serviceGuid)
        {
            if (!started)
            {
                started = true;
                Initialize();
                FinishInitialization();
            }
            return RequestService(serviceGuid);
        }
    }
}

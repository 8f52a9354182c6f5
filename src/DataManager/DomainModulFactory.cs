/*
 * Creates the data factories for a module from a shared DataLoader and the caller's SQLite
 * connection. Most creators also take a module id. Several creators check the loader's major
 * version and build a factory only when it equals V_52; for any other version they return null, so
 * callers must check the result. The remaining creators build their factory whatever the version.
 */
using ObsaTra.Model.DataFactory;
using System.Data.SQLite;

namespace ObsaTra.DataManager
{
    class DomainModulFactory
    {
        /// <summary>
        /// Set once by the constructor and handed to every factory built here.
        /// </summary>
        DataLoader dataLoader;
        public DomainModulFactory(DataLoader dataLoader)
        {
            this.dataLoader = dataLoader;
        }

        /// <summary>
        /// Unlike every other creator, this one passes no module id to its factory.
        /// </summary>
        public CanDomainFactory CrtCanDomainFactory(SQLiteConnection sQLiteConnection)
        {
            return new CanDomainFactory(dataLoader, sQLiteConnection);
        }

        public CanNodeFactory CrtCanNodeFactory(SQLiteConnection sQLiteConnection, int modulId)
        {
            // The version is read on each call, so a change in what the loader reports affects
            // later calls.
            if (dataLoader.GetMajorVersion() == (int)MajorVersion.V_52)
            {
                return new CanNodeFactory_52(dataLoader, sQLiteConnection, modulId);
            }
            // Reached for any major version other than V_52; nothing is thrown.
            return null;

        }
        public ValveFactory CrtValveFactory(SQLiteConnection sQLiteConnection, int modulId)
        {
            if (dataLoader.GetMajorVersion() == (int)MajorVersion.V_52)
            {
                return new ValveFactory_52(dataLoader, sQLiteConnection, modulId);
            }
            return null;

        }
        /// <summary>
        /// Has no version check, so it never returns null.
        /// </summary>
        public TapLayoutFactory CrtTapLayoutFactory(SQLiteConnection sQLiteConnection, int modulId)
        {
            return new TapLayoutFactory(dataLoader, sQLiteConnection, modulId);
        }
        public KeyFactory CrtKeyFactory(SQLiteConnection sQLiteConnection, int modulId)
        {
            if (dataLoader.GetMajorVersion() == (int)MajorVersion.V_52)
            {
                return new KeyFactory_49(dataLoader, sQLiteConnection, modulId);
            }
            return null;
        }

        public TapKeyFactory CrtTapKeyFactory(SQLiteConnection sQLiteConnection, int modulId)
        {
            if (dataLoader.GetMajorVersion() == (int)MajorVersion.V_52)
            {
                return new TapKeyFactory(dataLoader, sQLiteConnection, modulId);
            }
            return null;
        }

        public DedicatedArticleFactory CrtDedicatedArticleFactory(SQLiteConnection sQLiteConnection, int modulId)
        {
            if (dataLoader.GetMajorVersion() == (int)MajorVersion.V_52)
            {
                return new DedicatedArticleFactory(dataLoader, sQLiteConnection, modulId);
            }
            return null;
        }

        /// <summary>
        /// Internal, unlike the other creators, so only code in this assembly can call it.
        /// </summary>
        internal ModuleFactory CrtModulFactory(SQLiteConnection sQLiteConnection, int modulId)
        {
            if (dataLoader.GetMajorVersion() == (int)MajorVersion.V_52)
            {
                return new ModuleFactory_51(dataLoader, sQLiteConnection, modulId);
            }
            return null;
        }
        /// <summary>
        /// Like the tap layout creator, it builds the factory for every version.
        /// </summary>
        public EmptyIndicatorFactory CrtEmptyIndicatorFactory(System.Data.SQLite.SQLiteConnection sQLiteConnection, int modulId)
        {
            return new EmptyIndicatorFactory(dataLoader, sQLiteConnection, modulId);
        }
        /// <summary>
        /// Also unconditional, with the same arguments as the empty indicator creator.
        /// </summary>
        public FlowCounterFactory CrtFlowCounterFactory(System.Data.SQLite.SQLiteConnection sQLiteConnection, int modulId)
        {
            return new FlowCounterFactory(dataLoader, sQLiteConnection, modulId);
        }
    }
}

using System.Data.SQLite;
using ObsaTra.Model;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.DataManager
{
    /// <summary>
    /// Creates the factories that read and write the database of another module of the bus domain
    /// (over that module's connection), for the DomainManager.
    /// </summary>
    public class DataFactory
    {
        private readonly DataLoader dataLoader;

        public DataFactory(DataLoader dataLoader)
        {
            this.dataLoader = dataLoader;
        }

        private static T Bind<T>(T smartFactory, SQLiteConnection sQLiteConnection, int moduleNr) where T : SmartFactory
        {
            smartFactory.SetFixConnection(new SQLiteSscConnection(sQLiteConnection, (short)moduleNr));
            return smartFactory;
        }

        /// <summary>
        /// The domain table read from the global database behind sQLiteConnection.
        /// </summary>
        public CanDomainCtl CrtCanDomainFactory(SQLiteConnection sQLiteConnection)
        {
            CanDomainFactory canDomainFactory = Bind(new CanDomainFactory(), sQLiteConnection, 0);
            CanDomainCtl canDomainCtl = new CanDomainCtl(canDomainFactory, new CanDomainReservoir());
            canDomainFactory.LoadData(canDomainCtl);
            return canDomainCtl;
        }

        public CanNodeFactory CrtCanNodeFactory(SQLiteConnection sQLiteConnection, int moduleNr)
        {
            return Bind(dataLoader.GetMajorVersion() >= 52 ? new CanNodeFactory_52() : new CanNodeFactory(), sQLiteConnection, moduleNr);
        }

        public ValveFactory CrtValveFactory(SQLiteConnection sQLiteConnection, int moduleNr)
        {
            return Bind(dataLoader.GetMajorVersion() >= 52 ? new ValveFactory_52() : new ValveFactory(), sQLiteConnection, moduleNr);
        }

        public FlowCounterFactory CrtFlowCounterFactory(SQLiteConnection sQLiteConnection, int moduleNr)
        {
            return Bind(new FlowCounterFactory(), sQLiteConnection, moduleNr);
        }

        public EmptyIndicatorFactory CrtEmptyIndicatorFactory(SQLiteConnection sQLiteConnection, int moduleNr)
        {
            return Bind(new EmptyIndicatorFactory(), sQLiteConnection, moduleNr);
        }

        public TapLayoutFactory CrtTapLayoutFactory(SQLiteConnection sQLiteConnection, int moduleNr)
        {
            return Bind(new TapLayoutFactory(), sQLiteConnection, moduleNr);
        }

        public TapPoolFactory CrtTapPoolFactory(SQLiteConnection sQLiteConnection, int moduleNr)
        {
            return Bind(new TapPoolFactory(), sQLiteConnection, moduleNr);
        }

        public CanTempSensorFactory CrtCanTempSensorFactory(SQLiteConnection sQLiteConnection, int moduleNr)
        {
            return Bind(new CanTempSensorFactory(), sQLiteConnection, moduleNr);
        }

        public CanFailureInputFactory CrtCanFailureInputFactory(SQLiteConnection sQLiteConnection, int moduleNr)
        {
            return Bind(new CanFailureInputFactory(), sQLiteConnection, moduleNr);
        }

        public KeyFactory CrtKeyFactory(SQLiteConnection sQLiteConnection, int moduleNr)
        {
            return Bind(new KeyFactory(), sQLiteConnection, moduleNr);
        }

        public TapKeyFactory CrtTapKeyFactory(SQLiteConnection sQLiteConnection, int moduleNr)
        {
            return Bind(new TapKeyFactory(), sQLiteConnection, moduleNr);
        }

        public DedicatedArticleFactory CrtDedicatedArticleFactory(SQLiteConnection sQLiteConnection, int moduleNr)
        {
            return Bind(new DedicatedArticleFactory(), sQLiteConnection, moduleNr);
        }

        public ModuleFactory CrtModuleFactory(SQLiteConnection sQLiteConnection, int moduleNr)
        {
            return Bind(new ModuleFactory_66(), sQLiteConnection, moduleNr);
        }

        public ScaleFactory CrtScaleFactory(SQLiteConnection sQLiteConnection, int moduleNr)
        {
            return Bind(new ScaleFactory(), sQLiteConnection, moduleNr);
        }

        public ScaleDoorSensorFactory CrtScaleDoorSensorFactory(SQLiteConnection sQLiteConnection, int moduleNr)
        {
            return Bind(new ScaleDoorSensorFactory(), sQLiteConnection, moduleNr);
        }

        public ScaleDoorFactory CrtScaleDoorFactory(SQLiteConnection sQLiteConnection)
        {
            return Bind(new ScaleDoorFactory(), sQLiteConnection, 0);
        }

        public DeviceFactory CrtDeviceFactory(SQLiteConnection sQLiteConnection)
        {
            return Bind(new DeviceFactory(), sQLiteConnection, 0);
        }
    }
}

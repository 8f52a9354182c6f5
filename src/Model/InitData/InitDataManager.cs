using System;
using System.Collections.Generic;

namespace ObsaTra.Model.InitData
{
    /// <summary>
    /// Belegt neue Datensätze mit Standardwerten vor. Je Typ mit Initializer dient der zuletzt
    /// eingefügte Datensatz als Vorlage für den nächsten neuen.
    /// </summary>
    public partial class InitDataManager
    {
        private static readonly InitDataManager instance = new InitDataManager();
        public static InitDataManager Instance
        {
            get { return instance; }
        }

        private readonly Dictionary<Type, Func<InitializerSmartProduct>> initializerFactories = new Dictionary<Type, Func<InitializerSmartProduct>>();
        private readonly Dictionary<Type, InitializerSmartProduct> initializers = new Dictionary<Type, InitializerSmartProduct>();
        private readonly Dictionary<Type, SmartProduct> initData = new Dictionary<Type, SmartProduct>();

        private InitDataManager()
        {
        }

        /// <summary>
        /// Meldet den Initializer eines Datensatztyps an; er wird erst bei Bedarf erzeugt.
        /// </summary>
        internal void AddInitializer(Type type, Func<InitializerSmartProduct> createInitializer)
        {
            initializerFactories[type] = createInitializer;
            initializers.Remove(type);
            initData.Remove(type);
        }

        private InitializerSmartProduct GetInitializer(Type type)
        {
            InitializerSmartProduct initializer;
            if (initializers.TryGetValue(type, out initializer))
            {
                return initializer;
            }
            Func<InitializerSmartProduct> createInitializer;
            if (initializerFactories.TryGetValue(type, out createInitializer))
            {
                initializer = createInitializer();
                initializers[type] = initializer;
                return initializer;
            }
            return null;
        }

        /// <summary>
        /// Wird nach jedem erfolgreichen Insert aufgerufen: der eingefügte Datensatz wird Vorlage für
        /// den nächsten neuen Datensatz seines Typs.
        /// </summary>
        public void AlterDataManager(SmartProduct smartProduct)
        {
            if (smartProduct == null) return;
            InitializerSmartProduct initializer = GetInitializer(smartProduct.GetType());
            if (initializer == null) return;

            SmartProduct template;
            if (initData.TryGetValue(smartProduct.GetType(), out template) && template != null)
            {
                initializer.InitUpdate(template, smartProduct);
            }
            else
            {
                initData[smartProduct.GetType()] = initializer.Clone(smartProduct);
            }
        }

        /// <summary>
        /// Belegt einen neuen Datensatz vor: mit der Vorlage des zuletzt eingefügten Datensatzes,
        /// sonst mit den Standardwerten.
        /// </summary>
        public void InitSmartProduct(SmartProduct smartProduct)
        {
            if (smartProduct == null) return;
            InitializerSmartProduct initializer = GetInitializer(smartProduct.GetType());
            if (initializer == null)
            {
                LogWriter.Instance.Log(MessageType.BASIC, "InitDataManager: keine Vorbelegung für " + smartProduct.GetType().Name);
                return;
            }

            SmartProduct template;
            if (initData.TryGetValue(smartProduct.GetType(), out template) && template != null)
            {
                initializer.NextInit(smartProduct, template);
            }
            else
            {
                initializer.FirstInit(smartProduct);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using Newtonsoft.Json;
using ObsaTra.DataManager;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.Mux;

namespace ObsaTra.Model.UltraLight
{
    /// <summary>
    /// Key page layouts of the displays and the keys of a display split onto those pages. The
    /// screen of a main module and the external CAN displays have different layouts; the main
    /// module layout also depends on the hardware platform.
    /// </summary>
    public class UltraLightCtl
    {
        private DataLoader GetDataLoader()
        {
            return DataLoaderFactory.Instance.GetDataLoader();
        }

        private HwPlattformEnum GetHwPlattform(short moduleNr)
        {
            return (HwPlattformEnum)GetDataLoader().GetHwPlattform(moduleNr);
        }

        /// <summary>
        /// Layout of the main display of the module: the one stored with the template editor, else
        /// the standard layout of its hardware platform.
        /// </summary>
        public UltraLight CreateLayout(short moduleNr)
        {
            return LoadStoredLayout(moduleNr) ?? CreateLayout(true, GetHwPlattform(moduleNr));
        }

        public UltraLight CreateLayout(CanNode canNode)
        {
            if (canNode.IsMainModule())
                return CreateLayout(canNode.ModuleNr);
            return CreateLayout(false, GetHwPlattform(canNode.ModuleNr));
        }

        private static SQLiteConnection GetModuleConnection(short moduleNr)
        {
            return DataLoaderFactory.Instance.GetConnection(DbId.CONFIG_MODULE, moduleNr)?.SQLiteConnection;
        }

        /// <summary>
        /// The pages stored in table UltraLightPages (first pages by index, then the default page);
        /// null when none are stored or the configuration has no such table.
        /// </summary>
        public UltraLight LoadStoredLayout(short moduleNr)
        {
            SQLiteConnection connection = GetModuleConnection(moduleNr);
            if (connection == null)
                return null;
            List<UltraLightPage> firstPages = new List<UltraLightPage>();
            UltraLightPage defaultPage = null;
            try
            {
                using (SQLiteCommand command = new SQLiteCommand(connection))
                {
                    command.CommandText = "SELECT pageIndex, isDefault, layout FROM UltraLightPages ORDER BY pageIndex";
                    using (SQLiteDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            UltraLightPage page = JsonConvert.DeserializeObject<UltraLightPage>(reader.GetString(2));
                            if (page == null)
                                continue;
                            if (reader.GetBoolean(1))
                                defaultPage = page;
                            else
                                firstPages.Add(page);
                        }
                    }
                }
            }
            catch (SQLiteException ex)
            {
                LogWriter.Instance.Log(MessageType.INFO, "UltraLightPages: " + ex.Message);
                return null;
            }
            if (firstPages.Count == 0 && defaultPage == null)
                return null;
            if (defaultPage == null)
                defaultPage = UltraLightPage.Clone(firstPages[firstPages.Count - 1]);
            if (firstPages.Count == 0)
                firstPages.Add(UltraLightPage.Clone(defaultPage));
            return new UltraLight(firstPages, defaultPage);
        }

        /// <summary>
        /// Stores the layout of the module's main display, replacing the stored one.
        /// </summary>
        public bool SaveLayout(short moduleNr, UltraLight layout)
        {
            SQLiteConnection connection = GetModuleConnection(moduleNr);
            if (connection == null)
                return false;
            try
            {
                using (SQLiteTransaction transaction = connection.BeginTransaction())
                {
                    using (SQLiteCommand command = new SQLiteCommand("DELETE FROM UltraLightPages", connection, transaction))
                    {
                        command.ExecuteNonQuery();
                    }
                    List<UltraLightPage> pages = new List<UltraLightPage>(layout.FirstPages) { layout.DefaultPage };
                    for (int i = 0; i < pages.Count; i++)
                    {
                        using (SQLiteCommand command = new SQLiteCommand("INSERT INTO UltraLightPages (pageIndex, isDefault, layout) VALUES (:pageIndex, :isDefault, :layout)", connection, transaction))
                        {
                            command.Parameters.Add("pageIndex", DbType.Int32).Value = i;
                            command.Parameters.Add("isDefault", DbType.Boolean).Value = i == pages.Count - 1;
                            command.Parameters.Add("layout", DbType.String).Value = JsonConvert.SerializeObject(pages[i]);
                            command.ExecuteNonQuery();
                        }
                    }
                    transaction.Commit();
                }
            }
            catch (SQLiteException ex)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "UltraLightPages: " + ex.Message);
                return false;
            }
            DataLoaderFactory.Instance.SscComposite.SetConfigChanged(true, DateTime.Now);
            return true;
        }

        public UltraLight CreateLayout(bool isMainModule, HwPlattformEnum hwPlattform)
        {
            UltraLightPage page;
            if (!isMainModule)
            {
                page = UltraLightPage.CreateGrid(UltraLightPageTypeEnum.DISPLAY, 240, 320, 2, 4, 3, "");
            }
            else if (hwPlattform == HwPlattformEnum.SSA16)
            {
                page = UltraLightPage.CreateGrid(UltraLightPageTypeEnum.MAIN_MODULE, 320, 240, 3, 3, 3, "");
            }
            else
            {
                page = UltraLightPage.CreateGrid(UltraLightPageTypeEnum.MAIN_MODULE, 400, 240, 4, 3, 3, "");
            }
            return new UltraLight(new List<UltraLightPage> { page }, UltraLightPage.Clone(page));
        }

        /// <summary>
        /// The keys of the node (with incAdons also the scale keys shown on it) in place order,
        /// free places filled with empty keys, split onto the pages of the node's layout.
        /// </summary>
        public UltraLightPanelData GetPanelData(CanNode canNode, bool incAdons)
        {
            UltraLight layout = CreateLayout(canNode);
            KeyCtl keyCtl = GetDataLoader().GetKeyCtl();
            List<Key> keys = keyCtl.GetKeys(canNode.ModuleNr, canNode, MuxKey.GetValidKeyTypeEnums());
            keys = keyCtl.FillListWithEmptyKeys(keys, canNode, layout.GetPage(0).Cells.Count);
            if (incAdons)
            {
                keys.AddRange(keyCtl.GetAdonKeys(canNode).Where(x => !keys.Contains(x)));
            }
            return new UltraLightPanelData
            {
                CanNode = canNode,
                HwPlattform = GetHwPlattform(canNode.ModuleNr),
                FirstPages = layout.FirstPages,
                DefaultPage = layout.DefaultPage,
                PagesWithKeys = UltralightTools.SplitToPages(keys, layout.FirstPages, layout.DefaultPage)
            };
        }

        /// <summary>
        /// Counts the keys of the module's main display that fall on the page.
        /// </summary>
        public void SetPageData(UltraLightPageSmartProduct pageSmartProduct)
        {
            CanNode mainModule = GetDataLoader().GetCanNodeCtl().GetMainModule(pageSmartProduct.ModuleNr);
            if (mainModule == null)
            {
                pageSmartProduct.KeyCount = 0;
                return;
            }
            UltraLightPanelData data = GetPanelData(mainModule, false);
            pageSmartProduct.KeyCount = data.PagesWithKeys
                .Where((x, i) => i == pageSmartProduct.PageIndex || (pageSmartProduct.PageIndex >= data.FirstPages.Count && i >= data.FirstPages.Count))
                .Sum(x => x.Value.Count(k => k.Type != KeyTypeEnum.NEW_EMPTY));
        }
    }
}

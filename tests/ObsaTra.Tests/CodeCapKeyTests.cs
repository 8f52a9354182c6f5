using System;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Formulare;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using Xunit;

namespace ObsaTra.Tests
{
    public class CodeCapKeyTests
    {
        private static DataLoader Loader => DataLoaderFactory.Instance.GetDataLoader();

        [Fact]
        public void CodeCapKeyPageSavesTheKeyWithItsArticleAndDedicatedArticle()
        {
            Configurations.CreateAndOpen();
            DrinkArticle article = new DrinkArticle { Plu = 12, Name = "Cola" };
            article.SetState(DrinkArticleStateEnum.KNOWN);
            Assert.True(Loader.GetDrinkArticleCtl().Insert(article));

            using (UcCodeCapKey page = new UcCodeCapKey(new FormConnector(FormConnectorEnum.CODE_CAP_KEY)))
            {
                Ui.WhenShown<FrmSelectArticle>(f => Ui.Click(f, "btnOk"));
                page.AddNewEntry(null, EventArgs.Empty);
                Ui.Field<TextBox>(page, "edtPrice").Text = Util.CentToCurrencyString(250, false);
                page.SaveData();
            }

            DataLoaderFactory.Instance.Reload();
            CodeCapKey stored = Assert.Single(Loader.GetCodeCapKeyCtl().GetReservoir().GetSmartProducts());
            Assert.Equal(KeyTypeEnum.CODECAP, stored.Key.Type);
            Assert.Equal("Cola", stored.Key.Description);
            Assert.Equal(250, stored.Key.Price);
            Assert.Equal(12, stored.CodeCapName.Plu);
            Assert.Equal("Cola", stored.DrinkArticleDedicated.Name);
            Assert.Equal(DrinkArticleStateEnum.CODECAP, stored.DrinkArticleDedicated.State);
            Assert.Equal(new short[] { DataLoaderFactory.Instance.GetActiveModuleNr() }, Loader.GetCodeCapKeyCtl().GetModules(stored));
        }

        /// <summary>Cancelling the article choice of a new key on the empty page shows the empty page again, without Delete; Save there stores nothing.</summary>
        [Fact]
        public void CancellingTheArticleChoiceOfTheFirstKeyLeavesTheEmptyPageWithoutDelete()
        {
            MainWindow.Run(frmMain =>
            {
                SmartUserControl page = MainWindow.Open(frmMain, FormConnectorEnum.CODE_CAP_KEY);
                UcSaveCancelDelete footer = Ui.Field<UcSaveCancelDelete>(page, "ucSaveCancelDelete");
                Ui.WhenShown<FrmSelectArticle>(f => Ui.Click(f, "btnCancel"));
                Ui.Click(footer, "btnNewEntry");
                Assert.False(page.NewEntryMode);
                Assert.False(footer.btnDelete.Visible);
                Ui.Click(footer, "btnSave");
                Assert.Empty(Loader.GetCodeCapKeyCtl().GetReservoir().GetSmartProducts());
            });
        }
    }
}

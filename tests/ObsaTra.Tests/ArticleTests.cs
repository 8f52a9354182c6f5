using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using ObsaTra.DataManager;
using ObsaTra.Formulare;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.Validater;
using Xunit;

namespace ObsaTra.Tests
{
    public class ArticleTests
    {
        private static DataLoader Loader => DataLoaderFactory.Instance.GetDataLoader();

        private static void Call(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }

        [Fact]
        public void ArticlePageCreatesAKnownArticleThatReadsBack()
        {
            Configurations.CreateAndOpen();
            UcArticle page = new UcArticle(new FormConnector(FormConnectorEnum.ARTICLE_KNOWN));
            page.AddNewEntry(null, EventArgs.Empty);
            Ui.Field<TextBox>(page, "edtPlu").Text = "4711";
            Ui.Field<TextBox>(page, "edtName").Text = "Pils";
            page.SaveData(null, EventArgs.Empty);

            DataLoaderFactory.Instance.Reload();
            DrinkArticle stored = Loader.GetDrinkArticleCtl().GetArticleByPlu(4711);
            Assert.Equal("Pils", stored.Name);
            Assert.Equal(DrinkArticleTypeEnum.KNOWN, stored.Type);
        }

        [Fact]
        public void ArticlePageFlagsAStoredArticleAsIgnored()
        {
            Configurations.CreateAndOpen();
            DrinkArticle article = new DrinkArticle { Plu = 12, Name = "Radler" };
            article.SetType(DrinkArticleTypeEnum.UNKNOWN);
            Assert.True(Loader.GetDrinkArticleCtl().Insert(article));

            UcArticle page = new UcArticle(new FormConnector(FormConnectorEnum.ARTICLE_ALL, article.DBKey));
            ComboBox type = Ui.Field<ComboBox>(page, "drpType");
            type.SelectedItem = type.Items.Cast<object>().Single(x => x.ToString() == Util.EnumTranslate(DrinkArticleTypeEnum.IGNORED));
            Ui.Field<TextBox>(page, "edtName").Text = "Radler hell";
            page.SaveData(null, EventArgs.Empty);

            DataLoaderFactory.Instance.Reload();
            DrinkArticle stored = Loader.GetDrinkArticleCtl().GetArticleByPlu(12);
            Assert.Equal(DrinkArticleTypeEnum.IGNORED, stored.Type);
            Assert.Equal("Radler hell", stored.Name);
        }

        [Fact]
        public void ArticleTableAsksToSaveAnEditAfterSortingBeforeTheNextPage()
        {
            MainWindow.Run(frmMain =>
            {
                DrinkArticle article = new DrinkArticle { Plu = 21, Name = "Weizen" };
                Assert.True(Loader.GetDrinkArticleCtl().Insert(article));
                SmartUserControl page = MainWindow.Open(frmMain, FormConnectorEnum.ARTICLE_TABLE);
                DataGridView grid = Ui.Field<DataGridView>(page, "dtgrdGlobal");
                grid.Rows.Cast<DataGridViewRow>().Single(r => ((DrinkArticle)r.DataBoundItem).Plu == 21).Cells[1].Value = "Weizen hell";
                Call(grid, "OnColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(4, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));

                List<string> shown = new List<string>();
                using (Ui.AnswerMessageBoxes(DialogResult.Yes, shown))
                {
                    MainWindow.Open(frmMain, FormConnectorEnum.ARTICLE_ALL);
                }
                Assert.Single(shown);
                DataLoaderFactory.Instance.Reload();
                Assert.Equal("Weizen hell", Loader.GetDrinkArticleCtl().GetArticleByPlu(21).Name);
            });
        }

        [Fact]
        public void ArticlePageRefusesAPluThatIsTaken()
        {
            Configurations.CreateAndOpen();
            Assert.True(Loader.GetDrinkArticleCtl().Insert(new DrinkArticle { Plu = 5, Name = "Cola" }));
            UcArticle page = new UcArticle(new FormConnector(FormConnectorEnum.ARTICLE_ALL));
            page.AddNewEntry(null, EventArgs.Empty);
            Ui.Field<TextBox>(page, "edtPlu").Text = "5";
            Ui.Field<TextBox>(page, "edtName").Text = "Fanta";

            List<string> boxes = new List<string>();
            using (Ui.AnswerMessageBoxes(DialogResult.OK, boxes))
            {
                Assert.False(page.SaveData());
            }
            Assert.Single(boxes);
            Assert.Equal(new[] { "Cola" }, Loader.GetDrinkArticleCtl().GetReservoir().GetSmartProducts().Where(x => x.Plu == 5).Select(x => x.Name));
        }

        [Fact]
        public void GroupPageCreatesAProductGroupThatReadsBack()
        {
            Configurations.CreateAndOpen();
            UcDrinkArticleGroup page = new UcDrinkArticleGroup(new FormConnector(FormConnectorEnum.DRINK_ARTICLE_GROUP_PRODUCT));
            page.AddNewEntry(null, EventArgs.Empty);
            Ui.Field<TextBox>(page, "edtName").Text = "Biere";
            page.SaveData(null, EventArgs.Empty);

            DataLoaderFactory.Instance.Reload();
            DrinkArticleGroup stored = Loader.GetDrinkArticleGroupsCtl().GetDrinkArticleGroup(DrinkArticleGroupTypeEnum.PRODUCT, "Biere");
            Assert.Equal(DrinkArticleGroupTypeEnum.PRODUCT, stored.Type);
            Assert.False(stored.DBKeyIsEmpty());
        }

        [Fact]
        public void DrinkArticleCheckMakesArticlesOnKeysKnownAndKeepsSpecialTypes()
        {
            DrinkArticle onKey = new DrinkArticle(1);
            DrinkArticle tapPool = new DrinkArticle(2);
            tapPool.SetType(DrinkArticleTypeEnum.TAP_POOL);
            DrinkArticle ignored = new DrinkArticle(3);
            ignored.SetType(DrinkArticleTypeEnum.IGNORED);
            Key key = new Key();
            key.SetDrinkArticle(new DrinkArticle(1));
            Key poolKey = new Key();
            poolKey.SetDrinkArticle(new DrinkArticle(2));
            List<Key> keys = new List<Key> { key, poolKey };
            DrinkArticleCheck check = new DrinkArticleCheck();

            Assert.Equal(DrinkArticleTypeEnum.KNOWN, check.DetermineState(onKey, keys, new List<AdditionalValidArticle>()));
            Assert.True(check.KnownByKeys);
            Assert.Equal(DrinkArticleTypeEnum.TAP_POOL, check.DetermineState(tapPool, keys, new List<AdditionalValidArticle>()));
            Assert.False(check.KnownByKeys);
            Assert.Equal(DrinkArticleTypeEnum.IGNORED, check.DetermineState(ignored, keys, new List<AdditionalValidArticle>()));
            Assert.Equal(DrinkArticleTypeEnum.NOT_ASSIGNED, check.DetermineState(new DrinkArticle(5), keys, new List<AdditionalValidArticle>()));
            AdditionalValidArticle additional = new AdditionalValidArticle(1);
            additional.SetDrinkArticle(new DrinkArticle(5));
            Assert.Equal(DrinkArticleTypeEnum.KNOWN, check.DetermineState(new DrinkArticle(5), keys, new List<AdditionalValidArticle> { additional }));
            Assert.True(check.KnownByAdditionalValidArticles);
            Assert.Equal(DrinkArticleTypeEnum.UNKNOWN, check.DetermineState(null, keys, new List<AdditionalValidArticle>()));
        }

        [Fact]
        public void ValidatorRefusesAPluTwiceInTheListOrTakenByAStoredArticle()
        {
            Configurations.CreateAndOpen();
            Assert.True(Loader.GetDrinkArticleCtl().Insert(new DrinkArticle { Plu = 30, Name = "Stored" }));
            DrinkArticle first = new DrinkArticle { Plu = 20, Name = "A" };
            DrinkArticle second = new DrinkArticle { Plu = 20, Name = "B" };
            DrinkArticle taken = new DrinkArticle { Plu = 30, Name = "C" };
            DrinkArticle fine = new DrinkArticle { Plu = 40, Name = "D" };
            SscMessageContainer messages = new SscMessageContainer("articles");

            List<DrinkArticle> valid = new DrinkArticleValidator().Validate(new List<DrinkArticle> { first, second, taken, fine }, messages);

            Assert.Equal(new[] { fine }, valid);
            Assert.True(messages.HasError());
        }

        /// <summary>Imports a file through the import dialog with PLU and name mapped to its first two columns.</summary>
        private static int Import(string file, string answer)
        {
            int asked = 0;
            using (ImportDrinkArticle import = new ImportDrinkArticle(Path.GetDirectoryName(file)))
            {
                import.Show();
                Call(import, "ImportSourceFile", file);
                Ui.Field<ComboBox>(import, "cmbxPlu").SelectedIndex = 0;
                Ui.Field<ComboBox>(import, "cmbxName").SelectedIndex = 1;
                Timer questions = new Timer { Interval = 50 };
                questions.Tick += (s, e) => Application.OpenForms.OfType<ImportArticleMessageBox>().Where(f => f.Visible).ToList().ForEach(box => { asked++; Ui.Click(box, answer); });
                questions.Start();
                List<string> boxes = new List<string>();
                using (questions)
                using (Ui.AnswerMessageBoxes(DialogResult.OK, boxes))
                {
                    Call(import, "BtnEImport_Click", null, EventArgs.Empty);
                }
                Assert.Single(boxes);
            }
            DataLoaderFactory.Instance.Reload();
            return asked;
        }

        /// <summary>A minimal XLSX file (one sheet of inline strings).</summary>
        private static string WriteXlsx(params string[][] rows)
        {
            string file = Path.Combine(Configurations.NewFolder(), "articles.xlsx");
            string sheet = string.Concat(rows.Select((row, r) => "<row r=\"" + (r + 1) + "\">" + string.Concat(row.Select((cell, c) =>
                "<c r=\"" + (char)('A' + c) + (r + 1) + "\" t=\"inlineStr\"><is><t>" + cell + "</t></is></c>")) + "</row>"));
            var parts = new Dictionary<string, string>
            {
                ["[Content_Types].xml"] = "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>",
                ["_rels/.rels"] = "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>",
                ["xl/workbook.xml"] = "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets><sheet name=\"Articles\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>",
                ["xl/_rels/workbook.xml.rels"] = "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>",
                ["xl/worksheets/sheet1.xml"] = "<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>" + sheet + "</sheetData></worksheet>",
            };
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(file)))
            {
                foreach (var part in parts)
                {
                    zip.PutNextEntry(new ZipEntry(part.Key));
                    byte[] bytes = Encoding.UTF8.GetBytes(part.Value);
                    zip.Write(bytes, 0, bytes.Length);
                }
            }
            return file;
        }

        [Fact]
        public void CsvImportAsksForAPluThatExistsAndSkipsAllOnRequest()
        {
            Configurations.CreateAndOpen();
            Assert.True(Loader.GetDrinkArticleCtl().Insert(new DrinkArticle { Plu = 7, Name = "Alt" }));
            string csv = Path.Combine(Configurations.NewFolder(), "articles.csv");
            File.WriteAllText(csv, "PLU;Name\r\n7;Bock\r\n7;Doppelbock\r\n8;Kellerbier\r\n");

            Assert.Equal(1, Import(csv, "btnSkipAllArticle"));

            Assert.Equal("Alt", Loader.GetDrinkArticleCtl().GetArticleByPlu(7).Name);
            Assert.Equal("Kellerbier", Loader.GetDrinkArticleCtl().GetArticleByPlu(8).Name);
        }

        [Fact]
        public void XlsxImportReplacesADuplicatePluWhenAskedTo()
        {
            Configurations.CreateAndOpen();
            Assert.True(Loader.GetDrinkArticleCtl().Insert(new DrinkArticle { Plu = 9, Name = "Alt" }));
            string xlsx = WriteXlsx(new[] { "PLU", "Name" }, new[] { "9", "Weizen" }, new[] { "9", "Hefeweizen" }, new[] { "10", "Pils" });

            Assert.Equal(2, Import(xlsx, "btnImportArticle"));

            Assert.Equal("Hefeweizen", Loader.GetDrinkArticleCtl().GetArticleByPlu(9).Name);
            Assert.Equal("Pils", Loader.GetDrinkArticleCtl().GetArticleByPlu(10).Name);
            Assert.Equal(2, Loader.GetDrinkArticleCtl().GetReservoir().GetSmartProducts().Count(x => x.Plu == 9 || x.Plu == 10));
        }

        [Fact]
        public void RcsProductPageCreatesAPourerArticleThatReadsBack()
        {
            Configurations.CreateAndOpen();
            UcRcdProduct page = new UcRcdProduct(new FormConnector(FormConnectorEnum.RCS_PRODUCT), null);
            page.AddNewEntry(null, EventArgs.Empty);
            Ui.Field<TextBox>(page, "edtName").Text = "Korn";
            Ui.Field<TextBox>(page, "edtPlu").Text = "900";
            page.SaveData(null, EventArgs.Empty);

            DataLoaderFactory.Instance.Reload();
            Assert.Equal(DrinkArticleTypeEnum.POURER, Loader.GetDrinkArticleCtl().GetArticleByPlu(900).Type);
            Assert.Contains(Loader.GetRcdArticleCtl().LoadRcdArticles(DataLoaderFactory.Instance.GetActiveModuleNr()), x => x.DrinkArticle.Name == "Korn");
        }

        [Fact]
        public void DeletingAnImageUnassignsItFromItsArticles()
        {
            Configurations.CreateAndOpen();
            DrinkArticle article = new DrinkArticle { Plu = 50, Name = "Cola" };
            Assert.True(Loader.GetDrinkArticleCtl().Insert(article));
            string png = Convert.ToBase64String(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A });
            int imageId = Loader.GetSmartImageCtl().SaveImage(png, int.MinValue, ImageType.PRODUCT_IMAGE);
            Assert.True(Loader.GetDrinkArticleCtl().AssignImage(Loader.GetDrinkArticleCtl().GetArticleByPlu(50), imageId));
            DataLoaderFactory.Instance.Reload();
            Assert.Equal(imageId, Loader.GetDrinkArticleCtl().GetArticleByPlu(50).ImageId);
            Assert.Empty(Loader.GetSmartImageCtl().GetUnusedImageIds());

            Assert.True(Loader.GetSmartImageCtl().DeleteImage(imageId));

            DataLoaderFactory.Instance.Reload();
            Assert.Equal(int.MinValue, Loader.GetDrinkArticleCtl().GetArticleByPlu(50).ImageId);
            Assert.Null(Loader.GetSmartImageCtl().GetReservoir().GetSmartImage(imageId));
        }

        [Fact]
        public void DeletingABeverageGroupOnItsPageMovesItsArticlesToNotAssigned()
        {
            Configurations.CreateAndOpen();
            DrinkArticleGroupsCtl groupsCtl = Loader.GetDrinkArticleGroupsCtl();
            DrinkArticleGroup group = new DrinkArticleGroup { Name = "Biere", Number = groupsCtl.GetNextNumber(DrinkArticleGroupTypeEnum.POOL), Type = DrinkArticleGroupTypeEnum.POOL };
            Assert.True(groupsCtl.Insert(group));
            Assert.True(Loader.GetDrinkArticleCtl().Insert(new DrinkArticle { Plu = 60, Name = "Pils", DrinkArticleGroup = group }));

            UcDrinkArticleGroup page = new UcDrinkArticleGroup(new FormConnector(FormConnectorEnum.DRINK_ARTICLE_BEVERAGE_GROUP, group.DBKey));
            using (Ui.AnswerMessageBoxes(DialogResult.Yes))
            {
                page.DeleteData(null, EventArgs.Empty);
            }

            DataLoaderFactory.Instance.Reload();
            groupsCtl = Loader.GetDrinkArticleGroupsCtl();
            DrinkArticleGroup notAssigned = groupsCtl.NotAssigned(DrinkArticleGroupTypeEnum.POOL);
            Assert.DoesNotContain(groupsCtl.GetReservoir().GetSmartProducts(), x => x.Name == "Biere");
            Assert.Equal(notAssigned.Id, Loader.GetDrinkArticleCtl().GetArticleByPlu(60).DrinkArticleGroup.Id);
            Assert.False(groupsCtl.Delete(notAssigned));
        }
    }
}

using System.Collections.Generic;
using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using Xunit;

namespace ObsaTra.Tests
{
    public class CoreRulesTests
    {
        [Fact]
        public void DBKeyEqualsByModuleAndAllParts()
        {
            Assert.Equal(new DBKey(1, 5), new DBKey((short)1, 5));
            Assert.Equal(new DBKey(1, 5).GetHashCode(), new DBKey((short)1, 5).GetHashCode());
            Assert.NotEqual(new DBKey(1, 5), new DBKey(2, 5));
            Assert.NotEqual(new DBKey((short)1, 5, 6, 7), new DBKey((short)1, 5, 6, 8));
            Assert.True(new DBKey().IsEmpty);
            Assert.False(new DBKey(0, 0).IsEmpty);

            DBKey original = new DBKey((short)3, 4, 5, 6);
            DBKey copy = DBKey.Clone(original);
            copy.Key2.KeyInt32 = 9;
            Assert.Equal(5, original.Key2.KeyInt32);
        }

        [Fact]
        public void DBKeySortsByModuleThenParts()
        {
            var keys = new List<DBKey> { new DBKey(2, 1), new DBKey((short)1, 7, 2, 0), new DBKey(1, 3), new DBKey((short)1, 7, 1, 0) };
            keys.Sort();
            Assert.Equal(new[] { new DBKey(1, 3), new DBKey((short)1, 7, 1, 0), new DBKey((short)1, 7, 2, 0), new DBKey(2, 1) }, keys);
        }
    
        [Fact]
        public void AlterInsertsUpdatesAndDeletesThroughTheFactory()
        {
            Configurations.CreateAndOpen();
            DrinkArticleCtl drinkArticleCtl = DataLoaderFactory.Instance.GetDataLoader().GetDrinkArticleCtl();
            DrinkArticle article = new DrinkArticle { Plu = 4711, Name = "Pils" };

            Assert.True(drinkArticleCtl.Alter(article));
            Assert.False(article.DBKey.IsEmpty);
            article.Name = "Helles";
            Assert.True(drinkArticleCtl.Alter(article));
            DataLoaderFactory.Instance.Reload();
            drinkArticleCtl = DataLoaderFactory.Instance.GetDataLoader().GetDrinkArticleCtl();
            DrinkArticle stored = drinkArticleCtl.GetArticleByPlu(4711);
            Assert.Equal("Helles", stored.Name);

            stored.DeleteMeFlag = true;
            Assert.True(drinkArticleCtl.Alter(stored));
            DataLoaderFactory.Instance.Reload();
            Assert.Null(DataLoaderFactory.Instance.GetDataLoader().GetDrinkArticleCtl().GetArticleByPlu(4711));
        }

        [Fact]
        public void UpdateAndDeleteOfARowThatIsGoneFailAndKeepTheList()
        {
            Configurations.CreateAndOpen();
            DrinkArticleCtl drinkArticleCtl = DataLoaderFactory.Instance.GetDataLoader().GetDrinkArticleCtl();
            DrinkArticle article = new DrinkArticle { Plu = 815, Name = "Cola" };
            Assert.True(drinkArticleCtl.Insert(article));
            Assert.True(drinkArticleCtl.GetFactory().DeleteData(article) == 1);

            DrinkArticle changed = DrinkArticle.Clone(article);
            changed.Name = "Zero";
            Assert.False(drinkArticleCtl.Update(changed, article.DBKey));
            Assert.False(drinkArticleCtl.Delete(article));
            Assert.Equal("Cola", drinkArticleCtl.GetArticleByPlu(815).Name);
        }
    }
}

/*
 * Declares a constructor that accepts a DataLoader and does nothing with it.
 */
using ObsaTra.DataManager;
using ObsaTra.Model;

namespace ObsaTra.Basic
{
  internal class DBSync
  {
    public DBSync(DataLoader dataLoader)
    {
    }
  }
}

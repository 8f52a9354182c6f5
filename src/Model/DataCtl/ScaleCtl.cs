/*
 * Holds the scales of all modules in a reservoir. After loading, it replaces each scale's
 * references to a CAN node, scale door and container scale pool with the instances held by the
 * other reservoirs, then attaches each scale's key. Lookups filter one module's scales by a
 * referenced object's DBKey or by bus position. Deleting a scale also deletes its key when the
 * scale's mode uses one. The general cargo methods build, save and relink a pieces key and its
 * additional valid articles through the key, drink article and additional article controllers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;
using ObsaTra.Model.Validater;
using ObsaTra.AppComponents;
using ObsaTra.Model.Mux;
using ObsaTra.DataManager;

namespace ObsaTra.Model.DataCtl
{
    public class ScaleCtl : SmartProductCtl
    {
        /// <summary>
        /// Both reservoir and factory go to the base class; GetReservoir later casts the stored
        /// reservoir back to ScaleReservoir.
        /// </summary>
        public ScaleCtl(ScaleFactory smartFactory, ScaleReservoir smartReservoir)
        {
			SetReservoir(smartReservoir);
			SetFactory(smartFactory);
        }

        internal ScaleReservoir GetReservoir()
        {
            return this.smartReservoir as ScaleReservoir;
        }

	    internal void SetCanNodes(CanNodeReservoir canNodeReservoir)
	    {
		    // Each scale's CanNode is swapped for the reservoir instance with the same DBKey; a
		    // scale loaded without any node is only logged and keeps null.
		    foreach (short moduleNr in this.GetReservoir().GetModuleNumbers())
		    {
			    foreach (Scale scale in this.GetReservoir().GetSmartProducts(moduleNr))
			    {
				    if (scale.CanNode != null)
				    {
					    scale.SetCanNode(canNodeReservoir.GetSmartProduct(scale.CanNode.DBKey, scale.CanNode));
				    }
				    else
				    {
					    LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "ScaleCtl.SetCanNodes: CanNode konnte nicht geladen werden", scale);
				    }
			    }
		    }
	    }
	    internal void SetScaleDoor(ScaleDoorReservoir scaleDoorReservoir)
	    {
		    foreach (short moduleNr in this.GetReservoir().GetModuleNumbers())
		    {
			    foreach (Scale scale in this.GetReservoir().GetSmartProducts(moduleNr))
			    {
				    if (scale.ScaleDoor != null)
				    {
					    // The null check below is a separate if rather than an else, so it runs
					    // after this lookup as well as for scales that had no door at all.
					    scale.SetScaleDoor(scaleDoorReservoir.GetSmartProduct(scale.ScaleDoor.DBKey, true));
				    }
					if (scale.ScaleDoor == null)
				    {
					    // A missing door in the module loaded as active is logged as a serious
					    // error; in any other module it is only a warning.
					    if (scale.ModuleNr == DataLoaderFactory.Instance.GetActModule().ModuleNr)
					    {
						    LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "ScaleCtl.SetScaleDoor: ScaleDoor konnte nicht geladen werden", scale);
					    }
					    else
					    {
						    LogWriter.Instance.Log(MessageType.WARNING, "ScaleCtl.SetScaleDoor: ScaleDoor aus nicht aktuellem Modul wird (momentan) nicht gesetzt", scale);
					    }
				    }
			    }
		    }
	    }

	    internal void SetContainerScalePoolReservoir(ContainerScalePoolReservoir containerScalePoolReservoir)
	    {
		    foreach (short moduleNr in this.GetReservoir().GetModuleNumbers())
		    {
			    foreach (Scale scale in this.GetReservoir().GetSmartProducts(moduleNr))
			    {
				    // An empty DBKey counts the same as no pool, so such scales end up with a null
				    // pool instead of an unresolved reference.
				    if (scale.ContainerScalePool == null || scale.ContainerScalePool.DBKey.IsEmpty)
				    {
					    scale.SetContainerScalePool(null);
				    }
				    else
				    {
					    scale.SetContainerScalePool(containerScalePoolReservoir.GetSmartProduct(scale.ContainerScalePool.DBKey, true));
				    }
			    }
		    }
	    }

	    /// <summary>
	    /// Returns the scales in the pool's module whose pool has the same DBKey; a null pool gives
	    /// an empty list, not null.
	    /// </summary>
	    internal List<Scale> GetScales(ContainerScalePool containerScalePool)
	    {
		    if (containerScalePool == null)
		    {
			    return new List<Scale>();
		    }
		    else
		    {
				return this.GetReservoir().GetSmartProducts(containerScalePool.ModuleNr).FindAll(x => x.ContainerScalePool != null && x.ContainerScalePool.DBKey.Equals(containerScalePool.DBKey));
		    }
	    }


	    /// <summary>
	    /// Same pattern as the pool lookup, matching on the CanNode's DBKey within the node's
	    /// module.
	    /// </summary>
	    internal List<Scale> GetScales(CanNode canNode)
	    {
		    if (canNode == null)
		    {
			    return new List<Scale>();
		    }
		    else
		    {
#pragma warning disable CA1307 // "Equals" ... prefer overload with StringComparison
		    	return this.GetReservoir().GetSmartProducts(canNode.ModuleNr).FindAll(x => x.CanNode != null && x.CanNode.DBKey.Equals(canNode.DBKey));
#pragma warning restore CA1307 // "Equals" ... prefer overload with StringComparison
		    }
	    }

	    /// <summary>
	    /// Same pattern, matching on the ScaleDoor's DBKey within the door's module.
	    /// </summary>
	    internal List<Scale> GetScales(ScaleDoor scaleDoor)
	    {
		    if (scaleDoor == null)
		    {
			    return new List<Scale>();
		    }
		    else
		    {
			    return this.GetReservoir().GetSmartProducts(scaleDoor.ModuleNr).FindAll(x => x.ScaleDoor != null && x.ScaleDoor.DBKey.Equals(scaleDoor.DBKey));
		    }
	    }

	    internal Scale GetScaleByBus(short moduleNr, int busId, int number)
	    {
		    // Only scales that have a CanNode are candidates; the first one with the given BusId
		    // and Number is returned, or null if none matches.
		    return this.GetReservoir().GetSmartProducts(moduleNr).Find(x => x.CanNode != null && x.BusId == busId && x.Number == number && x.ModuleNr == moduleNr);
	    }
		
	    internal override bool Delete(SmartProduct smartProduct, ReportQueue preReporting = null)
	    {
		    // Falls es einen zugehörigen Key gibt, wird dieser gelöscht.

		    LogWriter.Instance.Log(MessageType.BASIC, "Start löschen Scale ", smartProduct);

			Scale scale = (Scale)smartProduct;

			// Only modes that use a key have one to remove; the key is looked up and deleted
			// before the scale itself goes through the base delete.
			if (MuxScale.UsesKey(scale.Mode))
			{
				Key key = this.GetDataLoader().GetKeyCtl().GetKey(scale);
				if (key != null)
				{
					this.GetDataLoader().GetKeyCtl().Delete(key, preReporting);
				}
			}

		    return base.Delete(scale, preReporting);
	    }

	    internal Scale GetScale(Key key)
	    {
		    // Only pieces and container keys are matched against scales; any other key type
		    // returns null.
		    if (key.Type != KeyTypeEnum.PIECES && key.Type != KeyTypeEnum.CONTAINER)
		    {
				return null;
		    }
		    else
		    {
			    Scale ret = null;
			    // There is no break, so if several scales in the key's module have the key's
			    // ParentId as Id, the last one found is returned.
			    foreach (Scale scale in this.GetReservoir().GetSmartProducts(key.ModuleNr))
			    {
				    if (scale.Id == key.ParentId)
				    {
					    ret = scale;
				    }
			    }
			    return ret;
			}
		}

	    internal List<Key> GetKeys(CanNode canNode)
	    {
			List<Key> ret = new List<Key>();
		    // Without a node, the scales of the active module are searched for main-lock keys.
		    short moduleNr = canNode != null ? canNode.ModuleNr : DataLoaderFactory.Instance.GetActiveModuleNr();
		    foreach(Scale scale in this.GetReservoir().GetSmartProducts(moduleNr))
		    {
			    // A scale qualifies only with a door whose lock is a display lock or main lock and
			    // a mode that uses a key.
			    if (scale.ScaleDoor != null && scale.ScaleDoor.LockDisplayLock != null && MuxScale.UsesKey(scale.Mode))
				{
					if (scale.ScaleDoor.LockDisplayLock.IsDisplayLock() || scale.ScaleDoor.LockDisplayLock.IsMainLock())
					{
						Key key = null;
						if (canNode == null)
						{
							if (scale.ScaleDoor.LockDisplayLock.IsMainLock())
							{
								key = this.GetDataLoader().GetKeyCtl().GetKey(scale);
							}
						}
						else
						{
							// With a node, a key is taken when the lock's Index equals the node's
							// BusId, e.g. lock Index 3 matches the node on bus 3.
							if (scale.ScaleDoor.LockDisplayLock.Index == canNode.BusId)
							{
								key = this.GetDataLoader().GetKeyCtl().GetKey(scale);
							}
						}

						if (key != null)
						{
							ret.Add(key);
						}
				    }
			    }
		    }
		    return ret;
	    }

		internal float GetRelevanzschwelle(Scale cloneScale)
		{
			// int.MaxValue marks that no key amount has been seen yet.
			int minCnt = int.MaxValue;

			if (cloneScale.ContainerScalePool != null)
			{
				foreach (Key key in this.GetDataLoader().GetKeyCtl().GetKeys(cloneScale.ContainerScalePool))
				{
					if (key.Amount < minCnt)
					{
						minCnt = key.Amount;
					}
				}
			}

			// Blindabwicklung nach Artikel sind hier nicht zu berücksichtigen. Menge schlichtweg unbekannt.
			if (minCnt == 0 || minCnt == int.MaxValue)
			{
				// With no keys, or a smallest amount of 0, the result is -1.
				return -1.0f;
			}
			else
			{
				// The result is DigitsPerContentUnit/1000 times half the smallest key amount, e.g.
				// 500 digits and smallest amount 6 give 0.5 * 3 = 1.5.
				float cu = Convert.ToSingle(cloneScale.DigitsPerContentUnit) / 1000.0f;
				float minCu = (float)minCnt / 2.0f;
				return cu * minCu;
			}
		}

		/// <summary>
		/// Saves the edited key, then syncs its additional valid articles; the return value reports
		/// only the key step, and the article rows are written without affecting it.
		/// </summary>
		internal bool SaveGeneralCargoKey(Key cloneKey, Key oldKey, IEnumerable<GridAdditionalValidArticle> additionalArticleRows)
		{
			KeyCtl keyCtl = this.GetDataLoader().GetKeyCtl();
			DrinkArticleCtl drinkArticleCtl = this.GetDataLoader().GetDrinkArticleCtl();
			AdditionalValidArticleCtl additionalValidArticleCtl = this.GetDataLoader().GetAdditionalValidArticleCtl();
			
			bool ret = false;

			// Key Daten speichern
			if (cloneKey.Id == int.MinValue)
			{
				// An Id of int.MinValue marks a key not yet stored; it is inserted only when it
				// has a drink article with a real Id, otherwise nothing is saved and false is
				// returned.
				if (cloneKey.DrinkArticle != null && cloneKey.DrinkArticle.Id != int.MinValue)
				{
					ret = keyCtl.Insert(cloneKey);
					drinkArticleCtl.UpdateArticleTypeAndUse(cloneKey.ModuleNr, cloneKey.DrinkArticle);
				}
			}
			else
			{
				// An existing key whose drink article was cleared is deleted, and its additional
				// articles are left untouched below.
				if (cloneKey.DrinkArticle == null)
				{
					ret = keyCtl.Delete(keyCtl.GetReservoir().GetSmartProduct(cloneKey.DBKey, true), preReporting: null);
				}
				else
				{
					ret = keyCtl.Update(cloneKey, cloneKey.DBKey);
					drinkArticleCtl.UpdateArticleTypeAndUse(cloneKey.ModuleNr, cloneKey.DrinkArticle);
					// If the article changed, the previous article's type and use are refreshed as
					// well, since it no longer belongs to this key.
					if (oldKey.DrinkArticle != null && !cloneKey.DrinkArticle.DBKey.Equals(oldKey.DrinkArticle.DBKey))
					{
						drinkArticleCtl.UpdateArticleTypeAndUse(oldKey.ModuleNr, oldKey.DrinkArticle);
					}
				}
			}

			if (cloneKey.DrinkArticle != null)
			{
				// Additional Valid Articles speichern.

				List<GridAdditionalValidArticle> oldAdditionalArticleRows = additionalArticleRows.ToList();

				// Stored additional articles whose DrinkArticle no longer appears in the grid rows
				// are deleted; ToList takes a snapshot before any deletion.
				foreach (AdditionalValidArticle oldItem in additionalValidArticleCtl.GetAdditionalValidArticles(cloneKey).ToList())
				{
					var foundCnt = oldAdditionalArticleRows.Count(x => x.DrinkArticle.Equals(oldItem.DrinkArticle));
					if (foundCnt == 0)
					{
						additionalValidArticleCtl.Delete(oldItem, null);
					}
				}

				foreach (GridAdditionalValidArticle gridAdditionalArticle in oldAdditionalArticleRows)
				{
					gridAdditionalArticle.GetAdditionalArticle().SetKey(cloneKey);

					// New rows (RowID int.MinValue) are written only if no entry for the same key
					// and article exists yet, so a duplicate grid row is not stored twice;
					// existing rows are always written.
					if (gridAdditionalArticle.GetAdditionalArticle().RowID == int.MinValue)
					{
						Key editKey = gridAdditionalArticle.GetAdditionalArticle().Key;
						DrinkArticle editDrinkArticle =
							gridAdditionalArticle.GetAdditionalArticle().DrinkArticle;
						if (additionalValidArticleCtl.GetAdditionalValidArticle(editKey, editDrinkArticle) == null)
						{
							additionalValidArticleCtl.Alter(gridAdditionalArticle.GetAdditionalArticle(), gridAdditionalArticle.GetAdditionalArticle().DBKey);
						}
					}
					else
					{
						additionalValidArticleCtl.Alter(gridAdditionalArticle.GetAdditionalArticle(), gridAdditionalArticle.GetAdditionalArticle().DBKey);
					}
				}
			}
			
			return ret;
		}

		internal Key GetOrCreateGeneralCargoKey(Scale cloneScale)
		{
			// The result of Key.Clone is what gets edited and later passed to SaveGeneralCargoKey;
			// when it is null, a new key with Id int.MinValue is built below, valid all day, one
			// piece, credit automode active and tied to the scale.
			Key cloneKey = Key.Clone(this.GetDataLoader().GetKeyCtl().GetKey(cloneScale));
			
			if (cloneKey == null)
			{
				cloneKey = new Key(cloneScale.ModuleNr, int.MinValue);
				cloneKey.Type = KeyTypeEnum.PIECES;
				cloneKey.TimeEnabled = "00:00:00";
				cloneKey.TimeDisabled = "23:59:59";
				cloneKey.CreditAutomode = CreditAutomodeEnum.ACTIVE;
				cloneKey.Pieces = 1;
				cloneKey.SetScale(cloneScale);
			}

			return cloneKey;
		}

	    internal void SetKey()
	    {
		    // Every scale of every module gets whatever KeyCtl.GetKey returns for it.
		    foreach (short moduleNr in this.GetReservoir().GetModuleNumbers())
		    {
			    foreach (Scale scale in this.GetReservoir().GetSmartProducts(moduleNr))
			    {
				    scale.SetKey(this.GetDataLoader().GetKeyCtl().GetKey(scale));
			    }
		    }
	    }
    }
}

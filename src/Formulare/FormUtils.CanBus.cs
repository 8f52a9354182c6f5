using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.Mux;

namespace ObsaTra.Formulare
{
    internal static partial class FormUtils
    {
        /// <summary>
        /// Offers the failure inputs other modules of the bus domain keep on a shared board; the
        /// ones taken are subscribed: copied onto the board's node of the given module.
        /// </summary>
        internal static void OfferFailureInputSubscriptions(List<CanFailureInput> sources, short moduleNr)
        {
            CanFailureInputCtl ctl = DataLoaderFactory.Instance.GetDataLoader().GetCanFailureInputCtl();
            OfferSubscriptions(sources, moduleNr, ctl, x => x.Text, (x, canNode) => ctl.GetCanFailureInputs(canNode).Any(y => y.Number == x.Number),
                (x, canNode) =>
                {
                    CanFailureInput item = CanFailureInput.Clone(x);
                    item.ModuleNr = moduleNr;
                    item.Id = Int32.MinValue;
                    item.SetCanNode(canNode);
                    item.Share = ShareMode.SUBSCRIBE.ToString();
                    return item;
                });
        }

        internal static void OfferCanSensorSubscriptions(List<CanSensor> sources, short moduleNr)
        {
            CanSensorCtl ctl = DataLoaderFactory.Instance.GetDataLoader().GetCanSensorCtl();
            OfferSubscriptions(sources, moduleNr, ctl, x => x.DisplayMember, (x, canNode) => ctl.GetCanSensor(canNode).Any(y => y.Number == x.Number),
                (x, canNode) =>
                {
                    CanSensor item = CanSensor.Clone(x);
                    item.ModuleNr = moduleNr;
                    item.Id = Int32.MinValue;
                    item.SetCanNode(canNode);
                    return item;
                });
        }

        internal static void OfferBarrelLineSubscriptions(List<EmptyIndicator> sources, short moduleNr)
        {
            EmptyIndicatorCtl ctl = DataLoaderFactory.Instance.GetDataLoader().GetEmptyIndicatorCtl();
            OfferSubscriptions(sources, moduleNr, ctl, x => x.DisplayMember, (x, canNode) => ctl.GetEmptyIndicators(canNode).Any(y => y.Number == x.Number),
                (x, canNode) =>
                {
                    EmptyIndicator item = new EmptyIndicator(moduleNr);
                    item.Update(x);
                    item.SetCanNode(canNode);
                    return item;
                });
        }

        private static void OfferSubscriptions<T>(List<T> sources, short moduleNr, SmartProductCtl ctl, Func<T, string> text,
            Func<T, CanNode, bool> exists, Func<T, CanNode, T> subscribe) where T : SmartCanAddress
        {
            if (sources == null || ctl == null)
            {
                return;
            }
            CanNodeCtl canNodeCtl = DataLoaderFactory.Instance.GetDataLoader().GetCanNodeCtl();
            List<Tuple<T, CanNode>> offers = new List<Tuple<T, CanNode>>();
            foreach (T source in sources)
            {
                CanNode canNode = source.CanNode == null ? null : canNodeCtl.GetCanNodeByBus(moduleNr, source.CanNode.BusId);
                if (canNode != null && source.ModuleNr != moduleNr && !exists(source, canNode))
                {
                    offers.Add(Tuple.Create(source, canNode));
                }
            }
            if (offers.Count == 0)
            {
                return;
            }
            string names = string.Join(Environment.NewLine, offers.Select(x => x.Item1.ModuleNr + ": " + text(x.Item1)));
            if (MessageBox.Show(names, MuxShare.GetDisplayText(ShareMode.SUBSCRIBE), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            foreach (Tuple<T, CanNode> offer in offers)
            {
                ctl.Insert(subscribe(offer.Item1, offer.Item2));
            }
        }
    }
}

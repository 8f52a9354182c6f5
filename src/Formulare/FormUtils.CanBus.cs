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

        /// <summary>
        /// Before a new board of the given kinds is made in the active module: when its bus domain
        /// provides such boards, asks whether one of them is taken over (Yes: circuitBoard is the
        /// board taken over), a new one made (OK) or nothing (Cancel). Without such boards: OK.
        /// </summary>
        internal static DialogResult AskNewDomainCircuitBoard(IWin32Window owner, List<CircuitBoardEnum> circuitBoardEnums, out CircuitBoard circuitBoard)
        {
            short moduleNr = DataLoaderFactory.Instance.GetActiveModuleNr();
            DomainManager domainManager = DataLoaderFactory.Instance.GetDataLoader().GetDomainManager();
            DialogResult dialogResult = AskNewDomainElement(owner, domainManager.GetProvidetDomainCircuitBoards(moduleNr).FindAll(x => circuitBoardEnums.Contains(x.CircuitBoardEnum)),
                x => new FrmAskNewDomainElement(x), x => x.SelectedCircuitBoard, out CircuitBoard selected);
            circuitBoard = selected == null ? null : domainManager.TakeOverDomainCircuitBoard(selected, moduleNr);
            return dialogResult;
        }

        /// <summary>
        /// As AskNewDomainCircuitBoard for an empty indicator: emptyIndicator is the one picked
        /// from another module of the domain.
        /// </summary>
        internal static DialogResult AskNewDomainEmptyIndicator(IWin32Window owner, out EmptyIndicator emptyIndicator)
        {
            return AskNewDomainElement(owner, DataLoaderFactory.Instance.GetDataLoader().GetDomainManager().GetProvidetDomainEmptyIndicators(DataLoaderFactory.Instance.GetActiveModuleNr()),
                x => new FrmAskNewDomainElement(x), x => x.SelectedEmptyIndicator, out emptyIndicator);
        }

        /// <summary>
        /// As AskNewDomainCircuitBoard for a tap start venting: tapStartVenting is the one picked
        /// from another module of the domain.
        /// </summary>
        internal static DialogResult AskNewDomainTapStartVenting(IWin32Window owner, out TapStartVenting tapStartVenting)
        {
            return AskNewDomainElement(owner, DataLoaderFactory.Instance.GetDataLoader().GetDomainManager().GetProvidetDomainTapStartVentings(DataLoaderFactory.Instance.GetActiveModuleNr()),
                x => new FrmAskNewDomainElement(x), x => x.SelectedTapStartVenting, out tapStartVenting);
        }

        private static DialogResult AskNewDomainElement<T>(IWin32Window owner, List<T> provided, Func<List<T>, FrmAskNewDomainElement> create,
            Func<FrmAskNewDomainElement, T> selected, out T element) where T : class
        {
            element = null;
            if (provided.Count == 0)
            {
                return DialogResult.OK;
            }
            using (FrmAskNewDomainElement frmAskNewDomainElement = create(provided))
            {
                DialogResult dialogResult = frmAskNewDomainElement.ShowDialog(owner);
                if (dialogResult == DialogResult.Yes)
                {
                    element = selected(frmAskNewDomainElement);
                }
                return dialogResult;
            }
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

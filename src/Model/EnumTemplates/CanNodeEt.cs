/*
 * Builds Selector lists of key display styles and circuit board types for a CAN node; each item
 * pairs a display text with an integer id. GetSelectorCircuitBoard(bool) turns the list from
 * GetCircuitBoardEnumsCreateable into items whose id is the enum's integer value. The list
 * overload does the same for types the caller picks. The CanNode overload reads the node's current
 * circuit board and product code through CircuitBoardCtl to decide what may be offered. The major
 * version from DataLoaderFactory hides DEVICE_AP below 48.
 */
using System;
using System.Collections.Generic;

using ObsaTra.DataManager;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.Components;

namespace ObsaTra.Model.EnumTemplates
{
    class CanNodeEt
    {
        /// <summary>
        /// Each item's id is its position, 0 to 3, so the order of these four texts and their ids
        /// must change together.
        /// </summary>
        public Selector GetSelectorTastendarstellung()
        {
            Selector selector = new Selector();
            selector.Add(new SelectorItem(Ausgabetexte.TastendarstellungEinspaltig, 0));
            selector.Add(new SelectorItem(Ausgabetexte.TastendarstellungZweispaltig, 1));
            selector.Add(new SelectorItem(Ausgabetexte.TastendarstellungEinspaltigGross, 2));
            selector.Add(new SelectorItem(Ausgabetexte.TastendarstellungZweispaltigGross, 3));

            return selector;
        }

        /// <summary>
        /// With displays true the result is just DISPLAY_MODULE. Otherwise it holds every
        /// CircuitBoardEnum value in the order Enum.GetValues returns, minus DISPLAY_MODULE,
        /// UNKNOWN and WALLA_SIGNAL_KOMBI. A new list is built on each call, so callers may change
        /// it freely.
        /// </summary>
        public List<CircuitBoardEnum> GetCircuitBoardEnumsCreateable(bool displays)
        {
            List<CircuitBoardEnum> circuitBoardEnums = new List<CircuitBoardEnum>();
            if (displays)
            {
                circuitBoardEnums.Add(CircuitBoardEnum.DISPLAY_MODULE);
            }
            else
            {
                foreach (CircuitBoardEnum e in Enum.GetValues(typeof(CircuitBoardEnum)))
                {
                    circuitBoardEnums.Add(e);
                }

                circuitBoardEnums.Remove(CircuitBoardEnum.DISPLAY_MODULE);
                circuitBoardEnums.Remove(CircuitBoardEnum.UNKNOWN);
                circuitBoardEnums.Remove(CircuitBoardEnum.WALLA_SIGNAL_KOMBI);

                // Example: with major version 47, DEVICE_AP is removed as well; with 48 or higher
                // it stays in the list.
                if (DataLoaderFactory.Instance.GetMajorVersion() < 48)
                {
                    circuitBoardEnums.Remove(CircuitBoardEnum.DEVICE_AP);
                }
            }

            return circuitBoardEnums;
        }

        public Selector GetSelectorCircuitBoard(bool displays)
        {
            Selector selector = new Selector();
            
            foreach (CircuitBoardEnum e in GetCircuitBoardEnumsCreateable(displays))
            {
                selector.Add(new SelectorItem(Util.EnumTranslate(e), (int)e));
            }

            return selector;
        }

        public Selector GetSelectorCircuitBoard(List<CircuitBoardEnum> validTypes)
        {
            Selector selector = new Selector();
            foreach (CircuitBoardEnum e in validTypes)
            {
                selector.Add(new SelectorItem(Util.EnumTranslate(e), (int)e));
            }

            return selector;
        }

        /// <summary>
        /// A product code below 1, for example 0, offers the type of every smart product in the
        /// reservoir whose CAN node type equals this node's type. Any other product code offers
        /// either a fixed group of five types or only the board's current type.
        /// </summary>
        public Selector GetSelectorCircuitBoard(CanNode canNode, CircuitBoardCtl circuitBoardCtl)
        {
            Selector selector = new Selector();

            CircuitBoard cb = circuitBoardCtl.GetCircuitBoard(canNode, true);
            if (canNode.ProductCode < 1)
            {
                foreach (CircuitBoard c in circuitBoardCtl.GetReservoir().GetSmartProducts())
                {
                    if (c.CanNode.Type == canNode.Type)
                    {
                        selector.Add(new SelectorItem(Util.EnumTranslate(c.CircuitBoardEnum), (int)c.CircuitBoardEnum));
                    }
                }
            }
            else
            {
                // The product code is padded to eight digits first. So 120000 becomes 00120000 and
                // ends with 0000, while 123456 does not. Only a MULTI_MODULE node with such a code
                // can reach the five-type group.
                if (cb.CanNode.ProductCode.ToString().PadLeft(8, '0').EndsWith("0000")
                    && cb.CanNode.Type == (int)CanNodeTypeEnum.MULTI_MODULE)
                {
                    // If the current board is LVV or one of the four MULTI_KOMBI types, all five
                    // are offered as alternatives in a fixed order; any other board on such a node
                    // offers only its own type.
                    if (cb.CircuitBoardEnum == CircuitBoardEnum.LVV
                        || cb.CircuitBoardEnum == CircuitBoardEnum.MULTI_KOMBI_1212
                        || cb.CircuitBoardEnum == CircuitBoardEnum.MULTI_KOMBI_3
                        || cb.CircuitBoardEnum == CircuitBoardEnum.MULTI_KOMBI_12
                        || cb.CircuitBoardEnum == CircuitBoardEnum.MULTI_KOMBI_6)
                    {
                        selector.Add(new SelectorItem(Util.EnumTranslate(CircuitBoardEnum.LVV), (int)CircuitBoardEnum.LVV));
                        selector.Add(new SelectorItem(Util.EnumTranslate(CircuitBoardEnum.MULTI_KOMBI_1212), (int)CircuitBoardEnum.MULTI_KOMBI_1212));
                        selector.Add(new SelectorItem(Util.EnumTranslate(CircuitBoardEnum.MULTI_KOMBI_3), (int)CircuitBoardEnum.MULTI_KOMBI_3));
                        selector.Add(new SelectorItem(Util.EnumTranslate(CircuitBoardEnum.MULTI_KOMBI_12), (int)CircuitBoardEnum.MULTI_KOMBI_12));
                        selector.Add(new SelectorItem(Util.EnumTranslate(CircuitBoardEnum.MULTI_KOMBI_6), (int)CircuitBoardEnum.MULTI_KOMBI_6));
                    }
                    else
                    {
                        CircuitBoardEnum circuitBoardEnum = circuitBoardCtl.GetCircuitBoard(canNode, true).CircuitBoardEnum;
                        selector.Add(new SelectorItem(Util.EnumTranslate(circuitBoardEnum), (int)circuitBoardEnum));
                    }
                }
                else
                {
                    // Every other node keeps only its current type, read again from
                    // circuitBoardCtl with the same arguments used for cb.
                    CircuitBoardEnum circuitBoardEnum = circuitBoardCtl.GetCircuitBoard(canNode, true).CircuitBoardEnum;
                    selector.Add(new SelectorItem(Util.EnumTranslate(circuitBoardEnum), (int)circuitBoardEnum));
                }
            }

            return selector;
        }
    }
}

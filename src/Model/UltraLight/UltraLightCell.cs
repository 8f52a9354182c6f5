using System;

namespace ObsaTra.Model.UltraLight
{
    /// <summary>
    /// One key place of a display page. Position and size are percent of the page (LP/TP left/top,
    /// WP/HP width/height); R names the button rendering.
    /// </summary>
    [Serializable]
    public class UltraLightCell
    {
        public int Index { get; set; }
        public int LP { get; set; }
        public int TP { get; set; }
        public int WP { get; set; }
        public int HP { get; set; }
        public string R { get; set; }

        public UltraLightCell()
        {
            R = "";
        }

        public UltraLightCell(int index, int lp, int tp, int wp, int hp, string r)
        {
            Index = index;
            LP = lp;
            TP = tp;
            WP = wp;
            HP = hp;
            R = r ?? "";
        }

        public static UltraLightCell Clone(UltraLightCell cell)
        {
            return cell == null ? null : new UltraLightCell(cell.Index, cell.LP, cell.TP, cell.WP, cell.HP, cell.R);
        }
    }
}

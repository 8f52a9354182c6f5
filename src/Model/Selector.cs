using System;
using System.Collections.Generic;
using System.Linq;

namespace ObsaTra.Model
{
    /// <summary>
    /// Entry of a drop-down list: shown text, numeric or text id and an optional object.
    /// </summary>
    public class SelectorItem
    {
        public string Text { get; set; }
        public int Id { get; set; }
        public string IdString { get; set; }
        public object Tag { get; set; }

        public SelectorItem(string text, int id) : this(text, id, null)
        {
        }

        public SelectorItem(string text, int id, object tag)
        {
            Text = text;
            Id = id;
            IdString = id.ToString();
            Tag = tag;
        }

        public SelectorItem(string text, string idString) : this(text, idString, null)
        {
        }

        public SelectorItem(string text, string idString, object tag)
        {
            Text = text;
            IdString = idString;
            Id = int.MinValue;
            Tag = tag;
        }

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>
    /// List of SelectorItems for a drop-down list, built by hand, from an enum type or from numbers.
    /// </summary>
    public class Selector
    {
        private readonly List<SelectorItem> items = new List<SelectorItem>();

        public string DisplayMember => nameof(SelectorItem.Text);

        public Selector()
        {
        }

        public Selector(Type enumType)
        {
            foreach (Enum value in Enum.GetValues(enumType))
            {
                items.Add(new SelectorItem(Util.EnumTranslate(value), Convert.ToInt32(value)));
            }
        }

        public Selector(IEnumerable<int> numbers)
        {
            foreach (int number in numbers)
            {
                items.Add(new SelectorItem(number.ToString(), number));
            }
        }

        public void Add(SelectorItem selectorItem)
        {
            items.Add(selectorItem);
        }

        public void Remove(SelectorItem selectorItem)
        {
            if (selectorItem == null) return;
            items.RemoveAll(x => x == selectorItem || (x.Id == selectorItem.Id && x.IdString == selectorItem.IdString));
        }

        public void SetFirst(SelectorItem selectorItem)
        {
            if (selectorItem == null || !items.Remove(selectorItem)) return;
            items.Insert(0, selectorItem);
        }

        public SelectorItem[] GetSelectors()
        {
            return items.ToArray();
        }

        public SelectorItem GetSelectorItem(int id)
        {
            return items.FirstOrDefault(x => x.Id == id);
        }

        public SelectorItem GetSelectorItem(string idString)
        {
            return items.FirstOrDefault(x => x.IdString == idString);
        }

        public SelectorItem GetSelectorItem(Enum value)
        {
            return GetSelectorItem(Convert.ToInt32(value));
        }
    }
}

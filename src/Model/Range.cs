/*
 * Holds integer and floating-point bounds with a name, description and unit text, and wraps a
 * value together with its bounds for validation. RangeValue and DoubleRangeValue read Min and Max
 * from the bounds object they are given and write them back through their setters, so that bounds
 * instance is shared state. When a value lies outside the bounds, validation builds an SscMessage
 * from Ausgabetexte.RangeShouldBetween, unless the value equals the default or, for integer
 * ranges, is listed in AllowedExceptions. ValidateRange looks up integer bounds by name through
 * SysParams and validates one value into a message container.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ObsaTra.Model
{
    /// <summary>
    /// Either property may stay null; the constructor stores whichever bounds are passed without
    /// checking them.
    /// </summary>
    public class RangeWrapper
    {
        public Range IntRange { get;  set; }
        public DoubleRange DoubleRange { get; set; }

        public RangeWrapper(Range intRange = null, DoubleRange doubleRange = null)
        {
            this.IntRange = intRange; 
            this.DoubleRange = doubleRange;
        }

    }

    public class Range
    {
        public int Min { get; set; }
        public int Max { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Einheit
        /// </summary>
        public string Me { get; set; }

        /// <summary>
        /// Values in this list count as valid even outside Min and Max, both in NotInRange and in
        /// RangeValue validation; the list starts empty.
        /// </summary>
        public List<int> AllowedExceptions { get; set; } = new List<int>();

        /// <summary>
        /// Min greater than Max is not rejected; with such bounds every value not in
        /// AllowedExceptions is out of range.
        /// </summary>
        public Range(int min, int max)
        {
            this.Min = min;
            this.Max = max;
            this.Name = string.Empty;
            this.Description = string.Empty;
            Me = "";
        }

        public Range(int min, int max, string name, string description)
        {
            this.Min = min;
            this.Max = max;
            this.Name = name;
            this.Description = description;
            Me= "";
        }

        public Range(int min, int max, string name, string description, string me)
        {
            this.Min = min;
            this.Max = max;
            this.Name = name;
            this.Description = description;
            Me = me;
        }


        public override string ToString()
        {
            // Only the bounds appear; Name, Description, unit and exceptions are left out.
            return $"Min: {Min}, Max: {Max}";
        }

        /// <summary>Checks whether a value is out of range or not</summary>
        /// <remarks>Explicitly allowed values for exceptions (special case) are allowed even if those are not in range</remarks>
        internal bool NotInRange(int value)
        {
            // Example: with Min 0, Max 10 and AllowedExceptions {-1}, 11 returns true, -1 returns
            // false because it is listed, and 10 returns false because both bounds are inclusive.
            return (value < Min || value > Max) && !AllowedExceptions.Contains(value);
        }

        public static void ValidateRange(SscMessageContainer sscMessageContainer, string rangeName, int rangeValue)
        {
            // The two-argument RangeValue sets DefaultValue to the looked-up Min, so only values
            // outside the bounds that are not listed exceptions add an ERROR message.
            RangeValue rangeValueToValidate = new RangeValue(SysParams.GetRange<Range>(rangeName), rangeValue);
            rangeValueToValidate.Validate(sscMessageContainer, MessageType.ERROR);
        }
    }

    public class DoubleRange
    {
        public double Min { get; set; }
        public double Max { get; set; }

		public string Name { get; set; }

		public string Description { get; set; }

        /// <summary>
		/// Einheit
		/// </summary>
        public string Me { get; set; }

		public DoubleRange(double min, double max)
        {
            this.Min = min;
            this.Max = max;
            // This constructor leaves Me null, so GetNumericRangeText() ends in the closing
            // parenthesis and a space, because concatenating null adds nothing.
            this.Name = string.Empty;
            this.Description = string.Empty;
        }

        public DoubleRange(double min, double max, string name, string description, string me)
        {
            this.Min = min;
            this.Max = max;
            this.Name = name;
            this.Description = description;
            Me = me;
        }


        public override string ToString()
        {
            return $"Min: {Min}, Max: {Max}";
        }

        internal bool NotInRange(double value)
        {
            // Unlike Range, there is no list of allowed exceptions; both bounds are inclusive.
            return (value < Min || value > Max);
        }
    }

    public class RangeValue
    {
        /// <summary>
        /// This reference is read-only, but the Min and Max setters below change the instance
        /// itself, so every holder of the same Range sees the new bounds.
        /// </summary>
        public Range Range { get;  }

        public int Value { get; set; }


        public int Min
        {
            get
            {
                return Range.Min;
            }
            set
            {
                Range.Min = value;
            }
        }

        public int Max
        {
            get
            {
                return Range.Max;
            }
            set
            {
                Range.Max = value;
            }
        }

        public string Name
        {
            get
            {
                return Range.Name;
            }
        }

        public string Description
        {
            get
            {
                return Range.Description;
            }
        }

        /// <summary>
        /// A value equal to this is never reported, even when it is outside the bounds. The one-
        /// and two-argument constructors set it to range.Min, which lies inside the bounds, so
        /// there the exemption has effect only if Min exceeds Max or the bounds change later.
        /// </summary>
        public int DefaultValue { get; set; }


        public RangeValue(Range range)
        {
            this.Range = range; 
            // Starting at Min means a freshly created value passes validation whenever Min is not
            // greater than Max.
            this.Value = range.Min;
            this.DefaultValue = range.Min;
        }

        public RangeValue(Range range, int value)
        {
            this.Range = range;
            this.Value = value;
            this.DefaultValue = range.Min;
        }

        public RangeValue(Range range, int value, int defaultValue)
        {
            this.Range = range;
            this.Value = value;
            this.DefaultValue = defaultValue;
        }

        public void Validate(SscMessageContainer sscMessageContainer, MessageType messageType = MessageType.ERROR)
        {
           SscMessage sscMessage = Validate(messageType);
           if(sscMessage != null)
           {
                sscMessageContainer.Add(sscMessage);
           }
        }

        /// <summary>
        /// Returns null when the value is valid. The placeholders are filled by plain Replace, not
        /// string.Format: Description goes into {0}, Min into {1} and Max into {2}. Example:
        /// Description "Speed", Min 0, Max 100, Value 120 and default 0 give the template with
        /// Speed, 0 and 100 in place.
        /// </summary>
        public SscMessage Validate(MessageType messageType = MessageType.ERROR)
        {
            
            if (Value < Min || Value > Max)
            {
                if (Value != DefaultValue && !Range.AllowedExceptions.Contains(Value))
                {
                    return new SscMessage(messageType, Name, Ausgabetexte.RangeShouldBetween.Replace("{0}", Description).Replace("{1}", Min.ToString()).Replace("{2}", Max.ToString()), Name);
                }
            }
            return null;


        }

        /// <summary>
        /// Applies the same checks as the message-returning overload, but the given name fills {0}
        /// instead of Description, and the text is added directly to the container.
        /// </summary>
        public void Validate(SscMessageContainer sscMessageContainer, string name, MessageType messageType = MessageType.ERROR)
        {
			if (Value < Min || Value > Max)
			{
				if (Value != DefaultValue && !Range.AllowedExceptions.Contains(Value))
				{
					sscMessageContainer.Add(messageType, Ausgabetexte.RangeShouldBetween.Replace("{0}", name).Replace("{1}", Min.ToString()).Replace("{2}", Max.ToString()));
				}
			}

		}

        /// <summary>
        /// Example: Min 1, Max 5 and unit "kg" give "(1 - 5) kg"; the parameterless overload uses
        /// Range.Me as the unit.
        /// </summary>
        internal string GetNumericRangeText(string UnitOfMeasure)
        {
            return "("+Range.Min.ToString()+ " - "+Range.Max.ToString()+ ") "+ UnitOfMeasure;
        }

        internal string GetNumericRangeText()
        {
            return "(" + Range.Min.ToString() + " - " + Range.Max.ToString() + ") " + Range.Me;
        }

        public override string ToString()
        {
            return Value.ToString(); 
        }

        internal int SetValue(string text)
        {
            // The current Value is passed as the second argument to Util.ToIntOrDefault, and
            // whatever it returns is stored and returned.
            this.Value = Util.ToIntOrDefault(text, Value);
            return Value;
        }

        internal int SetValue(int intValue)
        {
            this.Value = intValue;
            return Value;
        }
    }

    /// <summary>
    /// Floating-point counterpart of RangeValue over DoubleRange. It has no allowed-exception
    /// check, and the default exemption uses exact double equality, so a value that differs from
    /// DefaultValue only by rounding is still reported.
    /// </summary>
    public class DoubleRangeValue
    {
        public DoubleRange Range { get; }

        public double Value { get; set; }

        public double Min
        {
            get
            {
                return Range.Min;
            }
            set
            {
                Range.Min = value;
            }
        }

        public double Max
        {
            get
            {
                return Range.Max;
            }
            set
            {
                Range.Max = value;
            }
        }

        public string Name
        {
            get
            {
                return Range.Name;
            }
        }

        public string Description
        {
            get
            {
                return Range.Description;
            }
        }

        public double DefaultValue { get; set; }


        public DoubleRangeValue(DoubleRange range)
        {
            this.Range = range;
            this.Value = range.Min;
            this.DefaultValue = range.Min;
        }

        public DoubleRangeValue(DoubleRange range, double value)
        {
            this.Range = range;
            this.Value = value;
            this.DefaultValue = range.Min;
        }

        public DoubleRangeValue(DoubleRange range, double value, double defaultValue)
        {
            this.Range = range;
            this.Value = value;
            this.DefaultValue = defaultValue;
        }

        public void Validate(SscMessageContainer sscMessageContainer, MessageType messageType = MessageType.ERROR)
        {
            SscMessage sscMessage = Validate(messageType);
            if (sscMessage != null)
            {
                sscMessageContainer.Add(sscMessage);
            }
        }

        public SscMessage Validate(MessageType messageType = MessageType.ERROR)
        {

            if (Value < Min || Value > Max)
            {
                if (Value != DefaultValue)
                {
                    return new SscMessage(messageType, Name, Ausgabetexte.RangeShouldBetween.Replace("{0}", Description).Replace("{1}", Min.ToString()).Replace("{2}", Max.ToString()), Name);
                }
            }
            return null;


        }

        public void Validate(SscMessageContainer sscMessageContainer, string name, MessageType messageType = MessageType.ERROR)
        {
            if (Value < Min || Value > Max)
            {
                if (Value != DefaultValue)
                { 
                    sscMessageContainer.Add(messageType, Ausgabetexte.RangeShouldBetween.Replace("{0}", name).Replace("{1}", Min.ToString()).Replace("{2}", Max.ToString()));
                }
            }

        }

        internal string GetNumericRangeText(string unitOfMeasure)
        {
            return "(" + Range.Min.ToString() + " - " + Range.Max.ToString() + ") " + unitOfMeasure;
        }

        internal string GetNumericRangeText()
        {
            return "(" + Range.Min.ToString() + " - " + Range.Max.ToString() + ") " + Range.Me;
        }

        public override string ToString()
        {
            return Value.ToString();
        }

        internal double SetValue(string text)
        {
            this.Value = Util.ToDoubleOrDefault(text, Value);
            return Value;
        }

        internal double SetValue(double doubleValue)
        {
            this.Value = doubleValue;
            return Value;
        }
    }
}

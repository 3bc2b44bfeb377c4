/*
 * Represents one price and volume level and formats it for display. Volume is shortened into
 * ten-thousand or hundred-million units with resource suffixes, and Price is compared with
 * LastSettlement to choose an up, down or equal status. FormatString must be set before
 * DisplayPrice is read. Equals compares only Price, Volume and Order, and Clone makes a
 * field-by-field copy.
 */
using System;
using System.Linq;

namespace Zalrilia.ClientTerminal.Data.Model
{
    public class Commission
    {
        public Commission()
        { 
        }
        /// <summary>
        /// Volume is stored as a decimal, so the divisions in DisplayVolume keep their fractions
        /// until "F0" rounds them.
        /// </summary>
        public Commission(decimal price, int volume)
        {
            this.Price = price;
            this.Volume = (decimal)volume;
        }
        public int Index { get; set; }
        public decimal Price { get; set; }
        public decimal Volume { get; set; }
        public int Order { get; set; }
        public decimal LastSettlement { get; set; }
        public string DisplayPrice
        {
            get
            {
                if (Price <= 0)
                    return "-";
                // If FormatString is still null, decimal.ToString uses its general format.
                return Price.ToString(FormatString);
            }
        }
        public string FormatString { get; set; }
        public string DisplayVolume
        {
            get
            {
                // Zero and negative volumes show as "-". For example, 123456 is divided by 10000
                // to give 12.3456, which shows as "12" with the ten-thousand suffix. 1234567890 is
                // divided by 100000000 to give 12.3456789, which shows as "12" with the
                // hundred-million suffix.
                if (Volume <= 0)
                    return "-";
                else if (Volume < 99999)
                {
                    return Volume.ToString();
                }
                else if (Volume < 99999999)
                {
                    decimal tmp = Volume / 10000;
                    return tmp.ToString("F0") + Resources.Zalrilia_Resource.Domain_TenThousand;
                }
                else
                { 
                    return (Volume / 100000000).ToString("F0") + Resources.Zalrilia_Resource.Domain_OneHundredmillion;
                }
                 
            }
        }

        public PriceStatus PriceStatus
        {
            get
            {
                // A price of zero or less counts as equal, whatever LastSettlement holds.
                if (Price <= 0)
                    return PriceStatus.equal;
                if (Price > LastSettlement)
                    return PriceStatus.up;
                if (Price < LastSettlement)
                    return PriceStatus.down;
                return PriceStatus.equal;
            }
        }

        /// <summary>
        /// This overload does not override object.Equals and ignores Index, LastSettlement and
        /// FormatString. value must not be null.
        /// </summary>
        public bool Equals(Commission value)
        {
            if (this.Price != value.Price)
                return false;
            if (this.Volume != value.Volume)
                return false;
            if (this.Order != value.Order)
                return false;
            return true;
        }

        /// <summary>
        /// Every field is a value type or an immutable string, so the copy can be changed without
        /// affecting this instance.
        /// </summary>
        public Commission Clone()
        {
            return (Commission)this.MemberwiseClone();
        }

        public string IndexChinese
        {
            get
            {
                // Any Index outside 1 to 5, including 0 and negative values, returns Model_Zero.
                switch (Index)
                {
                    case 1: return Resources.Zalrilia_Resource.Model_One;
                    case 2: return Resources.Zalrilia_Resource.Model_Two;
                    case 3: return Resources.Zalrilia_Resource.Model_Three;
                    case 4: return Resources.Zalrilia_Resource.Model_Four;
                    case 5: return Resources.Zalrilia_Resource.Model_Five;
                    default: return Resources.Zalrilia_Resource.Model_Zero;
                }
            }
        }
    }
     
}

/*
 * Maps the API's string price-level IDs to a fixed set of named instances.
 */
using System.Collections.Generic;
using System.Linq;

namespace Zalretor.Chauffeur.Entities
{
    /// <summary>
    /// A reservation's price level; the API gives its ID as a string.
    /// </summary>
    public sealed class PriceLevel
    {
        public static readonly PriceLevel Unknown = new PriceLevel(0, "Unknown");
        public static readonly PriceLevel Standard = new PriceLevel(1, "Standard");
        public static readonly PriceLevel Business = new PriceLevel(2, "Business");

        /// <summary>
        /// This list is the lookup table for the string conversion. A level declared above but
        /// missing here converts to Unknown.
        /// </summary>
        private static readonly List<PriceLevel> s_all = new List<PriceLevel> { Unknown, Standard, Business };

        /// <summary>
        /// The private constructor limits the instances to the three fields above, so levels can be
        /// compared by reference.
        /// </summary>
        private PriceLevel(int id, string name)
        {
            ID = id;
            Name = name;
        }

        public int ID { get; }
        public string Name { get; }

        public static explicit operator PriceLevel(string id)
        {
            // Unparseable input (null, empty, "abc") and numbers with no matching level both give
            // Unknown. For example, "2" gives Business and "7" gives Unknown.
            if (int.TryParse(id, out var value))
            {
                return s_all.FirstOrDefault(p => p.ID == value) ?? Unknown;
            }
            return Unknown;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}

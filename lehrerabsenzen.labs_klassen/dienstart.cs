/*
 * Immutable kind of service made of an id and a name, built like absenzenart but also implementing
 * IComparable<dienstart>, so a plain List.Sort orders by name.
 */
using System;

namespace lehrerabsenzen.labs_klassen
{
    public class dienstart : IComparable<dienstart>
    {
        private int id;
        private string art;

        /// <summary>
        /// Culture-sensitive name order; two kinds with the same name compare as 0 even when their
        /// ids differ, while Equals treats them as different.
        /// </summary>
        public int CompareTo(dienstart other)
        {
            return this.art.CompareTo(other.art);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            dienstart dienstArt = obj as dienstart;

            if (dienstArt == null)
                return false;

            return (this.id == dienstArt.id) && (this.art == dienstArt.art);
        }

        /// <summary>
        /// Passend zu Equals: gleiche Id gibt gleichen Hashwert.
        /// </summary>
        public override int GetHashCode()
        {
            return this.id;
        }

        public int Id { get { return this.id; } }

        public string Art { get { return this.art; } }

        public dienstart(int ID, string Art)
        {
            this.id = ID;
            this.art = Art;
        }
       
        public override string ToString()
        {
            return this.art;
        }

        /// <summary>
        /// Alternative orders for Sort(Comparison): by ascending id, or by name as in CompareTo.
        /// </summary>
        public static Comparison<dienstart> IDComparison =
                       delegate(dienstart p1, dienstart p2)
                       {
                           return p1.id.CompareTo(p2.id);
                       };
        public static Comparison<dienstart> ArtComparison =
               delegate(dienstart p1, dienstart p2)
               {
                   return p1.art.CompareTo(p2.art);
               };
    }
}

/*
 * Immutable kind of absence made of an id and a name, ordered by name through CompareTo and
 * ArtComparison or by id through IDComparison, while Equals needs both fields to match.
 */
using System;

namespace lehrerabsenzen.labs_klassen
{
    public class absenzenart
    {
        private int id;
        private string art;

        /// <summary>
        /// This class does not implement IComparable, so List.Sort without arguments cannot use
        /// this method. The order comes from String.CompareTo, which is culture-sensitive.
        /// </summary>
        public int CompareTo(absenzenart other)
        {
            return this.art.CompareTo(other.art);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            absenzenart absArt = obj as absenzenart;

            if (absArt == null)
                return false;

            return (this.id == absArt.id) && (this.art == absArt.art);
        }

        /// <summary>
        /// Passend zu Equals: gleiche Id gibt gleichen Hashwert.
        /// </summary>
        public override int GetHashCode()
        {
            return this.id;
        }

        public absenzenart(int ID, string Art)
        {
            this.id = ID;
            this.art = Art;
        }

        public int Id
        {
            get { return this.id; }
        }
        
        public string Art
        {
            get { return this.art; }
        }

        public override string ToString()
        {
            return this.art;
        }

        /// <summary>
        /// Delegates for List&lt;absenzenart&gt;.Sort; IDComparison orders by ascending id, so ids
        /// 3, 1, 2 become 1, 2, 3.
        /// </summary>
        public static Comparison<absenzenart> IDComparison =
                       delegate(absenzenart p1, absenzenart p2)
                       {
                           return p1.id.CompareTo(p2.id);
                       };
        /// <summary>
        /// Orders by name with the same culture-sensitive String.CompareTo as CompareTo.
        /// </summary>
        public static Comparison<absenzenart> ArtComparison =
               delegate(absenzenart p1, absenzenart p2)
               {
                   return p1.art.CompareTo(p2.art);
               };


    }
}

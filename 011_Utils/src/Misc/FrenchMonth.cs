/*
 * Gives the French month name for a month number from 1 to 12, through a switch that returns one
 * of twelve public static fields. The fields are writable, so GetNameOf returns whatever text they
 * hold at that moment.
 */
using System;

namespace Utils.Misc
{
    public static class FrenchMonth
    {
        public static String January = "Janvier";
        public static String February = "Février";
        public static String March = "Mars";
        public static String April = "Avril";
        public static String May = "Mai";
        public static String June = "Juin";
        public static String July = "Juillet";
        public static String August = "Août";
        public static String September = "Septembre";
        public static String October = "Octobre";
        public static String November = "Novembre";
        public static String December = "Décembre";

        /// <summary>
        /// For example, 3 returns March and 12 returns December; 0, 13 or any value outside 1 to 12
        /// throws an Exception whose message ends with that number.
        /// </summary>
        public static String GetNameOf(int i)
        {

            switch (i)
            {

                case 1:
                    return January;
                case 2:
                    return February;
                case 3:
                    return March;
                case 4:
                    return April;
                case 5:
                    return May;
                case 6:
                    return June;
                case 7:
                    return July;
                case 8:
                    return August;
                case 9:
                    return September;
                case 10:
                    return October;
                case 11:
                    return November;
                case 12:
                    return December;
                default: throw new Exception("Choisisez une nombre entre 1 et 12. Vous avez choisi: "+i);
            }

        }

    }
}

/*
 * Static lookup of related UniQuery objects. Given an object id such as EX23 and a direction,
 * GetConfig returns the ids listed above or below it, in a fixed order. Each call builds a new
 * StringCollection. Any id, direction or combination not listed, including UniQueryType.All,
 * yields an empty collection rather than null.
 */
using System.Collections.Specialized;

namespace SelsaRo.U8.EX.Common.UniQuery
{
    public class Config
    {
        /// <summary>
        /// Matching is exact and case-sensitive on both arguments, because switch and == compare
        /// string values ordinally.
        /// </summary>
        public static StringCollection GetConfig(string objectId, string uniQueryType)
        {
            // Created up front so that every path that breaks out of a case still returns an
            // empty, non-null collection.
            StringCollection uniQueryTypes = new StringCollection();
            switch (objectId)
            {                
                // EX22 has only a lower list, so asking it for upper breaks out and returns an
                // empty collection.
                case "EX22"://VSOC
                    if (uniQueryType == UniQueryType.Lower)
                    {
                        uniQueryTypes.Add("EX23");//EX23
                        return uniQueryTypes;
                    }
                    break;
                case "EX23"://VSO
                    if (uniQueryType == UniQueryType.Upper)
                    {
                        uniQueryTypes.Add("EX22");//EX22
                        return uniQueryTypes;
                    }
                    else if (uniQueryType == UniQueryType.Lower)
                    {
                        // Callers receive the ids in the order of the Add calls; for example, EX23
                        // lower returns EX24, EX25, EX29 and EX28.
                        uniQueryTypes.Add("EX24");//EX24
                        uniQueryTypes.Add("EX25");//EX25
                        uniQueryTypes.Add("EX29");//EX29
                        uniQueryTypes.Add("EX28");//EX28
                        return uniQueryTypes;
                    }
                    break;
                case "EX24"://VOSOOA
                    if (uniQueryType == UniQueryType.Upper)
                    {
                        uniQueryTypes.Add("EX23");//EX23
                        return uniQueryTypes;
                    }
                    else if (uniQueryType == UniQueryType.Lower)
                    {
                        uniQueryTypes.Add("EX26");//EX26
                        uniQueryTypes.Add("EX25");//EX25
                        uniQueryTypes.Add("EX29");//EX29
                        uniQueryTypes.Add("EX28");//VSOO
                        return uniQueryTypes;
                    }
                    break;
                case "EX25"://VSOOOA
                    if (uniQueryType == UniQueryType.Upper)
                    {
                        uniQueryTypes.Add("EX23");//EX23
                        uniQueryTypes.Add("EX24");//EX24
                        return uniQueryTypes;
                    }
                    else if (uniQueryType == UniQueryType.Lower)
                    {
                        uniQueryTypes.Add("EX27");//EX27
                        uniQueryTypes.Add("EX29");//EX29
                        return uniQueryTypes;
                    }
                    break;
                // EX28 lists only upper neighbours, so a lower query on it comes back empty.
                case "EX28"://VSOO
                    if (uniQueryType == UniQueryType.Upper)
                    {
                        uniQueryTypes.Add("EX23");//EX23
                        uniQueryTypes.Add("EX24");//EX24
                        return uniQueryTypes;
                    }                   
                    break;
                // Each case keeps its own lists, and they are not derived from one another: EX26
                // names EX23 as an upper neighbour, yet the lower list of EX23 does not contain
                // EX26.
                case "EX26"://VOOA
                    if (uniQueryType == UniQueryType.Upper)
                    {
                        uniQueryTypes.Add("EX24");//EX24
                        uniQueryTypes.Add("EX23");//EX23
                        return uniQueryTypes;
                    }
                    else if (uniQueryType == UniQueryType.Lower)
                    {
                        uniQueryTypes.Add("EX29");//EX29
                        return uniQueryTypes;
                    }
                    break;
                case "EX27"://VOOOA
                    if (uniQueryType == UniQueryType.Upper)
                    {
                        uniQueryTypes.Add("EX25");//EX25
                        return uniQueryTypes;
                    }
                    else if (uniQueryType == UniQueryType.Lower)
                    {
                        uniQueryTypes.Add("EX29");//EX29
                        return uniQueryTypes;
                    }
                    break;
                // EX29 has the longest upper list and no lower list, so a lower query on it comes
                // back empty.
                case "EX29"://VOO
                    if (uniQueryType == UniQueryType.Upper)
                    {
                        uniQueryTypes.Add("EX23");//EX23
                        uniQueryTypes.Add("EX24");//EX24
                        uniQueryTypes.Add("EX25");//EX25
                        uniQueryTypes.Add("EX26");//EX26
                        uniQueryTypes.Add("EX27");//EX27
                        return uniQueryTypes;
                    }
                    break;
            }

            // Reached for unknown ids and for directions a case does not handle; the collection is
            // still empty at this point.
            return uniQueryTypes;
        }

    }
}

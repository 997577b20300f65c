using System;
using System.Collections;
using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>
    /// One piece of information a screen object reports (an error, warning or message): its text or
    /// text resource, an optional detail data (a grid of errors), and the pieces under it.
    /// </summary>
    [Serializable]
    public class WELNORENInfoObject
    {
        private string __messText;
        private CResource __messResource;
        private object __detailInfoData;
        private WELNORENInfoObjectCollection __innerInfoCollection = new WELNORENInfoObjectCollection();

        public WELNORENInfoObject()
        {
        }

        public WELNORENInfoObject(string messText)
        {
            __messText = messText;
        }

        public WELNORENInfoObject(CResource messResource)
        {
            __messResource = messResource;
        }

        public string MessText { get { return __messText; } set { __messText = value; } }

        public CResource MessResource { get { return __messResource; } set { __messResource = value; } }

        public object DetailInfoData { get { return __detailInfoData; } set { __detailInfoData = value; } }

        public WELNORENInfoObjectCollection InnerInfoCollection
        {
            get { return __innerInfoCollection; }
            set { __innerInfoCollection = value; }
        }
    }

    /// <summary>Pieces of information in the order they were added, under a description.</summary>
    [Serializable]
    public class WELNORENInfoObjectCollection : IEnumerable
    {
        private readonly ArrayList __items = new ArrayList();
        private CResource __descResource;

        public CResource DescResource { get { return __descResource; } set { __descResource = value; } }

        public int Count { get { return __items.Count; } }

        public WELNORENInfoObject this[int index] { get { return (WELNORENInfoObject)__items[index]; } }

        public void Add(WELNORENInfoObject info)
        {
            __items.Add(info);
        }

        public IEnumerator GetEnumerator()
        {
            return __items.GetEnumerator();
        }
    }
}

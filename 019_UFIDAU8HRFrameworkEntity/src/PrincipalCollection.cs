using System;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// A collection of <see cref="hr_pf_Principal" /> objects.
    /// </summary>
    [Serializable]
    public class PrincipalCollection : MyDictionaryBase
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PrincipalCollection"/> class.
        /// </summary>
        public PrincipalCollection()
            : base()
        {

        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Adds the specified value to the ordered dictionary.
        /// </summary>
        /// <param name="item">The <see cref="hr_pf_Principal"/> to be added to the end
        /// of the <see cref="PrincipalCollection"/>.</param>
        public void Add(hr_pf_Principal item) {
            // Ids are upper-cased before they are stored, so lookups ignore case. Two ids that
            // differ only in case count as duplicates, and Hashtable.Add throws on a duplicate. A
            // null item or a null UniqueId throws before anything is stored.
            InnerHashtable.Add(item.UniqueId.ToUpper(), item);
            // The change is raised only after the insert succeeds, so a failed Add raises no
            // event.
            OnCollectionChanged(System.ComponentModel.CollectionChangeAction.Add, item);
        }

        #endregion

        #region  Public Properties

        /// <summary>
        /// Gets the element with the specified id.
        /// </summary>
        /// <value></value>
        /// <returns>The element with the specified id.</returns>
        /// <exception cref="InvalidCastException"></exception>
        public hr_pf_Principal this[string id]
        {
            // The lookup upper-cases the id to match the keys used in Add. An id that is not
            // present returns null, and a null id throws.
            get { return (hr_pf_Principal) InnerHashtable[id.ToUpper()]; }
        }

        #endregion
    }
}

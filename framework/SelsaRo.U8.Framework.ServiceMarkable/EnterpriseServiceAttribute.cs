/*
 * Carries one EnterpriseServiceOption, fixed when constructed and read back through Option; a
 * target holds at most one, and derived classes inherit it.
 */
using System;

namespace SelsaRo.U8.Framework.ServiceMarkable
{
    /// <summary>Gives the option a service class or method runs with.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Interface, AllowMultiple = false, Inherited = true)]
    public class EnterpriseServiceAttribute : Attribute
    {
        /// <summary>
        /// Readonly: only the constructor sets it, so the option never changes.
        /// </summary>
        private readonly EnterpriseServiceOption option;

        public EnterpriseServiceAttribute(EnterpriseServiceOption option)
        {
            this.option = option;
        }

        public EnterpriseServiceOption Option
        {
            get { return option; }
        }
    }
}

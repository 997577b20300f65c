/*
 * Marks a class or interface as visible, with a kind, both as settable properties; unset, Visible
 * is false and ServiceType is Common, the enum's only member.
 */
using System;

namespace SelsaRo.U8.Framework.ServiceMarkable
{
    /// <summary>Marks a class as a service its clients may call, and of which kind.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = false, Inherited = true)]
    public class ServiceVisibleAttribute : Attribute
    {
        private bool visible;
        private ServiceTypes serviceType;

        /// <summary>
        /// A bare [ServiceVisible] leaves Visible false unless it is given as a named argument.
        /// </summary>
        public ServiceVisibleAttribute()
        {
        }

        public ServiceVisibleAttribute(bool visible)
        {
            this.visible = visible;
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; }
        }

        public ServiceTypes ServiceType
        {
            get { return serviceType; }
            set { serviceType = value; }
        }
    }
}

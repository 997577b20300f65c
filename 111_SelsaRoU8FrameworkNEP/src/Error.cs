/*
 * Exception that ExpandBuffer throws, carrying the message of the failure it wraps.
 */
using System;
using System.Runtime.Serialization;

namespace SelsaRo.U8.Framework.NEP {
  internal class Error : Exception {
    public Error() {}
    public Error(string msg) : base(msg) {}
    protected Error(SerializationInfo si,
      StreamingContext sc) : base(si, sc) {}
  }
}

/*
 * Declares a handler delegate with the standard sender and EventArgs signature.
 */
using System;

namespace UFida.U8.PUB.DetectorTool
{
	public delegate void CheckCompleteEventDeleagte(object sender, System.EventArgs e) ;
}

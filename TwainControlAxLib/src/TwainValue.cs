using System;
using System.Runtime.InteropServices;

namespace TwainControlAxLib
{
	// The value set that ITwainControl's *Values properties return. The control's type library holds the real IID.
	[ComImport]
	[Guid("946DD3D7-49E3-468E-B4A1-A1AB65F41BFE")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface TwainValue
	{
	}
}

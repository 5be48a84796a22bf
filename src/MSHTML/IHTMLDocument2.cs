using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MSHTML
{
	/// <summary>
	/// Only selection is declared here; the gap stands for the 14 slots before it, so the getter
	/// binds to the right slot of the MSHTML type library.
	/// </summary>
	[ComImport]
	[TypeIdentifier]
	[Guid("332C4425-26CB-11D0-B483-00C04FD90119")]
	public interface IHTMLDocument2
	{
		void _VtblGap1_14();

		[DispId(1017)]
		IHTMLSelectionObject selection
		{
			[DispId(1017)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}

/*
 * Declares a COM interop view of an HTML text range that exposes only its text search.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;

namespace MSHTML
{
	[ComImport]
	[Guid("3050F220-98B5-11CF-BB82-00AA00BDCE0B")]
	[TypeIdentifier]
	public interface IHTMLTxtRange
	{
		/// <summary>
		/// The search string is marshalled as a BStr, and callers may omit Count and flags to use
		/// the declared defaults.
		/// </summary>
		[DispId(1019)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool findText([In][MarshalAs(UnmanagedType.BStr)] string String, [In] int Count = 1073741823, [In] int flags = 0);
	}
}

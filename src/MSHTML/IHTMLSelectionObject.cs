/*
 * Declares a COM interop view of an HTML selection that exposes only its call for creating a
 * range.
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
	[TypeIdentifier]
	[Guid("3050F25A-98B5-11CF-BB82-00AA00BDCE0B")]
	public interface IHTMLSelectionObject
	{
		/// <summary>
		/// The range comes back as an IDispatch pointer, so callers receive a plain object.
		/// </summary>
		[DispId(1001)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		object createRange();
	}
}

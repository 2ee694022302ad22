namespace BarcodLib {
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Dispatch-only interface, so calls go through IDispatch by DispId.
	/// </summary>
	[Guid("2200CD21-1176-101D-85F5-0020AF1EF604"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface _DBarcod {
		// Methods
		[DispId(-552), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void AboutBox();
	}
}

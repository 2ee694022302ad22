namespace BarcodLib {
	using System.Runtime.InteropServices;

	/// <summary>
	/// Coclass interface for the control: the methods of _DBarcod and the events of
	/// _DBarcodEvents_Event, created as BarcodClass.
	/// </summary>
	[ComImport, Guid("2200CD21-1176-101D-85F5-0020AF1EF604"), CoClass(typeof(BarcodClass))]
	public interface Barcod : _DBarcod, _DBarcodEvents_Event {
	}
}

/*
 * Gets the control's COM object and calls AboutBox on it, then creates the event provider over the
 * control, attaches a console handler to each of the five events, and has the control raise each
 * one. It then removes only the Click handler, clicks again, disposes the provider and prints the
 * control's remaining sink count.
 */
namespace BarcodLib.Example {
	using System;
	using BarcodLib.Stubs;

	/// <summary>
	/// Drives the stand-in control through BarcodLib: the About box, then a handler on each event.
	/// </summary>
	public static class Program {
		public static void Main() {
			BarcodControl control = new BarcodControl();
			Barcod barcod = control.ComObject;
			barcod.AboutBox();
			Console.WriteLine("AboutBox called: the control counts " + control.AboutBoxCalls);

			_DBarcodEvents_Event events = control.CreateEventProvider();
			_DBarcodEvents_ClickEventHandler onClick = () => Console.WriteLine("Click");
			events.Click += onClick;
			events.DblClick += () => Console.WriteLine("DblClick");
			events.MouseDown += (button, shift, x, y) => Console.WriteLine($"MouseDown button {button} shift {shift} at {x},{y}");
			events.MouseMove += (button, shift, x, y) => Console.WriteLine($"MouseMove button {button} shift {shift} at {x},{y}");
			events.MouseUp += (button, shift, x, y) => Console.WriteLine($"MouseUp button {button} shift {shift} at {x},{y}");

			control.Click();
			control.DblClick();
			control.MouseDown(1, 0, 12, 34);
			control.MouseMove(1, 1, 20, 40);
			control.MouseUp(1, 0, 25, 45);

			// onClick was kept in a variable because removing needs the same delegate; the other
			// handlers are lambdas, so only Dispose detaches them.
			events.Click -= onClick;
			Console.WriteLine("Click handler removed; the control is clicked again");
			control.Click();
			((IDisposable)events).Dispose();
			Console.WriteLine("Provider disposed: the control has " + control.SinkCount + " sinks");
		}
	}
}

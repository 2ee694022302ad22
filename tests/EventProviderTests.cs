namespace BarcodLib.Tests {
	using System;
	using System.Collections.Generic;
	using BarcodLib.Stubs;
	using Xunit;

	public class EventProviderTests {
		private readonly BarcodControl m_Control = new BarcodControl();
		private readonly List<string> m_Log = new List<string>();

		[Fact]
		public void AboutBoxOnTheComObjectReachesTheControl() {
			m_Control.ComObject.AboutBox();
			Assert.Equal(1, m_Control.AboutBoxCalls);
		}

		[Fact]
		public void EachEventRunsItsHandlerWithItsArgumentsAndEachRemoveDetachesIt() {
			_DBarcodEvents_Event events = m_Control.CreateEventProvider();
			_DBarcodEvents_ClickEventHandler onClick = () => m_Log.Add("Click");
			_DBarcodEvents_DblClickEventHandler onDblClick = () => m_Log.Add("DblClick");
			_DBarcodEvents_MouseDownEventHandler onMouseDown = (button, shift, x, y) => m_Log.Add($"MouseDown {button} {shift} {x} {y}");
			_DBarcodEvents_MouseMoveEventHandler onMouseMove = (button, shift, x, y) => m_Log.Add($"MouseMove {button} {shift} {x} {y}");
			_DBarcodEvents_MouseUpEventHandler onMouseUp = (button, shift, x, y) => m_Log.Add($"MouseUp {button} {shift} {x} {y}");
			events.Click += onClick;
			events.DblClick += onDblClick;
			events.MouseDown += onMouseDown;
			events.MouseMove += onMouseMove;
			events.MouseUp += onMouseUp;
			RaiseAll();
			// MouseMove's x of -5 and y of 60000, above short's 32767, check that negative ints
			// and large ints reach the handler unchanged.
			Assert.Equal(new[] { "Click", "DblClick", "MouseDown 1 2 30 40", "MouseMove 4 1 -5 60000", "MouseUp 2 4 7 8" }, m_Log);

			events.Click -= onClick;
			events.DblClick -= onDblClick;
			events.MouseDown -= onMouseDown;
			events.MouseMove -= onMouseMove;
			events.MouseUp -= onMouseUp;
			RaiseAll();
			// The log still holds five entries because the second RaiseAll reaches no handler, and
			// the test expects every sink gone once all five are removed.
			Assert.Equal(5, m_Log.Count);
			Assert.Equal(0, m_Control.SinkCount);
		}

		[Fact]
		public void AHandlerAddedTwiceNeedsTwoRemovesAndTheNextAddConnectsAgain() {
			_DBarcodEvents_Event events = m_Control.CreateEventProvider();
			_DBarcodEvents_ClickEventHandler onClick = () => m_Log.Add("Click");
			events.Click += onClick;
			events.Click += onClick;
			m_Control.Click();
			// Two adds of one delegate run it twice for a single Click, so the log holds 2.
			Assert.Equal(2, m_Log.Count);

			events.Click -= onClick;
			m_Control.Click();
			// One remove takes off one of the two copies, so this click logs once more, giving 3.
			Assert.Equal(3, m_Log.Count);
			events.Click -= onClick;
			m_Control.Click();
			Assert.Equal(3, m_Log.Count);
			Assert.Equal(0, m_Control.SinkCount);

			events.Click += onClick;
			Assert.Equal(1, m_Control.SinkCount);
			// The two earlier adds made one lookup between them; after the sinks emptied, this add
			// is expected to make a second.
			Assert.Equal(2, m_Control.FindConnectionPointCalls);
		}

		[Fact]
		public void DisposeLeavesTheControlWithNoSink() {
			_DBarcodEvents_Event events = m_Control.CreateEventProvider();
			events.Click += () => m_Log.Add("Click");
			events.MouseUp += (button, shift, x, y) => m_Log.Add("MouseUp");
			((IDisposable)events).Dispose();
			Assert.Equal(0, m_Control.SinkCount);
		}

		[Fact]
		public void RemovingAHandlerThatWasNeverAddedChangesNothing() {
			_DBarcodEvents_Event events = m_Control.CreateEventProvider();
			// Each lambda here is a new delegate that was never added, so these removes must match
			// nothing; the one Click handler stays and a single sink remains.
			events.Click -= () => m_Log.Add("never added");
			events.Click += () => m_Log.Add("Click");
			events.Click -= () => m_Log.Add("never added");
			events.DblClick -= () => m_Log.Add("never added");
			m_Control.Click();
			Assert.Equal(new[] { "Click" }, m_Log);
			Assert.Equal(1, m_Control.SinkCount);
		}

		/// <summary>
		/// Raises each event once, in the order the log assertions expect, with different button
		/// and shift values for each mouse event.
		/// </summary>
		private void RaiseAll() {
			m_Control.Click();
			m_Control.DblClick();
			m_Control.MouseDown(1, 2, 30, 40);
			m_Control.MouseMove(4, 1, -5, 60000);
			m_Control.MouseUp(2, 4, 7, 8);
		}
	}
}

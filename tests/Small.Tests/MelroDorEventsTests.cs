using System.Reflection;
using MelroDor;
using MelroDor.Example;
using Xunit;

namespace Small.Tests
{
	public class MelroDorEventsTests
	{
		// A hooked handler gets only its own event from the source; Dispose detaches every sink.
		[Fact]
		public void HookedEventsReachTheirHandlersAndDisposeDetaches()
		{
			EventSource source = new EventSource();
			int clicks = 0, keys = 0;
			var onClick = Program.Hook(source, "OnClick", new IMelroDorFormEvents_OnClickEventHandler(delegate { clicks++; }));
			var onKey = Program.Hook(source, "OnKeyPress", new IMelroDorFormEvents_OnKeyPressEventHandler(delegate(ref short k) { keys += k; }));
			source.Click();
			source.KeyPress(7);
			Assert.Equal(1, clicks);
			Assert.Equal(7, keys);
			onClick.Dispose();
			onKey.Dispose();
			Assert.Equal(0, source.Count);
		}
	}
}

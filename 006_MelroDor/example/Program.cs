/*
 * EventSource acts as both the connection-point container and the connection point, and keeps
 * advised sinks in a Hashtable keyed by cookie. Main hooks two handlers through the event provider
 * by reflection and fires Click and KeyPress(65). It then disposes both providers and exits 0 only
 * if clicks is 1, lastKey is 65 and no sinks remain.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices.ComTypes;
using MelroDor;

namespace MelroDor.Example
{
	/// <summary>
	/// 示例: 挂接 MelroDor 控件的事件. 控件本身是 Linux 上没有的 ActiveX 宿主,
	/// 这里由一个托管的连接点 (EventSource) 代替它, 向挂接的接收器发出事件.
	/// </summary>
	public class EventSource : IConnectionPointContainer, IConnectionPoint
	{
		private Hashtable sinks = new Hashtable();
		private int lastCookie;

		public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
		{
			// Any other interface GUID yields null rather than an exception.
			ppCP = riid == typeof(IMelroDorFormEvents).GUID ? this : null;
		}

		public void Advise(object pUnkSink, out int pdwCookie)
		{
			// The pre-increment makes the first cookie 1. The cast below throws
			// InvalidCastException for a sink lacking IMelroDorFormEvents, before anything is
			// stored.
			pdwCookie = ++lastCookie;
			sinks[pdwCookie] = (IMelroDorFormEvents)pUnkSink;
		}

		public void Unadvise(int dwCookie)
		{
			sinks.Remove(dwCookie);
		}

		public int Count { get { return sinks.Count; } }

		/// <summary>控件单击: 每个接收器都收到</summary>
		public void Click()
		{
			foreach (IMelroDorFormEvents sink in sinks.Values) sink.OnClick();
		}

		public void KeyPress(short key)
		{
			// key is one shared local passed by ref, so each sink sees whatever the previous sink
			// left in it, and Hashtable enumeration order is unspecified.
			foreach (IMelroDorFormEvents sink in sinks.Values) sink.OnKeyPress(ref key);
		}

		public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotImplementedException(); }
		public void GetConnectionInterface(out Guid pIID) { pIID = typeof(IMelroDorFormEvents).GUID; }
		public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { ppCPC = this; }
		public void EnumConnections(out IEnumConnections ppEnum) { throw new NotImplementedException(); }
	}

	public class Program
	{
		/// <summary>
		/// 像运行时挂接 COM 事件那样: 为事件源建立事件提供者, 调用它的 add_ 方法.
		/// </summary>
		public static IDisposable Hook(EventSource source, string eventName, Delegate handler)
		{
			// The provider type is fetched by name from the assembly holding the sink helper,
			// because it is declared internal and cannot be named here.
			Type providerType = typeof(IMelroDorFormEvents_SinkHelper).Assembly.GetType("MelroDor.IMelroDorFormEvents_EventProvider");
			object provider = Activator.CreateInstance(providerType, new object[] { source });
			// An eventName of "OnClick" becomes "add_OnClick", the add accessor of that event.
			providerType.GetMethod("add_" + eventName).Invoke(provider, new object[] { handler });
			return (IDisposable)provider;
		}

		static int Main()
		{
			EventSource source = new EventSource();
			int clicks = 0;
			short lastKey = 0;
			IDisposable onClick = Hook(source, "OnClick", new IMelroDorFormEvents_OnClickEventHandler(delegate { clicks++; }));
			IDisposable onKey = Hook(source, "OnKeyPress", new IMelroDorFormEvents_OnKeyPressEventHandler(delegate(ref short key) { lastKey = key; }));
			source.Click();
			source.KeyPress(65);
			Console.WriteLine("OnClick x{0}, OnKeyPress {1}, sinks {2}", clicks, lastKey, source.Count);
			onClick.Dispose();
			onKey.Dispose();
			Console.WriteLine("after Dispose: sinks {0}", source.Count);
			return clicks == 1 && lastKey == 65 && source.Count == 0 ? 0 : 1;
		}
	}
}

/*
 * Checks that PbeEngineFacade shares one engine between callers, and that each of ShakeHandler's
 * five events reaches only its current subscribers.
 */
using System;
using PbeEngine;
using Xunit;

public class PbeEngineTests
{
	[Fact]
	public void CreateInstanceSharesOneEngineUntilTheLastDelete()
	{
		IPbeEngine first = PbeEngineFacade.CreateInstance();
		Assert.Same(first, PbeEngineFacade.CreateInstance());
		PbeEngineFacade.DeleteInstance();
		// One delete after two creates leaves the engine alive, so the same engine comes back.
		Assert.Same(first, PbeEngineFacade.CreateInstance());
		PbeEngineFacade.DeleteInstance();
		PbeEngineFacade.DeleteInstance();
		// This third delete comes after the count has already reached zero, and the next create
		// must still build a fresh engine.
		PbeEngineFacade.DeleteInstance();

		IPbeEngine second = PbeEngineFacade.CreateInstance();
		Assert.NotSame(first, second);
		PbeEngineFacade.DeleteInstance();
	}

	[Fact]
	public void ShakeHandlerRaisesEachEventToItsSubscribers()
	{
		ShakeHandler handler = new ShakeHandler();
		ShakeEventArgs args = new ShakeEventArgs();
		object sender = null;
		IEventArgs received = null;
		int calls = 0;
		Action<object, IEventArgs> record = (s, p) => { sender = s; received = p; calls++; };
		ShakeStartHandler onStart = (s, p) => record(s, p);
		ShakeEndHandler onEnd = (s, p) => record(s, p);
		ShakeErrorHandler onError = (s, p) => record(s, p);
		ShakeProgressHandler onProgress = (s, p) => record(s, p);
		ShakeCancelHandler onCancel = (s, p) => record(s, p);
		// Each row pairs subscribe, unsubscribe and raise for one event, so the loop checks all
		// five in the same way.
		var events = new (Action subscribe, Action unsubscribe, Action<IEventArgs> raise)[]
		{
			(() => handler.OnStart += onStart, () => handler.OnStart -= onStart, p => handler.raise_OnStart(null, p)),
			(() => handler.OnEnd += onEnd, () => handler.OnEnd -= onEnd, p => handler.raise_OnEnd(null, p)),
			(() => handler.OnError += onError, () => handler.OnError -= onError, p => handler.raise_OnError(null, p)),
			(() => handler.OnProgress += onProgress, () => handler.OnProgress -= onProgress, p => handler.raise_OnProgress(null, p)),
			(() => handler.OnCancel += onCancel, () => handler.OnCancel -= onCancel, p => handler.raise_OnCancel(null, p)),
		};

		foreach (var e in events)
		{
			// Raising with no subscriber must call nothing.
			e.raise(args);
			Assert.Equal(0, calls);
			e.subscribe();
			e.raise(args);
			Assert.Equal(1, calls);
			// The handler passes itself as the sender, not the null that was given to raise.
			Assert.Same(handler, sender);
			Assert.Same(args, received);
			e.unsubscribe();
			e.raise(args);
			Assert.Equal(1, calls);
			calls = 0;
		}
	}
}

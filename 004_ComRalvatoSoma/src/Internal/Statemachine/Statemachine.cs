/*
 * Declares two callback interfaces through which a Java state machine reports banner display
 * states and loading states to the code that implements them. Each method takes no arguments and
 * returns void (JNI signature ()V), so an implementer learns only which state was entered or left
 * or which transition fired, and must keep any context it needs itself. States come in
 * Entered/Exit pairs, and transitions end in Triggered; the interfaces do not fix the order in
 * which these arrive.
 */
using System;
using Android.Runtime;

namespace Com.Ralvato.Soma.Internal.Statemachine
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ralvato.soma.internal.statemachine']/interface[@name='BannerStateDelegate']"
	[Register ("com/ralvato/soma/internal/statemachine/BannerStateDelegate", "", "Com.Ralvato.Soma.Internal.Statemachine.IBannerStateDelegateInvoker")]
	public interface IBannerStateDelegate : IJavaObject, IDisposable
	{

		/// <summary>
		/// The first Register argument is the Java method name; it and the ()V signature must stay
		/// unchanged for the Java caller to reach this method.
		/// </summary>
		[Register ("stateBannerDisplayedEntered", "()V", "GetStateBannerDisplayedEnteredHandler:Com.Ralvato.Soma.Internal.Statemachine.IBannerStateDelegateInvoker, Ralvato.Binding.Android")]
		void StateBannerDisplayedEntered ();

		/// <summary>
		/// Paired with StateBannerDisplayedEntered; any work an implementer starts on entry can be
		/// released here.
		/// </summary>
		[Register ("stateBannerDisplayedExit", "()V", "GetStateBannerDisplayedExitHandler:Com.Ralvato.Soma.Internal.Statemachine.IBannerStateDelegateInvoker, Ralvato.Binding.Android")]
		void StateBannerDisplayedExit ();

		/// <summary>
		/// Entry and exit of the expanded state are reported separately from those of the displayed
		/// state.
		/// </summary>
		[Register ("stateBannerExpandedEntered", "()V", "GetStateBannerExpandedEnteredHandler:Com.Ralvato.Soma.Internal.Statemachine.IBannerStateDelegateInvoker, Ralvato.Binding.Android")]
		void StateBannerExpandedEntered ();

		[Register ("stateBannerExpandedExit", "()V", "GetStateBannerExpandedExitHandler:Com.Ralvato.Soma.Internal.Statemachine.IBannerStateDelegateInvoker, Ralvato.Binding.Android")]
		void StateBannerExpandedExit ();

		/// <summary>
		/// Empty state callbacks, the third state pair in this interface beside displayed and
		/// expanded.
		/// </summary>
		[Register ("stateEmptyEntered", "()V", "GetStateEmptyEnteredHandler:Com.Ralvato.Soma.Internal.Statemachine.IBannerStateDelegateInvoker, Ralvato.Binding.Android")]
		void StateEmptyEntered ();

		[Register ("stateEmptyExit", "()V", "GetStateEmptyExitHandler:Com.Ralvato.Soma.Internal.Statemachine.IBannerStateDelegateInvoker, Ralvato.Binding.Android")]
		void StateEmptyExit ();

		/// <summary>
		/// The two close transitions are told apart only by their Ormma and NoOrmma names; neither
		/// carries any data.
		/// </summary>
		[Register ("transitionCloseNoOrmmaTriggered", "()V", "GetTransitionCloseNoOrmmaTriggeredHandler:Com.Ralvato.Soma.Internal.Statemachine.IBannerStateDelegateInvoker, Ralvato.Binding.Android")]
		void TransitionCloseNoOrmmaTriggered ();

		[Register ("transitionCloseOrmmaTriggered", "()V", "GetTransitionCloseOrmmaTriggeredHandler:Com.Ralvato.Soma.Internal.Statemachine.IBannerStateDelegateInvoker, Ralvato.Binding.Android")]
		void TransitionCloseOrmmaTriggered ();

		/// <summary>
		/// Display and expand are transition events, separate from the state Entered/Exit callbacks
		/// above.
		/// </summary>
		[Register ("transitionDisplayBannerTriggered", "()V", "GetTransitionDisplayBannerTriggeredHandler:Com.Ralvato.Soma.Internal.Statemachine.IBannerStateDelegateInvoker, Ralvato.Binding.Android")]
		void TransitionDisplayBannerTriggered ();

		/// <summary>
		/// Like every other method here, the expand transition passes nothing, so any details about
		/// the banner must be fetched elsewhere by the implementer.
		/// </summary>
		[Register ("transitionExpandBannerTriggered", "()V", "GetTransitionExpandBannerTriggeredHandler:Com.Ralvato.Soma.Internal.Statemachine.IBannerStateDelegateInvoker, Ralvato.Binding.Android")]
		void TransitionExpandBannerTriggered ();

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ralvato.soma.internal.statemachine']/interface[@name='LoadingStateDelegate']"
	[Register ("com/ralvato/soma/internal/statemachine/LoadingStateDelegate", "", "Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegateInvoker")]
	public interface ILoadingStateDelegate : IJavaObject, IDisposable
	{

		/// <summary>
		/// Loading is split into banner loading and XML loading, each with its own Entered/Exit
		/// pair.
		/// </summary>
		[Register ("stateBannerLoadingEntered", "()V", "GetStateBannerLoadingEnteredHandler:Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegateInvoker, Ralvato.Binding.Android")]
		void StateBannerLoadingEntered ();

		[Register ("stateBannerLoadingExit", "()V", "GetStateBannerLoadingExitHandler:Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegateInvoker, Ralvato.Binding.Android")]
		void StateBannerLoadingExit ();

		/// <summary>
		/// Blocked state pair; the transitions named to match it are
		/// TransitionBlockLoadingTriggered and TransitionUnblockLoadingTriggered.
		/// </summary>
		[Register ("stateBlockedEntered", "()V", "GetStateBlockedEnteredHandler:Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegateInvoker, Ralvato.Binding.Android")]
		void StateBlockedEntered ();

		[Register ("stateBlockedExit", "()V", "GetStateBlockedExitHandler:Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegateInvoker, Ralvato.Binding.Android")]
		void StateBlockedExit ();

		/// <summary>
		/// Idle state pair, reported through the same no-argument callbacks as the other loading
		/// states.
		/// </summary>
		[Register ("stateIdleEntered", "()V", "GetStateIdleEnteredHandler:Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegateInvoker, Ralvato.Binding.Android")]
		void StateIdleEntered ();

		[Register ("stateIdleExit", "()V", "GetStateIdleExitHandler:Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegateInvoker, Ralvato.Binding.Android")]
		void StateIdleExit ();

		/// <summary>
		/// XML loading state pair, kept separate from the banner loading pair above.
		/// </summary>
		[Register ("stateXmlLoadingEntered", "()V", "GetStateXmlLoadingEnteredHandler:Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegateInvoker, Ralvato.Binding.Android")]
		void StateXmlLoadingEntered ();

		[Register ("stateXmlLoadingExit", "()V", "GetStateXmlLoadingExitHandler:Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegateInvoker, Ralvato.Binding.Android")]
		void StateXmlLoadingExit ();

		/// <summary>
		/// Block and unblock are separate methods rather than one method with a flag.
		/// </summary>
		[Register ("transitionBlockLoadingTriggered", "()V", "GetTransitionBlockLoadingTriggeredHandler:Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegateInvoker, Ralvato.Binding.Android")]
		void TransitionBlockLoadingTriggered ();

		/// <summary>
		/// The error transition carries no error detail, because the ()V signature passes nothing.
		/// </summary>
		[Register ("transitionErrorLoadingTriggered", "()V", "GetTransitionErrorLoadingTriggeredHandler:Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegateInvoker, Ralvato.Binding.Android")]
		void TransitionErrorLoadingTriggered ();

		/// <summary>
		/// The finish transition likewise passes no result; an implementer must obtain any loaded
		/// content through other calls.
		/// </summary>
		[Register ("transitionFinishLoadingTriggered", "()V", "GetTransitionFinishLoadingTriggeredHandler:Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegateInvoker, Ralvato.Binding.Android")]
		void TransitionFinishLoadingTriggered ();

		/// <summary>
		/// The LoadBanner and LoadXml transitions mirror the BannerLoading and XmlLoading state
		/// pairs.
		/// </summary>
		[Register ("transitionLoadBannerTriggered", "()V", "GetTransitionLoadBannerTriggeredHandler:Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegateInvoker, Ralvato.Binding.Android")]
		void TransitionLoadBannerTriggered ();

		[Register ("transitionLoadXmlTriggered", "()V", "GetTransitionLoadXmlTriggeredHandler:Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegateInvoker, Ralvato.Binding.Android")]
		void TransitionLoadXmlTriggered ();

		/// <summary>
		/// Unblock transition, the counterpart of TransitionBlockLoadingTriggered.
		/// </summary>
		[Register ("transitionUnblockLoadingTriggered", "()V", "GetTransitionUnblockLoadingTriggeredHandler:Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegateInvoker, Ralvato.Binding.Android")]
		void TransitionUnblockLoadingTriggered ();

	}
}

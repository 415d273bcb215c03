/*
 * Turns Java listener callbacks into managed event-handler calls. IPlayAdsListenerImplementor
 * creates its own Java object. For each of the five callbacks, it invokes the matching handler
 * field with the stored sender and a new EventArgs wrapping the callback's argument. A callback
 * with no handler set does nothing. Each EventArgs class holds that one argument read-only as P0.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Dalrelia.Playads.Api {
	[global::Android.Runtime.Register ("mono/com/dalrelia/playads/api/PlayAdsListenerImplementor")]
	internal sealed class IPlayAdsListenerImplementor : global::Java.Lang.Object, IPlayAdsListener {
		object sender;

		/// <summary>
		/// Creates the Java object with its no-argument constructor in two steps and takes
		/// ownership of the local reference. The sender is kept only so it can be passed to the
		/// handlers.
		/// </summary>
		public IPlayAdsListenerImplementor (object sender) : 
				base (JNIEnv.StartCreateInstance ("mono/com/dalrelia/playads/api/PlayAdsListenerImplementor", "()V", new JValue [0]), JniHandleOwnership.TransferLocalRef)
		{
			JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V", new JValue [0]);
			this.sender = sender;
		}

		/// <summary>
		/// A public delegate field rather than an event; null means onCached is ignored. The other
		/// four handler fields follow the same rule.
		/// </summary>
		public EventHandler<Com.Dalrelia.Playads.Api.CachedEventArgs> OnCachedHandler; 

		public void OnCached (global::Com.Dalrelia.Playads.Api.PlayAdsType p0)
		{
			// The field is copied to a local first, so a handler removed on another thread between
			// the null check and the call cannot cause a null invocation.
			EventHandler<Com.Dalrelia.Playads.Api.CachedEventArgs> __handler = OnCachedHandler;
			if (__handler != null)
				__handler (this.sender, new Com.Dalrelia.Playads.Api.CachedEventArgs (p0));
		}

		public EventHandler<Com.Dalrelia.Playads.Api.ClosedEventArgs> OnClosedHandler; 

		public void OnClosed (global::Com.Dalrelia.Playads.Api.PlayAdsType p0)
		{
			EventHandler<Com.Dalrelia.Playads.Api.ClosedEventArgs> __handler = OnClosedHandler;
			if (__handler != null)
				__handler (this.sender, new Com.Dalrelia.Playads.Api.ClosedEventArgs (p0));
		}

		public EventHandler<Com.Dalrelia.Playads.Api.ErrorEventArgs> OnErrorHandler; 

		public void OnError (global::Java.Lang.Exception p0)
		{
			EventHandler<Com.Dalrelia.Playads.Api.ErrorEventArgs> __handler = OnErrorHandler;
			if (__handler != null)
				__handler (this.sender, new Com.Dalrelia.Playads.Api.ErrorEventArgs (p0));
		}

		public EventHandler<Com.Dalrelia.Playads.Api.ShownEventArgs> OnShownHandler; 

		public void OnShown (global::Com.Dalrelia.Playads.Api.PlayAdsType p0)
		{
			EventHandler<Com.Dalrelia.Playads.Api.ShownEventArgs> __handler = OnShownHandler;
			if (__handler != null)
				__handler (this.sender, new Com.Dalrelia.Playads.Api.ShownEventArgs (p0));
		}

		public EventHandler<Com.Dalrelia.Playads.Api.TappedEventArgs> OnTappedHandler; 

		public void OnTapped (global::Com.Dalrelia.Playads.Api.PlayAdsPromo p0)
		{
			EventHandler<Com.Dalrelia.Playads.Api.TappedEventArgs> __handler = OnTappedHandler;
			if (__handler != null)
				__handler (this.sender, new Com.Dalrelia.Playads.Api.TappedEventArgs (p0));
		}

		/// <summary>
		/// True only when all five handler fields are null. The value must not be null, since its
		/// fields are read directly.
		/// </summary>
		internal static bool __IsEmpty (IPlayAdsListenerImplementor value)
		{
			return value.OnCachedHandler == null && value.OnClosedHandler == null && value.OnErrorHandler == null && value.OnShownHandler == null && value.OnTappedHandler == null;
		}
	}

	#region Event Args

	/// <summary>
	/// Each of these argument classes stores the single callback argument from its constructor and
	/// exposes it only through the read-only P0 property.
	/// </summary>
	public class CachedEventArgs : global::System.EventArgs
	{

		public CachedEventArgs (global::Com.Dalrelia.Playads.Api.PlayAdsType p0)
		{
			this.p0 = p0;
		}

		global::Com.Dalrelia.Playads.Api.PlayAdsType p0;
		public global::Com.Dalrelia.Playads.Api.PlayAdsType P0 {
			get { return p0; }
		}
	}

	public class ClosedEventArgs : global::System.EventArgs
	{

		public ClosedEventArgs (global::Com.Dalrelia.Playads.Api.PlayAdsType p0)
		{
			this.p0 = p0;
		}

		global::Com.Dalrelia.Playads.Api.PlayAdsType p0;
		public global::Com.Dalrelia.Playads.Api.PlayAdsType P0 {
			get { return p0; }
		}
	}

	public class ErrorEventArgs : global::System.EventArgs
	{

		public ErrorEventArgs (global::Java.Lang.Exception p0)
		{
			this.p0 = p0;
		}

		global::Java.Lang.Exception p0;
		public global::Java.Lang.Exception P0 {
			get { return p0; }
		}
	}

	public class ShownEventArgs : global::System.EventArgs
	{

		public ShownEventArgs (global::Com.Dalrelia.Playads.Api.PlayAdsType p0)
		{
			this.p0 = p0;
		}

		global::Com.Dalrelia.Playads.Api.PlayAdsType p0;
		public global::Com.Dalrelia.Playads.Api.PlayAdsType P0 {
			get { return p0; }
		}
	}

	public class TappedEventArgs : global::System.EventArgs
	{

		public TappedEventArgs (global::Com.Dalrelia.Playads.Api.PlayAdsPromo p0)
		{
			this.p0 = p0;
		}

		global::Com.Dalrelia.Playads.Api.PlayAdsPromo p0;
		public global::Com.Dalrelia.Playads.Api.PlayAdsPromo P0 {
			get { return p0; }
		}
	}

	#endregion
}

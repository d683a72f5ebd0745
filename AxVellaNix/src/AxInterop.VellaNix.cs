/*
 * Defines small payload classes that each carry the values of one notification, and a set of
 * handler delegate types that pair a sender object with such a payload. A raiser builds a payload
 * through its constructor, which copies each argument into a public field, and then invokes a
 * delegate of the matching type; handlers read the fields back. None of the payload classes checks
 * or converts what it is given.
 */
namespace AxVellaNix
{
	/// <summary>
	/// Carries one integer as given: negative or out-of-range values pass through unchanged because
	/// the constructor does no clamping.
	/// </summary>
	public class _IPhoneEvents_OnSpeakerVolumeChangeEvent
	{
		/// <summary>
		/// Public and writable, so a handler may overwrite it; when several handlers are attached
		/// to one delegate, each receives the same instance and later handlers see the earlier
		/// change.
		/// </summary>
		public int volume;

		public _IPhoneEvents_OnSpeakerVolumeChangeEvent(int volume)
		{
			this.volume = volume;
		}
	}

	/// <summary>
	/// Same shape as the speaker volume payload, but a distinct type, so a method written for one
	/// cannot be bound to the other's handler delegate even though both hold a single int named
	/// volume.
	/// </summary>
	public class _IPhoneEvents_OnMicrophoneVolumeChangeEvent
	{
		public int volume;

		public _IPhoneEvents_OnMicrophoneVolumeChangeEvent(int volume)
		{
			this.volume = volume;
		}
	}

	/// <summary>
	/// Mirrors the volume payloads but names its field level; nothing here relates a level to a
	/// volume, and any int is stored as passed.
	/// </summary>
	public class _IPhoneEvents_OnSpeakerLevelChangedEvent
	{
		public int level;

		public _IPhoneEvents_OnSpeakerLevelChangedEvent(int level)
		{
			this.level = level;
		}
	}

	public class _IPhoneEvents_OnMicrophoneLevelChangedEvent
	{
		public int level;

		public _IPhoneEvents_OnMicrophoneLevelChangedEvent(int level)
		{
			this.level = level;
		}
	}

	/// <summary>
	/// The only shown payload with two values; both are copied in argument order, so swapping the
	/// arguments at a call site silently reverses old and new.
	/// </summary>
	public class _IPhoneEvents_OnCategoryRenamedEvent
	{
		public string oldName;
		public string newName;

		/// <summary>
		/// Null or empty strings are stored as given, and equal names are not rejected, so handlers
		/// must allow for each case.
		/// </summary>
		public _IPhoneEvents_OnCategoryRenamedEvent(string oldName, string newName)
		{
			this.oldName = oldName;
			this.newName = newName;
		}
	}

	/// <summary>
	/// Each delegate takes the raising object first and a payload second; the payload type fixes
	/// which methods can be bound, and a delegate may hold several handlers invoked in the order
	/// they were added.
	/// </summary>
	public delegate void _IPhoneEvents_OnAdornSipMessageEventHandler(object sender, _IPhoneEvents_OnAdornSipMessageEvent e);
	public delegate void _IPhoneEvents_OnBuddyListStatusEventHandler(object sender, _IPhoneEvents_OnBuddyListStatusEvent e);
	public delegate void _IPhoneEvents_OnBuddyPresenceChangedEventHandler(object sender, _IPhoneEvents_OnBuddyPresenceChangedEvent e);
	public delegate void _IPhoneEvents_OnCallDisconnectedEventHandler(object sender, _IPhoneEvents_OnCallDisconnectedEvent e);
	public delegate void _IPhoneEvents_OnCallStatusEventHandler(object sender, _IPhoneEvents_OnCallStatusEvent e);
	public delegate void _IPhoneEvents_OnCategoryAddedEventHandler(object sender, _IPhoneEvents_OnCategoryAddedEvent e);
	public delegate void _IPhoneEvents_OnCategoryRemovedEventHandler(object sender, _IPhoneEvents_OnCategoryRemovedEvent e);
	/// <summary>
	/// Handlers of this type receive oldName and newName exactly as the constructor stored them.
	/// </summary>
	public delegate void _IPhoneEvents_OnCategoryRenamedEventHandler(object sender, _IPhoneEvents_OnCategoryRenamedEvent e);
	public delegate void _IPhoneEvents_OnContactListStatusEventHandler(object sender, _IPhoneEvents_OnContactListStatusEvent e);
	public delegate void _IPhoneEvents_OnDhcpOptionsResultEventHandler(object sender, _IPhoneEvents_OnDhcpOptionsResultEvent e);
	public delegate void _IPhoneEvents_OnIncomingCallEventHandler(object sender, _IPhoneEvents_OnIncomingCallEvent e);
	public delegate void _IPhoneEvents_OnIncomingInstantMessageSessionEventHandler(object sender, _IPhoneEvents_OnIncomingInstantMessageSessionEvent e);
	public delegate void _IPhoneEvents_OnInstantMessageChatStatusEventHandler(object sender, _IPhoneEvents_OnInstantMessageChatStatusEvent e);
	public delegate void _IPhoneEvents_OnInstantMessageReceivedEventHandler(object sender, _IPhoneEvents_OnInstantMessageReceivedEvent e);
	public delegate void _IPhoneEvents_OnInstantMessageSendStatusEventHandler(object sender, _IPhoneEvents_OnInstantMessageSendStatusEvent e);
	public delegate void _IPhoneEvents_OnInstantMessageSessionClosedEventHandler(object sender, _IPhoneEvents_OnInstantMessageSessionClosedEvent e);
	public delegate void _IPhoneEvents_OnInstantMessageSessionStatusEventHandler(object sender, _IPhoneEvents_OnInstantMessageSessionStatusEvent e);
	public delegate void _IPhoneEvents_OnLicenseStateEventHandler(object sender, _IPhoneEvents_OnLicenseStateEvent e);
	public delegate void _IPhoneEvents_OnMessageWaitingNotificationEventHandler(object sender, _IPhoneEvents_OnMessageWaitingNotificationEvent e);
	public delegate void _IPhoneEvents_OnMessageWaitingSubscriptionErrorEventHandler(object sender, _IPhoneEvents_OnMessageWaitingSubscriptionErrorEvent e);
	public delegate void _IPhoneEvents_OnMicrophoneLevelChangedEventHandler(object sender, _IPhoneEvents_OnMicrophoneLevelChangedEvent e);
	public delegate void _IPhoneEvents_OnMicrophoneVolumeChangeEventHandler(object sender, _IPhoneEvents_OnMicrophoneVolumeChangeEvent e);
	public delegate void _IPhoneEvents_OnNetworkStatusEventHandler(object sender, _IPhoneEvents_OnNetworkStatusEvent e);
	public delegate void _IPhoneEvents_OnNewPresenceSubscriptionRequestEventHandler(object sender, _IPhoneEvents_OnNewPresenceSubscriptionRequestEvent e);
	public delegate void _IPhoneEvents_OnPrivacyRuleStatusEventHandler(object sender, _IPhoneEvents_OnPrivacyRuleStatusEvent e);
	public delegate void _IPhoneEvents_OnProvisioningResultEventHandler(object sender, _IPhoneEvents_OnProvisioningResultEvent e);
	public delegate void _IPhoneEvents_OnRequestToChangeCallOptionsEventHandler(object sender, _IPhoneEvents_OnRequestToChangeCallOptionsEvent e);
	public delegate void _IPhoneEvents_OnSpeakerLevelChangedEventHandler(object sender, _IPhoneEvents_OnSpeakerLevelChangedEvent e);
	/// <summary>
	/// Because the payload field is mutable, a handler that wants to keep the volume should copy
	/// the int rather than hold the payload reference.
	/// </summary>
	public delegate void _IPhoneEvents_OnSpeakerVolumeChangeEventHandler(object sender, _IPhoneEvents_OnSpeakerVolumeChangeEvent e);
	public delegate void _IPhoneEvents_OnTransferAcceptedEventHandler(object sender, _IPhoneEvents_OnTransferAcceptedEvent e);
	public delegate void _IPhoneEvents_OnTransferRequestEventHandler(object sender, _IPhoneEvents_OnTransferRequestEvent e);
}

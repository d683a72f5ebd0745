/*
 * Declares managed bindings for a COM component. The runtime routes every call on these
 * interfaces, and on the creatable PhoneClass, to the underlying COM object, with strings
 * marshaled as BSTRs. Objects pass from one interface to another. ISipSignal hands out an
 * ISipMessage. ISoundClipList yields ISoundClip objects, which ISpeaker.Play accepts and answers
 * with a token that ISpeaker.Stop takes back. IVideoCodecList yields IVideoCodec entries. The
 * declaration order and DispId values must match what the component exposes, because early-bound
 * calls use vtable slots and late-bound calls use the dispatch IDs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VellaNix
{
	/// <summary>
	/// Dual interface: calls can go through the vtable in declaration order or through IDispatch by
	/// DispId, so reordering members or changing IDs breaks one path or the other. FNonExtensible
	/// means no members are added at run time.
	/// </summary>
	[ComImport, Guid("47422E59-44D3-4C00-B228-C3C17CEECA78"), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface ISettings
	{
		/// <summary>
		/// IndexerName exposes the C# indexer under the name Value, and DispId 0 makes it the
		/// default dispatch member, so late-bound callers can write settings[field] directly.
		/// </summary>
		[IndexerName("Value")]
		[DispId(0)]
		string this[[In][MarshalAs(UnmanagedType.BStr)] string Field]
		{
			// The getter and the setter share DispId 0; IDispatch tells them apart by invoke kind
			// (property get versus property put), so the two IDs must stay equal.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
			DispId(0), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
			DispId(0), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Unlike the indexer setter, this takes two flags. When a C# caller omits them, the
		/// compiler fills in Persist = true and Encrypted = false at the call site, so the
		/// component always receives explicit values.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1)]
		void SetValueEx([In][MarshalAs(UnmanagedType.BStr)] string Field, [In][MarshalAs(UnmanagedType.BStr)] string Value, [In]bool Persist = true, [In]bool Encrypted = false);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(2)]
		bool Exists([In][MarshalAs(UnmanagedType.BStr)] string Field);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(3)]
		void Apply();

		/// <summary>
		/// Persist defaults to true here as in SetValueEx; the caller's compiler inserts that value
		/// when the argument is left out.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(4)]
		void LoadFromString([In][MarshalAs(UnmanagedType.BStr)] string Value, [In]bool Persist = true);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(5)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string SaveToString();

		/// <summary>
		/// Takes another ISettings object marshaled as a COM interface pointer, so any object
		/// implementing this interface can be passed, not only managed instances.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(6)]
		void Merge([In][MarshalAs(UnmanagedType.Interface)] ISettings Value);
	}

	/// <summary>
	/// Read-only Content plus a header indexer exposed under the name Header; both accessors of the
	/// indexer share DispId 2, following the same get/put pairing as ISettings.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("83C88AF7-F642-405B-824E-09ACAE548831")]
	public interface ISipMessage
	{
		[DispId(1)]
		string Content
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
			DispId(1), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// The Field string selects the header; the setter writes back through the same dispatch ID
		/// with an input-only BSTR parameter.
		/// </summary>
		[IndexerName("Header")]
		[DispId(2)]
		string this[[In][MarshalAs(UnmanagedType.BStr)] string Field]
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
			DispId(2), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
			DispId(2), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}
	}

	/// <summary>
	/// Read-only view of a signal: the response flag, code and reason, and the attached message.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("CCD76CB3-3EB2-41C8-8ACC-5C501B101F2C")]
	public interface ISipSignal
	{
		[DispId(1)]
		bool IsResponse
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
			DispId(1)]
			get;
		}

		[DispId(2)]
		int ResponseCode
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
			DispId(2)]
			get;
		}

		[DispId(3)]
		string ResponseReason
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
			DispId(3)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Returns the ISipMessage interface, whose Content and Header members give the message
		/// text and its headers.
		/// </summary>
		[DispId(4)]
		ISipMessage SipMessage
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
			DispId(4)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}

	/// <summary>
	/// Clip objects as held in an ISoundClipList and handed to ISpeaker.Play.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("E3C5A673-E5CC-4039-A63C-223DB56A2378")]
	public interface ISoundClip
	{
		[DispId(1)]
		string Name
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
			DispId(1)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(2)]
		ESoundClipType Type
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
			DispId(2)]
			get;
		}

		/// <summary>
		/// The only writable property on a clip; Name and Type have getters only.
		/// </summary>
		[DispId(3)]
		EPlayMode PlayMode
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
			DispId(3)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
			DispId(3)]
			[param: In]
			set;
		}

		/// <summary>
		/// The file name is passed as a BSTR; any failure the component reports as an HRESULT
		/// surfaces in .NET as an exception, since no member here uses PreserveSig.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(4)]
		void LoadFromFile([In][MarshalAs(UnmanagedType.BStr)] string FileName);
	}

	/// <summary>
	/// Enumerable collection of clips, usable with foreach through the DISPID_NEWENUM member below,
	/// or by index with Count.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("A0F54599-2E04-41E1-BD17-A32D6367A4CE")]
	public interface ISoundClipList : System.Collections.IEnumerable
	{
		/// <summary>
		/// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler wraps the COM
		/// IEnumVARIANT in a .NET IEnumerator, and `new` hides IEnumerable.GetEnumerator so foreach
		/// binds to this member.
		/// </summary>
		[DispId(-4), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable),
		MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// Integer-indexed default member (DispId 0) returning an ISoundClip interface pointer; the
		/// index range is set by the component, with Count giving the number of items.
		/// </summary>
		[DispId(0)]
		ISoundClip this[[In] int Index]
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
			DispId(0), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
			DispId(1), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
			get;
		}

		/// <summary>
		/// Takes no arguments and returns an ISoundClip, so the caller sets up the returned clip
		/// afterwards, for example with LoadFromFile and PlayMode.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ISoundClip Add();

		/// <summary>
		/// Takes the clip object itself, not an index, as an interface pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(3)]
		void Delete([In][MarshalAs(UnmanagedType.Interface)] ISoundClip SoundClip);

		/// <summary>
		/// Looks up a clip by its ESoundClipType value and returns it as an ISoundClip.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ISoundClip FindByType([In]ESoundClipType SoundClipType);
	}

	/// <summary>
	/// Volume and Mute are read/write properties, each with a getter and setter that share one
	/// DispId.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("B892A003-17DD-4E7A-9DC2-E97DBFEB1163")]
	public interface ISpeaker
	{
		/// <summary>
		/// Plain 32-bit integer with no range check on the managed side; any limits are applied by
		/// the component.
		/// </summary>
		[DispId(1)]
		int Volume
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
			DispId(1)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
			DispId(1)]
			[param: In]
			set;
		}

		[DispId(2)]
		bool Mute
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
			DispId(2)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
			DispId(2)]
			[param: In]
			set;
		}

		/// <summary>
		/// Returns an ISoundClipToken for this one playback. Keep the token, because Stop needs it
		/// to end that playback. Loop defaults to false when omitted.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ISoundClipToken Play([In][MarshalAs(UnmanagedType.Interface)] ISoundClip SoundClip, [In]bool Loop = false);

		/// <summary>
		/// Takes the token returned by Play rather than the clip, so a caller that dropped the
		/// token has no handle to pass here.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(4)]
		void Stop([In][MarshalAs(UnmanagedType.Interface)] ISoundClipToken SoundClipToken);
	}

	/// <summary>
	/// Enumerable list of strings with Add and Clear. Enumeration uses the same DISPID_NEWENUM
	/// marshaling as ISoundClipList.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("81126448-24C5-4FCE-AFCA-55310B195320")]
	public interface IStringList : System.Collections.IEnumerable
	{
		/// <summary>
		/// Exposes the COM enumerator as a .NET IEnumerator so foreach yields the list's entries.
		/// </summary>
		[DispId(-4), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable),
		MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(2)]
		void Add([In][MarshalAs(UnmanagedType.BStr)] string Value);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(3)]
		void Clear();
	}

	/// <summary>
	/// Read-only details (protocol type, address, display name, invite text) plus Accept and
	/// Reject.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("70444F6C-025D-4DD9-A226-5D5922B4A6ED")]
	public interface ISubscriptionRequest
	{
		[DispId(1)]
		EProtocolType Type
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
			DispId(1)]
			get;
		}

		[DispId(2)]
		string Address
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
			DispId(2)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(3)]
		string DisplayName
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
			DispId(3)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(4)]
		string InviteMessage
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
			DispId(4)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// applyToIMToo defaults to false at the call site. Reject below takes the same flag with
		/// the same default.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(5)]
		void Accept([In] bool applyToIMToo = false);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(6)]
		void Reject([In] bool applyToIMToo = false);
	}

	/// <summary>
	/// Every getter is flagged FNonBrowsable, which hides it from type-library browsers but leaves
	/// it fully callable.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("86A9FB97-C35C-4BD2-8499-3D495607831B")]
	public interface ITransferRequest
	{
		/// <summary>
		/// Display name and address of the transfer target, each returned as a BSTR.
		/// </summary>
		[DispId(1)]
		string TargetDisplayName
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
			DispId(1), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(2)]
		string TargetAddress
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
			DispId(2), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(3)]
		bool IsAttended
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
			DispId(3), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
			get;
		}

		[DispId(4)]
		bool AmITarget
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
			DispId(4), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
			get;
		}

		/// <summary>
		/// Proposed audio and video modes are EConnectivityMode values read from the request; this
		/// interface has no setters for them.
		/// </summary>
		[DispId(5)]
		EConnectivityMode ProposedAudioMode
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
			DispId(5), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
			get;
		}

		[DispId(6)]
		EConnectivityMode ProposedVideoMode
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
			DispId(6), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
			get;
		}
	}

	/// <summary>
	/// Read-only codec description. Enable has no setter here; PhoneClass.EnableVideoCodec takes a
	/// codec name and a flag instead.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("57F4BBC8-E2A3-4679-AEF7-332DF48DC4EF")]
	public interface IVideoCodec
	{
		/// <summary>
		/// Boolean properties on these dual interfaces marshal as VARIANT_BOOL by default in COM
		/// interop.
		/// </summary>
		[DispId(1)]
		bool Enable
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
			DispId(1)]
			get;
		}

		[DispId(2)]
		string Name
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
			DispId(2)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// CpuUsage and PictureQuality are unsigned 32-bit values, so they can never be negative on
		/// the managed side.
		/// </summary>
		[DispId(3)]
		uint CpuUsage
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
			DispId(3)]
			get;
		}

		[DispId(4)]
		uint PictureQuality
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
			DispId(4)]
			get;
		}
	}

	/// <summary>
	/// Collection of IVideoCodec entries with enumeration, an integer indexer and Count, laid out
	/// like ISoundClipList but without Add, Delete or lookup.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("2961F256-9760-4861-9612-65C3924DDCEB")]
	public interface IVideoCodecList : System.Collections.IEnumerable
	{
		[DispId(-4), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable),
		MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// Default member (DispId 0) taking an integer index and returning an IVideoCodec interface
		/// pointer.
		/// </summary>
		[DispId(0)]
		IVideoCodec this[[In] int Index]
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
			DispId(0), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
			DispId(1), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
			get;
		}
	}

	/// <summary>
	/// Play takes width, height and frame rate as plain integers; Active reports the current state
	/// through a read-only getter.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("71317814-1B94-4DF9-94CA-D3FF17836F42")]
	public interface IVideoControl
	{
		/// <summary>
		/// All three arguments are required, and the managed side applies no defaults or range
		/// checks.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1)]
		void Play([In] int Width, [In] int Height, [In] int FrameRate);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(2)]
		void Stop();

		[DispId(3)]
		bool Active
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
			DispId(3)]
			get;
		}
	}

	[ComImport, Guid("A841BF4A-F679-4BF2-AE56-325D724107B4"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("VellaNix._IPhoneEvents\0\0")]
	public partial class PhoneClass : IPhone, Phone, _IPhoneEvents_Event
	{
		/// <summary>
		/// Each method is `virtual extern` with no body; the runtime forwards the call to the COM
		/// coclass, and its DispId must match the dispatch ID of the corresponding interface
		/// member.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1)]
		public virtual extern void Start();

		/// <summary>
		/// Time is optional: callers that omit it compile in 13, which is passed unchanged to the
		/// component.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(2)]
		public virtual extern void Stop([In] int Time = 13);

		/// <summary>
		/// Takes the tone to start and a flag selecting playback on the speaker. StopDTMF takes the
		/// same EDTMFTone value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(14)]
		public virtual extern void StartDTMF([In] EDTMFTone Tone, [In] bool PlayOnSpeaker);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(15)]
		public virtual extern void StopDTMF([In] EDTMFTone Tone);

		/// <summary>
		/// Width, Height and FrameRate are 16-bit shorts that default to 0 when omitted, and the
		/// zeros are passed to the component as given.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(20)]
		public virtual extern void StartRecording([In][MarshalAs(UnmanagedType.BStr)] string Path, [In] short Width = 0, [In] short Height = 0, [In] short FrameRate = 0);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(21)]
		public virtual extern void StopRecording();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(24)]
		public virtual extern void EnableSpeakerPhone([In] bool Value);

		/// <summary>
		/// MBSize defaults to 100 and Files to 3 when the caller leaves them out.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(25)]
		public virtual extern void StartLogging([In][MarshalAs(UnmanagedType.BStr)] string FileName, [In] int MBSize = 100, [In] short Files = 3);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(26)]
		public virtual extern void StopLogging();

		/// <summary>
		/// A separate entry point from Start, with its own dispatch ID 30.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(30)]
		public virtual extern void AsynStart();

		/// <summary>
		/// Codecs are chosen by name string here; EnableVideoCodec below follows the same
		/// name-plus-flag pattern.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(33)]
		public virtual extern void EnableAudioCodec([In][MarshalAs(UnmanagedType.BStr)] string CodecName, [In] bool Value);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(34)]
		public virtual extern void EnableVideoCodec([In][MarshalAs(UnmanagedType.BStr)] string CodecName, [In] bool Value);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(35)]
		public virtual extern void EnableSIPMessageAdornment([In] bool Value);

		/// <summary>
		/// A media-file problem is reported through the ErrorCode out parameter, so the caller must
		/// check it; an HRESULT failure would still raise an exception. LoopClip and SendToSpeaker
		/// both default to true.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(36)]
		public virtual extern void StartStreamingSoundClip([In][MarshalAs(UnmanagedType.BStr)] string Path, out EMediaFileError ErrorCode, [In] bool LoopClip = true, [In] bool SendToSpeaker = true);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(37)]
		public virtual extern void StopStreamingSoundClip();

		/// <summary>
		/// Takes no arguments and returns nothing; any failure surfaces as an exception from the
		/// interop call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(38)]
		public virtual extern void Initialize();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(39)]
		public virtual extern void SetLicenseDirectory([In][MarshalAs(UnmanagedType.BStr)] string Directory);

		/// <summary>
		/// The key is passed as a BSTR to the component.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(40)]
		public virtual extern void SetLicenseKey([In][MarshalAs(UnmanagedType.BStr)] string Key);
	}
}

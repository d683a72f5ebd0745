/*
 * Client-side calls for a set of SOAP operations, each offered in a blocking form and an
 * event-based asynchronous form. The blocking form passes its one request object to Invoke, which
 * serializes it as the bare document-literal body, adds the session and gwTrace headers read from
 * this instance, waits for the reply and casts the first returned value to the matching response
 * type. The asynchronous form creates one SendOrPostCallback per operation on first use, keeps it
 * in a field for later calls, and starts InvokeAsync. When the call finishes, the matching
 * On...OperationCompleted handler unpacks InvokeCompletedEventArgs and raises that operation's
 * typed completion notification, or drops the result if nothing is attached. The operation name
 * given to Invoke and InvokeAsync comes from eRBOVaylL with a numeric key rather than from a
 * string literal.
 */
using GWConnect2;
using global::System;
using global::System.ComponentModel;
using global::System.Web.Services;
using global::System.Web.Services.Description;
using global::System.Web.Services.Protocols;
using global::System.Xml.Serialization;

namespace GWConnect2.WebReference
{
	public partial class GroupWiseBinding : SoapHttpClientProtocol
	{
		/// <summary>
		/// Starts the share-accept call without blocking. The caller gets the outcome only through
		/// acceptShareRequestCompleted. userState is handed back unchanged in the completion
		/// arguments, so callers can tell overlapping calls apart, and it is the value CancelAsync
		/// takes to cancel this call.
		/// </summary>
		public void acceptShareRequestAsync(acceptShareRequest acceptShareRequest1, object userState)
		{
			// The callback is built only on the first asynchronous call and then kept in the
			// field. For example, two calls in a row: the first finds null and creates the
			// delegate, the second reuses it, and both completions are routed to
			// OnacceptShareRequestOperationCompleted.
			if ((acceptShareRequestOperationCompleted == null))
			{
				acceptShareRequestOperationCompleted = new System.Threading.SendOrPostCallback(OnacceptShareRequestOperationCompleted);
			}
			// InvokeAsync captures the caller's synchronization context when the call starts, so
			// the completion callback is posted back to that context (for example a UI thread)
			// rather than run on a network thread. The name from eRBOVaylL must match a method of
			// this class that carries SOAP attributes, because those attributes drive
			// serialization.
			InvokeAsync(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(4874), new object[] {
						acceptShareRequest1}, acceptShareRequestOperationCompleted, userState);
		}
		/// <summary>
		/// Runs in the caller's captured context once the exchange ends, whether it succeeded,
		/// failed or was cancelled. It turns the untyped callback argument into the
		/// operation-specific event arguments.
		/// </summary>
		private void OnacceptShareRequestOperationCompleted(object arg)
		{
			// With no subscriber the reply, or any error, is silently discarded. Nothing is stored
			// for later retrieval.
			if ((this.acceptShareRequestCompleted != null))
			{
				// The callback argument is always the InvokeCompletedEventArgs built by the base
				// class, so the cast cannot fail for calls started by acceptShareRequestAsync.
				InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
				// Results, Error, Cancelled and UserState are copied into the typed arguments. A
				// handler must check Error and Cancelled before reading the result, because
				// Results holds no reply when the call failed.
				this.acceptShareRequestCompleted(this, new acceptShareRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		/// <summary>
		/// The two header attributes name members of this class whose values are written into the
		/// SOAP header of every addItem call. Whatever they hold at the moment of the call is sent.
		/// Their order among the attributes has no effect, and later methods list them in different
		/// orders.
		/// </summary>
		[global::System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
		[global::System.Web.Services.Protocols.SoapHeaderAttribute("session")]
		[global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("addItemRequest", Use = global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = global::System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: global::System.Xml.Serialization.XmlElementAttribute("addItemResponse", Namespace = "http://schemas.novell.com/2005/01/GroupWise/methods")]
		public addItemResponse addItemRequest([global::System.Xml.Serialization.XmlElementAttribute("addItemRequest", Namespace = "http://schemas.novell.com/2005/01/GroupWise/methods")] addItemRequest addItemRequest1)
		{
			// With the Bare parameter style the request object itself becomes the body element
			// addItemRequest in the methods namespace, with no extra wrapper. With Literal use, no
			// SOAP encoding type attributes are added.
			object[] results = this.Invoke(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(4914), new object[] {
						addItemRequest1});
			// Invoke returns the return value first, followed by any out parameters. This
			// operation has none, so index 0 holds the deserialized addItemResponse.
			return ((addItemResponse)(results[0]));
		}

		/// <summary>
		/// Shorthand for the overload below with a null userState. Calls made this way cannot be
		/// told apart by state in the completion event.
		/// </summary>
		public void addItemRequestAsync(addItemRequest addItemRequest1)
		{
			this.addItemRequestAsync(addItemRequest1, null);
		}

		/// <summary>
		/// Same lazy callback setup as acceptShareRequestAsync, but bound to the addItem completion
		/// field and handler. The request is not copied here, so changes made to addItemRequest1
		/// before it is serialized may be sent.
		/// </summary>
		public void addItemRequestAsync(addItemRequest addItemRequest1, object userState)
		{
			if ((this.addItemRequestOperationCompleted == null))
			{
				this.addItemRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddItemRequestOperationCompleted);
			}
			// The key given to eRBOVaylL differs from the one in the blocking addItemRequest call.
			// Both must yield the name of a method on this class that has SOAP attributes, or
			// InvokeAsync cannot find how to serialize the call.
			this.InvokeAsync(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(4946), new object[] {
						addItemRequest1}, this.addItemRequestOperationCompleted, userState);
		}

		/// <summary>
		/// Translates the generic completion into addItemRequestCompletedEventArgs and raises
		/// addItemRequestCompleted. A null subscriber list ends the call quietly.
		/// </summary>
		private void OnaddItemRequestOperationCompleted(object arg)
		{
			if ((this.addItemRequestCompleted != null))
			{
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// The handler receives this instance as sender, so one handler can serve several
				// proxy objects and still tell them apart.
				this.addItemRequestCompleted(this, new GWConnect2.WebReference.addItemRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <summary>
		/// Sends several items in one request. The header and serialization attributes follow the
		/// same pattern as addItemRequest, only with the addItems element names.
		/// </summary>
		[global::System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
		[global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("addItemsRequest", Use = global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = global::System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[global::System.Web.Services.Protocols.SoapHeaderAttribute("session")]
		[return: global::System.Xml.Serialization.XmlElementAttribute("addItemsResponse", Namespace = "http://schemas.novell.com/2005/01/GroupWise/methods")]
		public addItemsResponse addItemsRequest([global::System.Xml.Serialization.XmlElementAttribute("addItemsRequest", Namespace = "http://schemas.novell.com/2005/01/GroupWise/methods")] addItemsRequest addItemsRequest1)
		{
			// A failed call throws instead of returning, so callers that batch items should expect
			// the whole call to fail as one unit on the client side.
			object[] results = this.Invoke(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(4978), new object[] {
						addItemsRequest1});
			// As with every blocking call here, the cast expects the reply element
			// addItemsResponse. A reply with any other root would already have failed inside
			// Invoke during deserialization.
			return ((addItemsResponse)(results[0]));
		}

		/// <summary>
		/// Passes a null userState, the same as the one-argument form of the other operations.
		/// </summary>
		public void addItemsRequestAsync(addItemsRequest addItemsRequest1)
		{
			this.addItemsRequestAsync(addItemsRequest1, null);
		}

		public void addItemsRequestAsync(addItemsRequest addItemsRequest1, object userState)
		{
			// The field is shared by every asynchronous addItems call on this instance. Creating
			// it once avoids a new delegate per call, and the handler it points to stays the same.
			if ((this.addItemsRequestOperationCompleted == null))
			{
				this.addItemsRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddItemsRequestOperationCompleted);
			}
			// Completion for this call flows to OnaddItemsRequestOperationCompleted through the
			// callback stored just above.
			this.InvokeAsync(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(5012), new object[] {
						addItemsRequest1}, this.addItemsRequestOperationCompleted, userState);
		}

		/// <summary>
		/// Raises addItemsRequestCompleted with the copied result, error, cancel flag and user
		/// state.
		/// </summary>
		private void OnaddItemsRequestOperationCompleted(object arg)
		{
			if ((this.addItemsRequestCompleted != null))
			{
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.addItemsRequestCompleted(this, new GWConnect2.WebReference.addItemsRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <summary>
		/// Adds members through the same header pair as the other operations. Only the request,
		/// reply element names and operation key differ from the pattern above.
		/// </summary>
		[global::System.Web.Services.Protocols.SoapHeaderAttribute("session")]
		[global::System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
		[global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("addMembersRequest", Use = global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = global::System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: global::System.Xml.Serialization.XmlElementAttribute("addMembersResponse", Namespace = "http://schemas.novell.com/2005/01/GroupWise/methods")]
		public addMembersResponse addMembersRequest([global::System.Xml.Serialization.XmlElementAttribute("addMembersRequest", Namespace = "http://schemas.novell.com/2005/01/GroupWise/methods")] addMembersRequest addMembersRequest1)
		{
			// Serializes addMembersRequest1 as the body and blocks for the reply. A null argument
			// is still put into the parameter array, and how it is sent is left to the SOAP
			// serializer.
			object[] results = this.Invoke(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(5046), new object[] {
						addMembersRequest1});
			// The one return value is read from index 0 and cast to addMembersResponse.
			return ((addMembersResponse)(results[0]));
		}

		/// <summary>
		/// Forwards with a null userState.
		/// </summary>
		public void addMembersRequestAsync(addMembersRequest addMembersRequest1)
		{
			this.addMembersRequestAsync(addMembersRequest1, null);
		}

		public void addMembersRequestAsync(addMembersRequest addMembersRequest1, object userState)
		{
			// The callback is built once per instance and kept in
			// addMembersRequestOperationCompleted for every later addMembers asynchronous call.
			if ((this.addMembersRequestOperationCompleted == null))
			{
				this.addMembersRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddMembersRequestOperationCompleted);
			}
			// Starts the call and returns at once. The outcome arrives only through
			// addMembersRequestCompleted.
			this.InvokeAsync(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(5084), new object[] {
						addMembersRequest1}, this.addMembersRequestOperationCompleted, userState);
		}

		/// <summary>
		/// Unpacks the base completion arguments for the addMembers operation.
		/// </summary>
		private void OnaddMembersRequestOperationCompleted(object arg)
		{
			if ((this.addMembersRequestCompleted != null))
			{
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Wraps the four completion values in addMembersRequestCompletedEventArgs before
				// raising the event.
				this.addMembersRequestCompleted(this, new GWConnect2.WebReference.addMembersRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <summary>
		/// Blocking archive call. It has the same header and bare document-literal shape as the
		/// calls above.
		/// </summary>
		[global::System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
		[global::System.Web.Services.Protocols.SoapHeaderAttribute("session")]
		[global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("archiveRequest", Use = global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = global::System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: global::System.Xml.Serialization.XmlElementAttribute("archiveResponse", Namespace = "http://schemas.novell.com/2005/01/GroupWise/methods")]
		public archiveResponse archiveRequest([global::System.Xml.Serialization.XmlElementAttribute("archiveRequest", Namespace = "http://schemas.novell.com/2005/01/GroupWise/methods")] archiveRequest archiveRequest1)
		{
			// The archive request object is sent as the body element archiveRequest. The reply
			// element archiveResponse is mapped back by the return attribute.
			object[] results = this.Invoke(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(5122), new object[] {
						archiveRequest1});
			// Index 0 holds the deserialized archiveResponse.
			return ((archiveResponse)(results[0]));
		}

		/// <summary>
		/// Forwards with a null userState.
		/// </summary>
		public void archiveRequestAsync(archiveRequest archiveRequest1)
		{
			this.archiveRequestAsync(archiveRequest1, null);
		}

		public void archiveRequestAsync(archiveRequest archiveRequest1, object userState)
		{
			// First use creates the archive completion callback. Later calls reuse the stored
			// delegate.
			if ((this.archiveRequestOperationCompleted == null))
			{
				this.archiveRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnarchiveRequestOperationCompleted);
			}
			// The caller's context is captured here, so archiveRequestCompleted is raised on the
			// thread or context that started the call.
			this.InvokeAsync(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(5154), new object[] {
						archiveRequest1}, this.archiveRequestOperationCompleted, userState);
		}

		/// <summary>
		/// Routes the archive completion to its typed event only when a handler is attached.
		/// </summary>
		private void OnarchiveRequestOperationCompleted(object arg)
		{
			if ((this.archiveRequestCompleted != null))
			{
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// A cancelled or failed archive call still raises the event, with Cancelled or
				// Error set instead of a usable result.
				this.archiveRequestCompleted(this, new GWConnect2.WebReference.archiveRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <summary>
		/// Closes a free/busy session. This call also sends the session and gwTrace headers, so the
		/// header members must still hold valid values when it is made.
		/// </summary>
		[global::System.Web.Services.Protocols.SoapHeaderAttribute("session")]
		[global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("closeFreeBusySessionRequest", Use = global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = global::System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[global::System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
		[return: global::System.Xml.Serialization.XmlElementAttribute("closeFreeBusySessionResponse", Namespace = "http://schemas.novell.com/2005/01/GroupWise/methods")]
		public closeFreeBusySessionResponse closeFreeBusySessionRequest([global::System.Xml.Serialization.XmlElementAttribute("closeFreeBusySessionRequest", Namespace = "http://schemas.novell.com/2005/01/GroupWise/methods")] closeFreeBusySessionRequest closeFreeBusySessionRequest1)
		{
			// Blocks until the close reply or an exception.
			object[] results = this.Invoke(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(5186), new object[] {
						closeFreeBusySessionRequest1});
			// Casts the first result to closeFreeBusySessionResponse.
			return ((closeFreeBusySessionResponse)(results[0]));
		}

		/// <summary>
		/// Forwards with a null userState.
		/// </summary>
		public void closeFreeBusySessionRequestAsync(closeFreeBusySessionRequest closeFreeBusySessionRequest1)
		{
			this.closeFreeBusySessionRequestAsync(closeFreeBusySessionRequest1, null);
		}

		public void closeFreeBusySessionRequestAsync(closeFreeBusySessionRequest closeFreeBusySessionRequest1, object userState)
		{
			// Lazily creates the callback for closing free/busy sessions. It stays stored for the
			// lifetime of this instance.
			if ((this.closeFreeBusySessionRequestOperationCompleted == null))
			{
				this.closeFreeBusySessionRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OncloseFreeBusySessionRequestOperationCompleted);
			}
			// Starts the close asynchronously, with completion routed to
			// OncloseFreeBusySessionRequestOperationCompleted.
			this.InvokeAsync(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(5244), new object[] {
						closeFreeBusySessionRequest1}, this.closeFreeBusySessionRequestOperationCompleted, userState);
		}

		/// <summary>
		/// Raises closeFreeBusySessionRequestCompleted if anything is subscribed. Otherwise the
		/// result is discarded.
		/// </summary>
		private void OncloseFreeBusySessionRequestOperationCompleted(object arg)
		{
			if ((this.closeFreeBusySessionRequestCompleted != null))
			{
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// The user state passed to the two-argument async overload comes back here
				// unchanged.
				this.closeFreeBusySessionRequestCompleted(this, new GWConnect2.WebReference.closeFreeBusySessionRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <summary>
		/// The return attribute appears among the header attributes here. Attribute order does not
		/// change how the completeRequest call is serialized.
		/// </summary>
		[global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("completeRequest", Use = global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = global::System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[global::System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
		[return: global::System.Xml.Serialization.XmlElementAttribute("completeResponse", Namespace = "http://schemas.novell.com/2005/01/GroupWise/methods")]
		[global::System.Web.Services.Protocols.SoapHeaderAttribute("session")]
		public completeResponse completeRequest([global::System.Xml.Serialization.XmlElementAttribute("completeRequest", Namespace = "http://schemas.novell.com/2005/01/GroupWise/methods")] completeRequest completeRequest1)
		{
			// Serializes completeRequest1 as the body element completeRequest and waits for
			// completeResponse.
			object[] results = this.Invoke(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(5302), new object[] {
						completeRequest1});
			// Returns the first, and only, result as completeResponse.
			return ((completeResponse)(results[0]));
		}

		/// <summary>
		/// Forwards with a null userState.
		/// </summary>
		public void completeRequestAsync(completeRequest completeRequest1)
		{
			this.completeRequestAsync(completeRequest1, null);
		}

		public void completeRequestAsync(completeRequest completeRequest1, object userState)
		{
			// One delegate per instance, created on first use.
			if ((this.completeRequestOperationCompleted == null))
			{
				this.completeRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OncompleteRequestOperationCompleted);
			}
			// Starts the complete operation without blocking. The result surfaces through
			// completeRequestCompleted.
			this.InvokeAsync(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(5336), new object[] {
						completeRequest1}, this.completeRequestOperationCompleted, userState);
		}

		/// <summary>
		/// Converts the generic completion into completeRequestCompletedEventArgs.
		/// </summary>
		private void OncompleteRequestOperationCompleted(object arg)
		{
			if ((this.completeRequestCompleted != null))
			{
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Sender is this proxy instance. The event arguments carry result, error, cancel
				// flag and user state.
				this.completeRequestCompleted(this, new GWConnect2.WebReference.completeRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <summary>
		/// Creates a server-side cursor. The reply is returned as createCursorResponse for the
		/// caller to inspect.
		/// </summary>
		[global::System.Web.Services.Protocols.SoapHeaderAttribute("session")]
		[global::System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
		[global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("createCursorRequest", Use = global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = global::System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: global::System.Xml.Serialization.XmlElementAttribute("createCursorResponse", Namespace = "http://schemas.novell.com/2005/01/GroupWise/methods")]
		public createCursorResponse createCursorRequest([global::System.Xml.Serialization.XmlElementAttribute("createCursorRequest", Namespace = "http://schemas.novell.com/2005/01/GroupWise/methods")] createCursorRequest createCursorRequest1)
		{
			// Blocks during the round trip. Serialization follows the bare document-literal
			// attributes above.
			object[] results = this.Invoke(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(5370), new object[] {
						createCursorRequest1});
			// Index 0 is the deserialized createCursorResponse.
			return ((createCursorResponse)(results[0]));
		}

		/// <summary>
		/// Forwards with a null userState.
		/// </summary>
		public void createCursorRequestAsync(createCursorRequest createCursorRequest1)
		{
			this.createCursorRequestAsync(createCursorRequest1, null);
		}

		public void createCursorRequestAsync(createCursorRequest createCursorRequest1, object userState)
		{
			// Builds the cursor-creation callback on first use and keeps it for reuse.
			if ((this.createCursorRequestOperationCompleted == null))
			{
				this.createCursorRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateCursorRequestOperationCompleted);
			}
			// The call runs asynchronously, and completion is posted to the captured context.
			this.InvokeAsync(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(5412), new object[] {
						createCursorRequest1}, this.createCursorRequestOperationCompleted, userState);
		}

		/// <summary>
		/// Raises createCursorRequestCompleted only when handlers exist.
		/// </summary>
		private void OncreateCursorRequestOperationCompleted(object arg)
		{
			if ((this.createCursorRequestCompleted != null))
			{
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Packs the completion values into createCursorRequestCompletedEventArgs.
				this.createCursorRequestCompleted(this, new GWConnect2.WebReference.createCursorRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <summary>
		/// Creates a single item. The header values current at call time go with the request.
		/// </summary>
		[global::System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
		[global::System.Web.Services.Protocols.SoapHeaderAttribute("session")]
		[global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("createItemRequest", Use = global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = global::System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: global::System.Xml.Serialization.XmlElementAttribute("createItemResponse", Namespace = "http://schemas.novell.com/2005/01/GroupWise/methods")]
		public createItemResponse createItemRequest([global::System.Xml.Serialization.XmlElementAttribute("createItemRequest", Namespace = "http://schemas.novell.com/2005/01/GroupWise/methods")] createItemRequest createItemRequest1)
		{
			// Sends createItemRequest1 as the bare body element and waits for the reply.
			object[] results = this.Invoke(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(5454), new object[] {
						createItemRequest1});
			// Index 0 holds createItemResponse.
			return ((createItemResponse)(results[0]));
		}

		/// <summary>
		/// Forwards with a null userState.
		/// </summary>
		public void createItemRequestAsync(createItemRequest createItemRequest1)
		{
			this.createItemRequestAsync(createItemRequest1, null);
		}

		public void createItemRequestAsync(createItemRequest createItemRequest1, object userState)
		{
			// Lazily creates and caches the createItem completion callback.
			if ((this.createItemRequestOperationCompleted == null))
			{
				this.createItemRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateItemRequestOperationCompleted);
			}
			// Starts the createItem call and returns immediately.
			this.InvokeAsync(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(5492), new object[] {
						createItemRequest1}, this.createItemRequestOperationCompleted, userState);
		}

		/// <summary>
		/// Turns the base completion into createItemRequestCompletedEventArgs for subscribers.
		/// </summary>
		private void OncreateItemRequestOperationCompleted(object arg)
		{
			if ((this.createItemRequestCompleted != null))
			{
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Raises createItemRequestCompleted with this instance as sender.
				this.createItemRequestCompleted(this, new GWConnect2.WebReference.createItemRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <summary>
		/// Unlike the other operations, this one takes an Item array directly, not a request
		/// wrapper object. XmlArray and XmlArrayItem shape it into the body, as shown on the
		/// parameter.
		/// </summary>
		[global::System.Web.Services.Protocols.SoapHeaderAttribute("session")]
		[global::System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
		[global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("createItemsRequest", Use = global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = global::System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: global::System.Xml.Serialization.XmlElementAttribute("createItemsResponse", Namespace = "http://schemas.novell.com/2005/01/GroupWise/methods")]
		public createItemsResponse createItemsRequest([global::System.Xml.Serialization.XmlArrayAttribute("createItemsRequest", Namespace = "http://schemas.novell.com/2005/01/GroupWise/methods")] [global::System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable = false)] Item[] createItemsRequest1)
		{
			// The whole array goes into the parameter array as a single argument, so it is
			// serialized as one body element rather than as separate parameters.
			object[] results = this.Invoke(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(5530), new object[] {
						createItemsRequest1});
			// Index 0 holds createItemsResponse.
			return ((createItemsResponse)(results[0]));
		}

		/// <summary>
		/// Forwards the array with a null userState.
		/// </summary>
		public void createItemsRequestAsync(Item[] createItemsRequest1)
		{
			this.createItemsRequestAsync(createItemsRequest1, null);
		}

		public void createItemsRequestAsync(Item[] createItemsRequest1, object userState)
		{
			// Creates the createItems callback once and then reuses it.
			if ((this.createItemsRequestOperationCompleted == null))
			{
				this.createItemsRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateItemsRequestOperationCompleted);
			}
			// The array is handed to InvokeAsync as one argument, the same as in the blocking
			// form.
			this.InvokeAsync(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(5570), new object[] {
						createItemsRequest1}, this.createItemsRequestOperationCompleted, userState);
		}

		/// <summary>
		/// Raises createItemsRequestCompleted when subscribed. Failures arrive in Error.
		/// </summary>
		private void OncreateItemsRequestOperationCompleted(object arg)
		{
			if ((this.createItemsRequestCompleted != null))
			{
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Wraps the four completion values in createItemsRequestCompletedEventArgs.
				this.createItemsRequestCompleted(this, new GWConnect2.WebReference.createItemsRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <summary>
		/// Adds a junk entry. The attribute order differs from the others, but the serialized shape
		/// does not.
		/// </summary>
		[global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("createJunkEntryRequest", Use = global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = global::System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[global::System.Web.Services.Protocols.SoapHeaderAttribute("session")]
		[global::System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
		[return: global::System.Xml.Serialization.XmlElementAttribute("createJunkEntryResponse", Namespace = "http://schemas.novell.com/2005/01/GroupWise/methods")]
		public createJunkEntryResponse createJunkEntryRequest([global::System.Xml.Serialization.XmlElementAttribute("createJunkEntryRequest", Namespace = "http://schemas.novell.com/2005/01/GroupWise/methods")] createJunkEntryRequest createJunkEntryRequest1)
		{
			// Blocks until createJunkEntryResponse arrives or an exception is thrown.
			object[] results = this.Invoke(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(5610), new object[] {
						createJunkEntryRequest1});
			// Returns the first result cast to createJunkEntryResponse.
			return ((createJunkEntryResponse)(results[0]));
		}

		/// <summary>
		/// Forwards with a null userState.
		/// </summary>
		public void createJunkEntryRequestAsync(createJunkEntryRequest createJunkEntryRequest1)
		{
			this.createJunkEntryRequestAsync(createJunkEntryRequest1, null);
		}

		public void createJunkEntryRequestAsync(createJunkEntryRequest createJunkEntryRequest1, object userState)
		{
			// One callback per instance, built on first use.
			if ((this.createJunkEntryRequestOperationCompleted == null))
			{
				this.createJunkEntryRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateJunkEntryRequestOperationCompleted);
			}
			// Begins the junk-entry call asynchronously, with completion routed through the cached
			// callback.
			this.InvokeAsync(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(5658), new object[] {
						createJunkEntryRequest1}, this.createJunkEntryRequestOperationCompleted, userState);
		}

		/// <summary>
		/// Maps the completion into createJunkEntryRequestCompletedEventArgs for any subscriber.
		/// </summary>
		private void OncreateJunkEntryRequestOperationCompleted(object arg)
		{
			if ((this.createJunkEntryRequestCompleted != null))
			{
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Raises createJunkEntryRequestCompleted with the copied completion data.
				this.createJunkEntryRequestCompleted(this, new GWConnect2.WebReference.createJunkEntryRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <summary>
		/// Creates a notification. The header and serialization setup is the same as for the other
		/// operations.
		/// </summary>
		[global::System.Web.Services.Protocols.SoapHeaderAttribute("session")]
		[global::System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
		[global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("createNotifyRequest", Use = global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = global::System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: global::System.Xml.Serialization.XmlElementAttribute("createNotifyResponse", Namespace = "http://schemas.novell.com/2005/01/GroupWise/methods")]
		public createNotifyResponse createNotifyRequest([global::System.Xml.Serialization.XmlElementAttribute("createNotifyRequest", Namespace = "http://schemas.novell.com/2005/01/GroupWise/methods")] createNotifyRequest createNotifyRequest1)
		{
			// Sends createNotifyRequest1 as the body and blocks for the reply.
			object[] results = this.Invoke(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(5706), new object[] {
						createNotifyRequest1});
			// Index 0 holds createNotifyResponse.
			return ((createNotifyResponse)(results[0]));
		}

		/// <summary>
		/// Forwards with a null userState.
		/// </summary>
		public void createNotifyRequestAsync(createNotifyRequest createNotifyRequest1)
		{
			this.createNotifyRequestAsync(createNotifyRequest1, null);
		}

		public void createNotifyRequestAsync(createNotifyRequest createNotifyRequest1, object userState)
		{
			// Lazily creates and caches the createNotify completion callback.
			if ((this.createNotifyRequestOperationCompleted == null))
			{
				this.createNotifyRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateNotifyRequestOperationCompleted);
			}
			// Starts the call, with the result delivered later through
			// createNotifyRequestCompleted.
			this.InvokeAsync(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(5748), new object[] {
						createNotifyRequest1}, this.createNotifyRequestOperationCompleted, userState);
		}

		/// <summary>
		/// Raises the typed event only when a handler is attached.
		/// </summary>
		private void OncreateNotifyRequestOperationCompleted(object arg)
		{
			if ((this.createNotifyRequestCompleted != null))
			{
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Copies the completion values into createNotifyRequestCompletedEventArgs.
				this.createNotifyRequestCompleted(this, new GWConnect2.WebReference.createNotifyRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <summary>
		/// Creates proxy access. The request carries the session and gwTrace header values held by
		/// this instance.
		/// </summary>
		[global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("createProxyAccessRequest", Use = global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = global::System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[global::System.Web.Services.Protocols.SoapHeaderAttribute("session")]
		[global::System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
		[return: global::System.Xml.Serialization.XmlElementAttribute("createProxyAccessResponse", Namespace = "http://schemas.novell.com/2005/01/GroupWise/methods")]
		public createProxyAccessResponse createProxyAccessRequest([global::System.Xml.Serialization.XmlElementAttribute("createProxyAccessRequest", Namespace = "http://schemas.novell.com/2005/01/GroupWise/methods")] createProxyAccessRequest createProxyAccessRequest1)
		{
			// Blocks for the round trip. A server fault is thrown as an exception.
			object[] results = this.Invoke(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(5790), new object[] {
						createProxyAccessRequest1});
			// Casts the first result to createProxyAccessResponse.
			return ((createProxyAccessResponse)(results[0]));
		}

		/// <summary>
		/// Forwards with a null userState.
		/// </summary>
		public void createProxyAccessRequestAsync(createProxyAccessRequest createProxyAccessRequest1)
		{
			this.createProxyAccessRequestAsync(createProxyAccessRequest1, null);
		}

		public void createProxyAccessRequestAsync(createProxyAccessRequest createProxyAccessRequest1, object userState)
		{
			// The callback is created once and kept in createProxyAccessRequestOperationCompleted.
			if ((this.createProxyAccessRequestOperationCompleted == null))
			{
				this.createProxyAccessRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateProxyAccessRequestOperationCompleted);
			}
			// Starts the call without blocking, posting completion to the captured context.
			this.InvokeAsync(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(5842), new object[] {
						createProxyAccessRequest1}, this.createProxyAccessRequestOperationCompleted, userState);
		}

		/// <summary>
		/// Routes the finished createProxyAccess call to its typed event.
		/// </summary>
		private void OncreateProxyAccessRequestOperationCompleted(object arg)
		{
			if ((this.createProxyAccessRequestCompleted != null))
			{
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Wraps results, error, cancel flag and user state for subscribers.
				this.createProxyAccessRequestCompleted(this, new GWConnect2.WebReference.createProxyAccessRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <summary>
		/// Creates a signature using the same header pair. Only the element names and operation key
		/// differ.
		/// </summary>
		[global::System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
		[global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("createSignatureRequest", Use = global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = global::System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: global::System.Xml.Serialization.XmlElementAttribute("createSignatureResponse", Namespace = "http://schemas.novell.com/2005/01/GroupWise/methods")]
		[global::System.Web.Services.Protocols.SoapHeaderAttribute("session")]
		public createSignatureResponse createSignatureRequest([global::System.Xml.Serialization.XmlElementAttribute("createSignatureRequest", Namespace = "http://schemas.novell.com/2005/01/GroupWise/methods")] createSignatureRequest createSignatureRequest1)
		{
			// Serializes createSignatureRequest1 as the body element and waits.
			object[] results = this.Invoke(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(5894), new object[] {
						createSignatureRequest1});
			// Index 0 holds createSignatureResponse.
			return ((createSignatureResponse)(results[0]));
		}

		/// <summary>
		/// Forwards with a null userState.
		/// </summary>
		public void createSignatureRequestAsync(createSignatureRequest createSignatureRequest1)
		{
			this.createSignatureRequestAsync(createSignatureRequest1, null);
		}

		public void createSignatureRequestAsync(createSignatureRequest createSignatureRequest1, object userState)
		{
			// Builds the createSignature callback on first use.
			if ((this.createSignatureRequestOperationCompleted == null))
			{
				this.createSignatureRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateSignatureRequestOperationCompleted);
			}
			// Starts the call and returns immediately. The outcome arrives through
			// createSignatureRequestCompleted.
			this.InvokeAsync(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(5942), new object[] {
						createSignatureRequest1}, this.createSignatureRequestOperationCompleted, userState);
		}

		/// <summary>
		/// Raises createSignatureRequestCompleted only when subscribed.
		/// </summary>
		private void OncreateSignatureRequestOperationCompleted(object arg)
		{
			if ((this.createSignatureRequestCompleted != null))
			{
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Packs the completion values into createSignatureRequestCompletedEventArgs.
				this.createSignatureRequestCompleted(this, new GWConnect2.WebReference.createSignatureRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <summary>
		/// Declines through the same header and bare document-literal setup.
		/// </summary>
		[global::System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
		[global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("declineRequest", Use = global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = global::System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[global::System.Web.Services.Protocols.SoapHeaderAttribute("session")]
		[return: global::System.Xml.Serialization.XmlElementAttribute("declineResponse", Namespace = "http://schemas.novell.com/2005/01/GroupWise/methods")]
		public declineResponse declineRequest([global::System.Xml.Serialization.XmlElementAttribute("declineRequest", Namespace = "http://schemas.novell.com/2005/01/GroupWise/methods")] declineRequest declineRequest1)
		{
			// Blocks until declineResponse arrives or an exception is thrown.
			object[] results = this.Invoke(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(5990), new object[] {
						declineRequest1});
			// Returns the first result cast to declineResponse.
			return ((declineResponse)(results[0]));
		}

		/// <summary>
		/// Forwards with a null userState.
		/// </summary>
		public void declineRequestAsync(declineRequest declineRequest1)
		{
			this.declineRequestAsync(declineRequest1, null);
		}

		public void declineRequestAsync(declineRequest declineRequest1, object userState)
		{
			// Lazily creates and caches the decline completion callback.
			if ((this.declineRequestOperationCompleted == null))
			{
				this.declineRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeclineRequestOperationCompleted);
			}
			// Starts the decline call. Completion comes back through
			// OndeclineRequestOperationCompleted.
			this.InvokeAsync(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(6022), new object[] {
						declineRequest1}, this.declineRequestOperationCompleted, userState);
		}

		/// <summary>
		/// Follows the same unpacking as the other handlers, but the member it tests and invokes is
		/// ew, so decline results reach only what is attached there.
		/// </summary>
		private void OndeclineRequestOperationCompleted(object arg)
		{
			if ((this.ew != null))
			{
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Wraps the completion values in declineRequestCompletedEventArgs, with this
				// instance as sender.
				this.ew(this, new GWConnect2.WebReference.declineRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <summary>
		/// Delegates through the same header pair, with delegate request and reply element names.
		/// </summary>
		[global::System.Web.Services.Protocols.SoapHeaderAttribute("session")]
		[global::System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
		[global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("delegateRequest", Use = global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = global::System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: global::System.Xml.Serialization.XmlElementAttribute("delegateResponse", Namespace = "http://schemas.novell.com/2005/01/GroupWise/methods")]
		public delegateResponse delegateRequest([global::System.Xml.Serialization.XmlElementAttribute("delegateRequest", Namespace = "http://schemas.novell.com/2005/01/GroupWise/methods")] delegateRequest delegateRequest1)
		{
			// Sends delegateRequest1 as the bare body element and blocks for the reply.
			object[] results = this.Invoke(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(6054), new object[] {
						delegateRequest1});
			// Index 0 holds delegateResponse.
			return ((delegateResponse)(results[0]));
		}

		/// <summary>
		/// Forwards with a null userState.
		/// </summary>
		public void delegateRequestAsync(delegateRequest delegateRequest1)
		{
			this.delegateRequestAsync(delegateRequest1, null);
		}

		public void delegateRequestAsync(delegateRequest delegateRequest1, object userState)
		{
			// Creates the callback bound to OndelegateRequestOperationCompleted on first use and
			// keeps it for reuse.
			if ((this.delegateRequestOperationCompleted == null))
			{
				this.delegateRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OndelegateRequestOperationCompleted);
			}
			// Starts the delegate call without blocking, with completion posted to the caller's
			// captured context.
			this.InvokeAsync(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(6088), new object[] {
						delegateRequest1}, this.delegateRequestOperationCompleted, userState);
		}
	}
}

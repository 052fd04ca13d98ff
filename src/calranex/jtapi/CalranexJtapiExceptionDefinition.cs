/*
 * Translates an integer error code into a symbolic CTIERR_ name and a human-readable description,
 * using two static lookups that share no state and can be called in any order. Each method is a
 * single switch over the same set of codes, so for any int either both results are filled or both
 * are empty strings. A caller holding a code calls getErrName for a short identifier and
 * getErrDescription for explanatory text, for example when building a log line or an exception
 * message. Neither method throws or keeps any record of earlier calls.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.calranex.jtapi
{
	/// <summary>
	/// Stateless holder for the two lookups; it derives from the IKVM mapping of java.lang.Object,
	/// so code running on IKVM can treat it as an ordinary Java class. The SourceFile attribute is
	/// metadata read by IKVM, and neither lookup depends on it.
	/// </summary>
	[SourceFile("CTQF")]
	public class CalranexJtapiExceptionDefinition : global::java.lang.Object
	{
		/// <summary>
		/// The constructor body is empty and the class has no fields, so an instance carries
		/// nothing; both lookups are static and can be used without creating one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CalranexJtapiExceptionDefinition()
		{
		}

		/// <summary>
		/// Returns the CTIERR_ name for code i, or an empty string when i matches no case, never
		/// null, so the result can be concatenated or logged directly. The IKVM Modifiers attribute
		/// records the Java flags public, static and final for this method.
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static string getErrName(int i)
		{
			// Every case label is a distinct constant, because C# rejects duplicate labels, so a
			// code maps to exactly one name. A code added here also needs a case in
			// getErrDescription, or the two lookups stop agreeing on which codes are known.
			switch (i)
			{
				// Zero counts as an error code in its own right and maps to the unspecified error,
				// not to success, so a caller passing 0 gets a non-empty name.
				case 0:
					return "CTIERR_UNSPECIFIED";
				// The main block of codes is negative and mostly rises by one from here, for
				// example -1932787711, -1932787710, -1932787709. Only the label values affect the
				// result; the order of the cases does not.
				case -1932787711:
					return "CTIERR_TIMEOUT";
				case -1932787710:
					return "CTIERR_NO_ACTIVE_DEVICE_FOR_THIRDPARTY";
				case -1932787709:
					return "CTIERR_MEDIA_ALREADY_TERMINATED";
				case -1932787708:
					return "CTIERR_ILLEGAL_HANDLE";
				case -1932787707:
					return "CTIERR_UNDEFINED_LINE";
				case -1932787706:
					return "CTIERR_ILLEGAL_CALLINGPARTY";
				case -1932787705:
					return "CTIERR_CALL_ALREADY_EXISTS";
				case -1932787704:
					return "CTIERR_LINECONTROL_FAILURE";
				case -1932787703:
					return "CTIERR_ILLEGAL_CALLSTATE";
				case -1932787702:
					return "CTIERR_CALLHANDLE_NOTINCOMINGCALL";
				case -1932787701:
					return "CTIERR_TRANSFERFAILED_DESTINATION_UNALLOCATED";
				// The sequence skips -1932787700, so getErrName(-1932787700) falls to the default
				// and returns an empty string, while getErrName(-1932787699) returns the
				// transfer-busy name below. Other gaps follow the same pattern, such as
				// -1932787696 and -1932787693.
				case -1932787699:
					return "CTIERR_TRANSFERFAILED_DESTINATION_BUSY";
				case -1932787698:
					return "CTIERR_TRANSFERFAILED";
				case -1932787697:
					return "CTIERR_HOLDFAILED";
				case -1932787695:
					return "CTIERR_RETRIEVEFAILED";
				case -1932787694:
					return "CTIERR_DB_NO_MORE_DEVICES";
				case -1932787692:
					return "CTIERR_DB_ILLEGAL_DEVICE_TYPE";
				case -1932787691:
					return "CTIERR_DB_ERROR";
				case -1932787690:
					return "CTIERR_CANNOT_TERMINATE_MEDIA_ON_PHONE";
				case -1932787687:
					return "CTIERR_UNKNOWN_GLOBAL_CALL_HANDLE";
				case -1932787686:
					return "CTIERR_DEVICE_NOT_OPEN";
				case -1932787685:
					return "CTIERR_ASSOCIATED_LINE_NOT_OPEN";
				case -1932787684:
					return "CTIERR_SSAPI_NOT_REGISTERED";
				case -1932787683:
					return "CTIERR_REDIRECT_CALL_DOES_NOT_EXIST";
				case -1932787681:
					return "CTIERR_DATA_SIZE_LIMIT_EXCEEDED";
				case -1932787680:
					return "CTIERR_INVALID_RING_OPTION";
				// The codes jump from -1932787680 to -1932787664, and every value between them
				// falls to the default. From here the run has no gaps up to -1932787644.
				case -1932787664:
					return "CTIERR_REDIRECT_CALLINFO_ERR";
				case -1932787663:
					return "CTIERR_REDIRECT_ERR";
				case -1932787662:
					return "CTIERR_REDIRECT_CALL_CALL_TABLE_FULL";
				case -1932787661:
					return "CTIERR_REDIRECT_CALL_PROTOCOL_ERROR";
				case -1932787660:
					return "CTIERR_REDIRECT_CALL_UNKNOWN_DESTINATION";
				case -1932787659:
					return "CTIERR_REDIRECT_CALL_DIGIT_ANALYSIS_TIMEOUT";
				case -1932787658:
					return "CTIERR_REDIRECT_CALL_MEDIA_CONNECTION_FAILED";
				case -1932787657:
					return "CTIERR_REDIRECT_CALL_PARTY_TABLE_FULL";
				case -1932787656:
					return "CTIERR_REDIRECT_CALL_ORIGINATOR_ABANDONED";
				case -1932787655:
					return "CTIERR_REDIRECT_CALL_UNKNOWN_PARTY";
				case -1932787654:
					return "CTIERR_REDIRECT_CALL_INCOMPATIBLE_STATE";
				case -1932787653:
					return "CTIERR_REDIRECT_CALL_PENDING_REDIRECT_TRANSACTION";
				case -1932787652:
					return "CTIERR_REDIRECT_CALL_UNKNOWN_ERROR";
				case -1932787651:
					return "CTIERR_REDIRECT_CALL_NORMAL_CLEARING";
				case -1932787650:
					return "CTIERR_REDIRECT_CALL_UNRECOGNIZED_MANAGER";
				case -1932787649:
					return "CTIERR_REDIRECT_CALL_DESTINATION_BUSY";
				case -1932787648:
					return "CTIERR_REDIRECT_CALL_DESTINATION_OUT_OF_ORDER";
				case -1932787647:
					return "CTIERR_CANNOT_OPEN_DEVICE";
				case -1932787646:
					return "CTIERR_TRANSFERFAILED_OUTSTANDING_TRANSFER";
				case -1932787645:
					return "CTIERR_TRANSFERFAILED_CALLCONTROL_TIMEOUT";
				case -1932787644:
					return "CTIERR_CALLHANDLE_UNKNOWN_TO_LINECONTROL";
				case -1932787642:
					return "CTIERR_CONFERENCE_FULL";
				case -1932787641:
					return "CTIERR_MAX_NUMBER_OF_CTI_CONNECTIONS_REACHED";
				case -1932787639:
					return "CTIERR_NO_CONFERENCE_BRIDGE";
				case -1932787638:
					return "CTIERR_UDP_PASS_THROUGH_NOT_SUPPORTED";
				case -1932787633:
					return "CTIERR_TEMPORARY_FAILURE";
				case -1932787632:
					return "CTIERR_INCOMPATIBLE_PROTOCOL_VERSION";
				case -1932787631:
					return "CTIERR_UNRECOGNIZABLE_PDU";
				case -1932787630:
					return "CTIERR_ILLEGAL_MESSAGE_FORMAT";
				case -1932787625:
					return "CTIERR_INVALID_FILTER_SIZE";
				case -1932787618:
					return "CTIERR_DIRECTORY_TEMPORARY_UNAVAILABLE";
				case -1932787617:
					return "CTIERR_DIRECTORY_LOGIN_NOT_ALLOWED";
				case -1932787616:
					return "CTIERR_DIRECTORY_LOGIN_FAILED";
				case -1932787615:
					return "CTIERR_PROVIDER_NOT_OPEN";
				case -1932787614:
					return "CTIERR_PROVIDER_ALREADY_OPEN";
				case -1932787613:
					return "CTIERR_NOT_INITIALIZED";
				case -1932787612:
					return "CTIERR_CLUSTER_LINK_FAILURE";
				case -1932787611:
					return "CTIERR_LINE_INFO_DOES_NOT_EXIST";
				case -1932787610:
					return "CTIERR_DIGIT_GENERATION_ALREADY_IN_PROGRESS";
				case -1932787609:
					return "CTIERR_DIGIT_GENERATION_WRONG_CALL_HANDLE";
				case -1932787608:
					return "CTIERR_DIGIT_GENERATION_WRONG_CALL_STATE";
				case -1932787607:
					return "CTIERR_DIGIT_GENERATION_CALLSTATE_CHANGED";
				case -1932787606:
					return "CTIERR_LINE_GREATER_THAN_MAX_LINE";
				// The codes resume at -1932787600 after -1932787606, so -1932787605 through
				// -1932787601 return an empty string.
				case -1932787600:
					return "CTIERR_RETRIEVEFAILED_ACTIVE_CALL_ON_LINE";
				case -1932787599:
					return "CTIERR_INVALID_LINE_HANDLE";
				case -1932787598:
					return "CTIERR_LINE_NOT_PRIMARY";
				case -1932787597:
					return "CTIERR_CFWDALL_ALREADY_SET";
				case -1932787596:
					return "CTIERR_CFWDALL_DESTN_INVALID";
				case -1932787595:
					return "CTIERR_DIRECTORY_LOGIN_TIMEOUT";
				case -1932787594:
					return "CTIERR_LINE_OUT_OF_SERVICE";
				case -1932787593:
					return "CTIERR_DEVICE_OUT_OF_SERVICE";
				case -1932787592:
					return "CTIERR_MSGWAITING_DESTN_INVALID";
				case -1932787591:
					return "CTIERR_DARES_INVALID_REQ_TYPE";
				case -1932787590:
					return "CTIERR_CONFERENCE_FAILED";
				case -1932787589:
					return "CTIERR_CONFERENCE_INVALID_PARTICIPANT";
				case -1932787588:
					return "CTIERR_CONFERENCE_ALREADY_PRESENT";
				case -1932787587:
					return "CTIERR_CONFERENCE_INACTIVE";
				case -1932787586:
					return "CTIERR_TRANSFER_INACTIVE";
				case -1932787566:
					return "CTIERR_OPERATION_FAILED_QUIETCLEAR";
				case -1932787560:
					return "CTIERR_INCORRECT_MEDIA_CAPABILITY";
				case -1932787559:
					return "CTIERR_COMMAND_NOT_IMPLEMENTED_ON_DEVICE";
				case -1932787553:
					return "CTIERR_MEDIA_CAPABILITY_MISMATCH";
				case -1932787550:
					return "CTIERR_MEDIA_ALREADY_TERMINATED_NONE";
				case -1932787549:
					return "CTIERR_MEDIA_ALREADY_TERMINATED_STATIC";
				case -1932787548:
					return "CTIERR_MEDIA_ALREADY_TERMINATED_DYNAMIC";
				// -1932787548 is followed directly by -1932787516, and none of the values between
				// them has a case.
				case -1932787516:
					return "CTIERR_MAXCALL_LIMIT_REACHED";
				case -1932787514:
					return "CTIERR_FEATURE_SELECT_FAILED";
				case -1932787511:
					return "CTIERR_UNSUPPORTED_CFWD_TYPE";
				case -1932787510:
					return "CTIERR_FAC_CMC_REASON_FAC_NEEDED";
				case -1932787509:
					return "CTIERR_FAC_CMC_REASON_CMC_NEEDED";
				case -1932787508:
					return "CTIERR_FAC_CMC_REASON_FAC_CMC_NEEDED";
				case -1932787507:
					return "CTIERR_FAC_CMC_REASON_FAC_INVALID";
				case -1932787506:
					return "CTIERR_FAC_CMC_REASON_CMC_INVALID";
				case -1932787504:
					return "CTIERR_USER_NOT_AUTH_FOR_SECURITY";
				// This name ends with a space that is part of the returned string, as do the two
				// intercom names further down. A caller comparing names exactly has to include
				// that space or trim both sides.
				case -1932787503:
					return "CTIERR_CONNECTION_ON_INVALID_PORT ";
				case -1932787502:
					return "CTIERR_DEVICE_RESTRICTED";
				case -1932787501:
					return "CTIERR_LINE_RESTRICTED";
				case -1932787498:
					return "CTIERR_OUT_OF_BANDWIDTH";
				case -1932787494:
					return "CTIERR_DB_INITIALIZATION_ERROR";
				case -1932787489:
					return "CTIERR_BIB_RESOURCE_NOT_AVAILABLE";
				case -1932787487:
					return "CTIERR_INVALID_CALLID";
				case -1932787486:
					return "CTIERR_INVALID_MONITOR_DESTN";
				case -1932787485:
					return "CTIERR_PENDING_START_MONITORING_REQUEST";
				case -1932787484:
					return "CTIERR_START_MONITORING_FAILED";
				case -1932787483:
					return "CTIERR_PENDING_START_RECORDING_REQUEST";
				case -1932787482:
					return "CTIERR_PENDING_STOP_RECORDING_REQUEST";
				case -1932787481:
					return "CTIERR_START_RECORDING_FAILED";
				case -1932787480:
					return "CTIERR_RECORDING_ALREADY_INPROGRESS";
				case -1932787479:
					return "CTIERR_NO_RECORDING_SESSION";
				case -1932787478:
					return "CTIERR_RECORDING_SESSION_INACTIVE";
				case -1932787477:
					return "CTIERR_RECORDING_CONFIG_NOT_MATCHING";
				case -1932787476:
					return "CTIERR_BIB_NOT_CONFIGURED";
				case -1932787475:
					return "CTIERR_INTERCOM_SPEEDDIAL_ALREADY_CONFIGURED ";
				case -1932787474:
					return "CTIERR_INTERCOM_TALKBACK_ALREADY_PENDING ";
				case -1932787473:
					return "CTIERR_INVALID_MONITORMODE";
				case -1932787471:
					return "CTIERR_PRIMARY_CALL_INVALID";
				case -1932787470:
					return "CTIERR_PRIMARY_CALL_STATE_INVALID";
				case -1932787469:
					return "CTIERR_IPADDRMODE_MISMATCH";
				case -1932787468:
					return "CTIERR_DYNREG_IPADDRMODE_MISMATCH";
				case -1932787467:
					return "CTIERR_FEATURE_NOT_AVAILABLE";
				case -1932787466:
					return "CTIERR_INVALID_CALL_PARTITIONING_POLICY";
				case -1932787463:
					return "CTIERR_NO_CALLS_TO_PICKUP";
				case -1932787461:
					return "CTIERR_NO_LINES_TO_PICKUP";
				case -1932787460:
					return "CTIERR_KEY_NOT_ACTIVE";
				case -1932787459:
					return "CTIERR_ALREADY_REGISTERED";
				case -1932787458:
					return "CTIERR_INVALID_PICKUPGROUP";
				case -1932787457:
					return "CTIERR_REGISTRATION_NOT_FOUND";
				case -1932787456:
					return "CTIERR_PICKUPGROUP_CHANGED";
				case -1932787455:
					return "CTIERR_PICKUP_FAILED";
				case -1932787454:
					return "CTIERR_PICKUPGROUP_DELETED";
				case -1932787453:
					return "CTIERR_OPERATION_FAILED_CHAPERONE_CALL_ON_DEVICE";
				case -1932787450:
					return "CTIERR_OPERATION_FAILED_CALL_WITH_EARLY_ANNOUNCEMENT";
				case -1932787435:
					return "CTIERR_INVALID_TONE";
				// These two are the largest codes and lie far above the main run. They are matched
				// like any other case.
				case -1091584273:
					return "CTIERR_PROTOCOL_TIMEOUT";
				case -559038737:
					return "CTIERR_PROVIDER_CLOSED";
				// Any int without a case, including positive values and the gaps noted above,
				// yields an empty string rather than null or an exception. Callers can check the
				// result's length to learn whether the code is known.
				default:
					return "";
			}
		}

		/// <summary>
		/// Returns a readable explanation for code i. It uses the same codes as getErrName, in the
		/// same order, so for any i both methods return text or both return empty strings. Several
		/// codes share identical text, so a description alone does not identify its code. Pair it
		/// with getErrName when the exact error matters.
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static string getErrDescription(int i)
		{
			// As in the name lookup, the result is a string literal picked by one switch. No
			// formatting is applied, and the text is returned exactly as written, including any
			// spacing.
			switch (i)
			{
				// Code 0 gets a generic unspecified-error text, matching the name lookup's
				// treatment of zero as a failure code.
				case 0:
					return "Unspecified error";
				case -1932787711:
					return "Cti request timed out";
				// For this code, and for -1932787694, -1932787691 and -1932787687, the description
				// says the error is no longer used. getErrName still returns a specific name for
				// each of them, so both lookups stay populated for these codes.
				case -1932787710:
					return "No longer used.";
				case -1932787709:
					return "There is already a device controlling media, media can not be terminated on this device";
				case -1932787708:
					return "Handle is unknown to the system";
				case -1932787707:
					return "Line that was specified, is not found on the device";
				case -1932787706:
					return "Attempt to originate call using a calling party that is not on the device";
				case -1932787705:
					return "Another call already exists on the line";
				case -1932787704:
					return "Line control refuses to let a new call be initiated because of its state (probably bug)";
				case -1932787703:
					return "Line is not in a legal state to invoke the command";
				case -1932787702:
					return "Attempt to answer a call that either does not exists or is not in the correct state";
				case -1932787701:
					return "Attempt to transfer to a directory number that is not registered";
				case -1932787699:
					return "Attempt to transfer to a busy destination";
				case -1932787698:
					return "Transfer failed (probable cause is one of the call legs was hung up or disconnected from the far end)";
				case -1932787697:
					return "Hold was rejected by line control or call control";
				case -1932787695:
					return "Retrieve was rejected by line control or call control";
				case -1932787694:
					return "No longer used";
				case -1932787692:
					return "Device query contained an illegal device type";
				case -1932787691:
					return "No longer used";
				case -1932787690:
					return "Media cannot be terminated by an application when the device has a physical phone (the phone always terminates the media)";
				case -1932787687:
					return "No longer used";
				case -1932787686:
					return "Attempt to open either a line on a device not open, or a device that must already be registered (i.e., an IP phone device)";
				case -1932787685:
					return "Command issued on a line that must be open";
				case -1932787684:
					return "Redirect command was issued when the internal supporting interface was not initialized; either CTI has not yet finished its initialization of and internal error occurred";
				case -1932787683:
					return "Attempt to redirect a call that does not exist or is not longer active";
				case -1932787681:
					return "XML data object size is bigger that allowed.";
				case -1932787680:
					return "This ring option is invalid";
				// Most redirect-related codes from here share the single text "Internal error
				// returned from call control". Only a few get their own wording, such as
				// -1932787660, -1932787656, -1932787649 and -1932787648. The same shared text
				// appears again for -1932787598 and -1091584273.
				case -1932787664:
					return "Internal error returned from call control";
				case -1932787663:
					return "Internal error returned from call control";
				case -1932787662:
					return "Internal error returned from call control";
				case -1932787661:
					return "Internal error returned from call control";
				case -1932787660:
					return "Attempt to redirect to an unknown destination";
				case -1932787659:
					return "Internal error returned from call control";
				case -1932787658:
					return "Internal error returned from call control";
				case -1932787657:
					return "Internal error returned from call control";
				case -1932787656:
					return "Far end hung up on the call being redirected";
				case -1932787655:
					return "Internal error returned from call control";
				case -1932787654:
					return "Internal error returned from call control";
				case -1932787653:
					return "Internal error returned from call control";
				case -1932787652:
					return "Internal error returned from call control";
				case -1932787651:
					return "Internal error returned from call control";
				case -1932787650:
					return "Internal error returned from call control";
				case -1932787649:
					return "Redirect destination is busy";
				case -1932787648:
					return "Redirect destination is out of order";
				case -1932787647:
					return "Device open failed because the associated device is shutting down (unregistering)";
				case -1932787646:
					return "Existing transfer is still in progress";
				case -1932787645:
					return "Expected response from call control not received during a transfer";
				case -1932787644:
					return "Attempt to redirect call that was unknown to line control";
				case -1932787642:
					return "Conference Bridges are all busy.";
				case -1932787641:
					return "Maximun number of CTI connection reached, may need to re-configure max number of Cti connection or logout some applications to be able to login";
				case -1932787639:
					return "No Conference bridge";
				case -1932787638:
					return "UDP data passthrough no supported";
				case -1932787633:
					return "There has been a temporary failure";
				case -1932787632:
					return "JTAPI and CTI versions are not compatible : CtiError Protocol version not supported";
				// The adjacent codes -1932787631 and -1932787630 return identical text here, even
				// though their names differ.
				case -1932787631:
					return "QBE protocol error (bug)";
				case -1932787630:
					return "QBE protocol error (bug)";
				case -1932787625:
					return "Invalid filter size";
				case -1932787618:
					return "DIRECTORY temporarily unavailable";
				case -1932787617:
					return "Directory login failed: CTI use not enabled.";
				case -1932787616:
					return "Directory login failed: Directory not initialized";
				case -1932787615:
					return "Device List incomplete or DeviceList query timeout or Query aborated";
				case -1932787614:
					return "Attempt to reopen a provider";
				case -1932787613:
					return "Attempt to open a provider before CTI initialization completes";
				case -1932787612:
					return "Link failed to one of the call managers in the cluster (network error)";
				case -1932787611:
					return "Line info does not exit in database DbDNResponse";
				case -1932787610:
					return "Digit generation: already in progress";
				case -1932787609:
					return "Digit generation: wrong call handle, Call handle is invalid, call may be already gone";
				case -1932787608:
					return "Digit generation: wrong call state, Call state in not valid to generate digits";
				case -1932787607:
					return "Digit generation: call state change, Call state invalid to continue";
				case -1932787606:
					return "Line Greater than the max available lines on this device";
				case -1932787600:
					return "Error in retrieving held call, call may be already droped";
				case -1932787599:
					return "Attemp to do line operation on invalid line handle.";
				case -1932787598:
					return "Internal error returned from call control";
				case -1932787597:
					return "Attemp to set CFWALL while it is already set ";
				case -1932787596:
					return "Attempt to CFWALL to invalid destination ";
				case -1932787595:
					return "Directory login timeout";
				case -1932787594:
					return "Line out of service";
				case -1932787593:
					return "Device is out of service";
				case -1932787592:
					return "Attemp to set message waiting lamp for invalid DN, Message Waiting Destination not found";
				case -1932787591:
					return "Internal callProcessing error : DaRes invalid request type.";
				case -1932787590:
					return "Conference complete was not successful";
				case -1932787589:
					return "Trying to conference to self or invalid participant";
				case -1932787588:
					return "Attempt to conference a party which is already in conference";
				case -1932787587:
					return "Attempt to complete conference, while consult conference in not active";
				case -1932787586:
					return "Attemp to comple transfer, while consult tranfer is not there";
				case -1932787566:
					return "Feature unavailable for this call due to temporary failure";
				case -1932787560:
					return "Unrecognized media capabilities";
				case -1932787559:
					return "Internal callprocessing error :Device does not support the command";
				case -1932787553:
					return "Media capabilities does not match for two registrations";
				case -1932787550:
					return "Already registered as no media registration type";
				case -1932787549:
					return "Already registered as static registration type";
				case -1932787548:
					return "Already registered as dynamic registration type";
				case -1932787516:
					return "Maximum limit for Call on the Address reached";
				case -1932787514:
					return "Feature select failed";
				case -1932787511:
					return "Unsupported call forward type";
				case -1932787510:
					return "Forced Authorization Code (FAC) is required to offer the call";
				case -1932787509:
					return "Client Matter Code (CMC) is required to offer the call";
				case -1932787508:
					return "Forced Authorization Code (FAC) and Client Matter Code (CMC) are required to offer the call";
				case -1932787507:
					return "Forced Authorization Code (FAC) entered is invalid";
				case -1932787506:
					return "Client Matter Code (CMC) entered is invalid";
				case -1932787504:
					return "User is not authorized for secure connection";
				// This text ends with a space, as do several others such as the entries for
				// -1932787597, -1932787596, -1932787475 and -1932787474. The space is part of the
				// returned value.
				case -1932787503:
					return "application is trying to connect on invalid port ";
				case -1932787502:
					return "Device is restricted to the user";
				case -1932787501:
					return "Line is restricted to the user";
				case -1932787498:
					return "Out of bandwidth";
				case -1932787494:
					return "DB initialization error";
				// This run of monitoring and recording codes mostly returns upper-case text that
				// mirrors the name, with spaces in place of underscores. For example, -1932787489
				// gives "BIB RESOURCE NOT AVAILABLE" while its name is
				// CTIERR_BIB_RESOURCE_NOT_AVAILABLE. -1932787476 is the exception and uses
				// mixed-case wording.
				case -1932787489:
					return "BIB RESOURCE NOT AVAILABLE";
				case -1932787487:
					return "INVALID CALLID";
				case -1932787486:
					return "INVALID MONITOR DESTN";
				case -1932787485:
					return "PENDING START MONITORING REQUEST";
				case -1932787484:
					return "START MONITORING FAILED";
				case -1932787483:
					return "PENDING START RECORDING REQUEST";
				case -1932787482:
					return "PENDING STOP RECORDING REQUEST";
				case -1932787481:
					return "START RECORDING FAILED";
				case -1932787480:
					return "RECORDING ALREADY INPROGRESS";
				case -1932787479:
					return "NO RECORDING SESSION";
				case -1932787478:
					return "RECORDING SESSION INACTIVE";
				case -1932787477:
					return "RECORDING CONFIG NOT MATCHING";
				case -1932787476:
					return "Built in bridge not configured";
				case -1932787475:
					return "The intercom speeddial is already configured ";
				case -1932787474:
					return "TalkBack request is pending ";
				case -1932787473:
					return "INVALID MONITOR MODE";
				case -1932787471:
					return "Primary call in monitoring request in invalid or gone idle";
				case -1932787470:
					return "Primary call in monitoring request is in invalid state";
				case -1932787469:
					return "Unsupported IP Addressing capability for Device Registration";
				case -1932787468:
					return "IP Addressing capabilities does not match for two registrations";
				// This description begins and ends with a space, which its matching name does not.
				// The spaces are returned as they are.
				case -1932787467:
					return " Feature not available ";
				case -1932787466:
					return "Restrictive geolocation or partitioning policy";
				case -1932787463:
					return "There are no calls to pickup";
				case -1932787461:
					return "There are no lines available to pickup the call";
				case -1932787460:
					return "The pickup softkey is not active";
				case -1932787459:
					return "This pickup group is already registered on this provider";
				case -1932787458:
					return "The specified pickup group is invalid";
				case -1932787457:
					return "Registration for the specified pickup group on this provider was not found";
				case -1932787456:
					return "The pickup group has changed";
				case -1932787455:
					return "Pickup operation failed";
				case -1932787454:
					return "The pickup group has been deleted";
				case -1932787453:
					return "The requested feature request has failed because the requestor is a chaperone in a chaperone call, and the selected feature is not available to chaperones.";
				case -1932787450:
					return "The requested feature request has failed because the call is currently playing an early announcement";
				case -1932787435:
					return "The request failed due to invalid tone";
				// The name for this code refers specifically to a protocol timeout, but its
				// description reuses the shared call-control text. Only getErrName tells it apart
				// from the redirect errors above.
				case -1091584273:
					return "Internal error returned from call control";
				case -559038737:
					return "Attemp to close provider, while it is already closed";
				// Unknown codes give an empty string here too. Because the two methods have
				// identical sets of case labels, this branch is reached for exactly the same
				// inputs as the default in getErrName.
				default:
					return "";
			}
		}
	}
}

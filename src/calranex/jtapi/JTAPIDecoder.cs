/*
 * Turns integer codes from telephony errors, events, causes and redirect settings into readable
 * text for logs and messages. The class has no fields; every member is a static lookup, so calls
 * don't depend on each other and can be made in any order. Most lookups are one switch on the
 * integer. Values with no case fall back in one of three ways: the two error lookups return an
 * empty string, the event and cause lookups return "Other: " plus the number, and two redirect
 * lookups return "UNKNOWN". getErrorDescription and getErrorName are parallel tables over mostly
 * the same error codes, one giving prose and one a symbolic name, and getCallCtlCauseFromReason
 * produces numbers that getCallCtlCause can then render.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

namespace com.calranex.jtapi
{
	/// <summary>
	/// The class has no fields, and each lookup below is static, so an instance carries no data and
	/// the methods behave the same whether or not one is ever created.
	/// </summary>
	[SourceFile("CTQF")]
    public class JTAPIDecoder : java.lang.Object
    {
        /// <summary>
        /// The constructor does nothing beyond the base java.lang.Object construction. No method
        /// reads instance data, so an object built here adds no behaviour over calling the static
        /// methods directly. NoInlining asks the JIT to keep this as a separate call instead of
        /// folding it into callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JTAPIDecoder() 
        {
        }

        /// <summary>
        /// Maps a signed error code to a sentence for people. A C# switch matches by exact value,
        /// so the order of the case labels has no effect and each code can appear only once. A
        /// value with no case, such as -1932787700, which falls between -1932787701 and
        /// -1932787699, or any positive number, reaches the final return and yields an empty
        /// string. Several distinct codes share one sentence, so the text alone can't identify the
        /// code; log it together with getErrorName or the number.
        /// </summary>
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static string getErrorDescription(int i) 
        {
            // The negative labels rise from -1932787712 to -1932787403 with gaps, followed by
            // three outlying codes and zero. A value in a gap does not match a nearby case. It
            // drops straight to the empty-string return below.
            switch (i)
            {
                // This is the lowest code in the main run. getErrorName gives the same value its
                // own symbol, so the two tables line up from here on, with the exceptions noted
                // further down.
                case -1932787712: 
                {
                    return "CTI failed to query the DB with the required info";
                }

                case -1932787711: 
                {
                    return "Cti request timed out";
                }

                // The sentence marks -1932787710 as retired, yet getErrorName still returns a
                // symbol for it. A caller that logs both will see a named code next to a
                // retirement note.
                case -1932787710: 
                {
                    return "No longer used.";
                }

                case -1932787709: 
                {
                    return "There is already a device controlling media, media can not be terminated on this device";
                }

                case -1932787708: 
                {
                    return "Handle is unknown to the system";
                }

                case -1932787707: 
                {
                    return "Line that was specified, is not found on the device";
                }

                case -1932787706: 
                {
                    return "Attempt to originate call using a calling party that is not on the device";
                }

                case -1932787705: 
                {
                    return "Another call already exists on the line";
                }

                case -1932787704: 
                {
                    return "Line control refuses to let a new call be initiated because of its state (probably bug)";
                }

                case -1932787703: 
                {
                    return "Line is not in a legal state to invoke the command";
                }

                case -1932787702: 
                {
                    return "Attempt to answer a call that either does not exists or is not in the correct state";
                }

                case -1932787701: 
                {
                    return "Attempt to transfer to a directory number that is not registered";
                }

                // The label list skips -1932787700, so that value returns an empty string here and
                // also in getErrorName, which has no case for it either.
                case -1932787699: 
                {
                    return "Attempt to transfer to a busy destination";
                }

                case -1932787698: 
                {
                    return "Transfer failed (probable cause is one of the call legs was hung up or disconnected from the far end)";
                }

                case -1932787697: 
                {
                    return "Hold was rejected by line control or call control";
                }

                // -1932787696 and -1932787693 have no case in this table. They fall through to the
                // empty string like any other unmatched value, while their neighbours -1932787695,
                // -1932787694 and -1932787692 all have text.
                case -1932787695: 
                {
                    return "Retrieve was rejected by line control or call control";
                }

                case -1932787694: 
                {
                    return "No longer used";
                }

                case -1932787692: 
                {
                    return "No longer used";
                }

                case -1932787691: 
                {
                    return "Device query contained an illegal device type";
                }

                case -1932787690: 
                {
                    return "Media cannot be terminated by an application when the device has a physical phone (the phone always terminates the media)";
                }

                case -1932787689: 
                {
                    return "CallManager not currently available ";
                }

                case -1932787688: 
                {
                    return "Access to Device Denied ";
                }

                // -1932787710, -1932787694, -1932787692 and this code all carry a retirement note.
                // The first ends with a period and the others don't, so code comparing these
                // strings exactly must treat them as different texts.
                case -1932787687: 
                {
                    return "No longer used";
                }

                case -1932787686: 
                {
                    return "Attempt to open either a line on a device not open, or a device that must already be registered (i.e., an IP phone device)";
                }

                case -1932787685: 
                {
                    return "Command issued on a line that must be open";
                }

                case -1932787684: 
                {
                    return "Redirect command was issued when the internal supporting interface was not initialized; either CTI has not yet finished its initialization of and internal error occurred";
                }

                case -1932787683: 
                {
                    return "Attempt to redirect a call that does not exist or is not longer active";
                }

                // No case exists for -1932787682, so the run of labels steps straight from
                // -1932787683 to -1932787681, and -1932787682 yields an empty string.
                case -1932787681: 
                {
                    return "XML data object size is bigger that allowed.";
                }

                case -1932787680: 
                {
                    return "This ring option is invalid";
                }

                case -1932787679: 
                {
                    return "Application softkeys are already controlled";
                }

                case -1932787678: 
                {
                    return "Device name is not valid ";
                }

                case -1932787677: 
                {
                    return "Information not available";
                }

                case -1932787676: 
                {
                    return "Media Resource Name size exceeded";
                }

                case -1932787675: 
                {
                    return "Application data size exceeded";
                }

                case -1932787674: 
                {
                    return "Media Device is not valid";
                }

                case -1932787673: 
                {
                    return "Delay Close is not supported with this registration type ";
                }

                // -1932787672 through -1932787669, the four message-summary count codes, have
                // sentences here but no case in getErrorName. A caller that prints both gets
                // readable text next to an empty name. -1932787668 through -1932787665 have no
                // case in either table.
                case -1932787672: 
                {
                    return "Invalid Message Summary Total Voice Count Value. ";
                }

                case -1932787671: 
                {
                    return "Invalid Message Summary High Priority Voice Count Value.";
                }

                case -1932787670: 
                {
                    return "Invalid Message Summary Total Fax Count Value. ";
                }

                case -1932787669: 
                {
                    return "Invalid Message Summary High Priority Fax Count Value. ";
                }

                // -1932787664 through -1932787650 all return this same generic call-control
                // sentence, except -1932787660 and -1932787656. Only getErrorName tells them
                // apart. For example, -1932787659 and -1932787658 both read the same here, but
                // getErrorName gives them distinct redirect-specific symbols.
                case -1932787664: 
                {
                    return "Internal error returned from call control";
                }

                case -1932787663: 
                {
                    return "Internal error returned from call control";
                }

                case -1932787662: 
                {
                    return "Internal error returned from call control";
                }

                case -1932787661: 
                {
                    return "Internal error returned from call control";
                }

                case -1932787660: 
                {
                    // -1932787660 is one of two codes in the generic call-control run with a
                    // specific sentence of its own. The other is -1932787656, a few labels below.
                    return "Attempt to redirect to an unknown destination";
                }

                case -1932787659: 
                {
                    return "Internal error returned from call control";
                }

                case -1932787658: 
                {
                    return "Internal error returned from call control";
                }

                case -1932787657: 
                {
                    return "Internal error returned from call control";
                }

                case -1932787656: 
                {
                    // -1932787656 is the second code in the run with its own sentence. Every other
                    // code between -1932787664 and -1932787650 shares the generic text.
                    return "Far end hung up on the call being redirected";
                }

                case -1932787655: 
                {
                    return "Internal error returned from call control";
                }

                case -1932787654: 
                {
                    return "Internal error returned from call control";
                }

                case -1932787653: 
                {
                    return "Internal error returned from call control";
                }

                case -1932787652: 
                {
                    return "Internal error returned from call control";
                }

                case -1932787651: 
                {
                    return "Internal error returned from call control";
                }

                case -1932787650: 
                {
                    return "Internal error returned from call control";
                }

                // -1932787649 and -1932787648 close the redirect group with specific sentences.
                // Their names in getErrorName keep the same redirect-call prefix as the
                // generic-text codes above them.
                case -1932787649: 
                {
                    return "Redirect destination is busy";
                }

                case -1932787648: 
                {
                    return "Redirect destination is out of order";
                }

                case -1932787647: 
                {
                    return "Device open failed because the associated device is shutting down (unregistering)";
                }

                case -1932787646: 
                {
                    return "Existing transfer is still in progress";
                }

                case -1932787645: 
                {
                    return "Expected response from call control not received during a transfer";
                }

                case -1932787644: 
                {
                    return "Attempt to redirect call that was unknown to line control";
                }

                case -1932787643: 
                {
                    return "Operation not available in current state";
                }

                case -1932787642: 
                {
                    return "Conference Bridges are all busy.";
                }

                case -1932787641: 
                {
                    return "Maximun number of CTI connection reached, may need to re-configure max number of Cti connection or logout some applications to be able to login";
                }

                case -1932787640: 
                {
                    return "Consult Call already outstanding";
                }

                case -1932787639: 
                {
                    return "No conference bridge available";
                }

                // -1932787638 and -1932787633 have sentences but no symbol in getErrorName.
                // -1932787637 through -1932787634 match no case in either table and return an
                // empty string.
                case -1932787638: 
                {
                    return "UDP data passthrough not supported";
                }

                case -1932787633: 
                {
                    return "Request failed due to temporary failure.";
                }

                case -1932787632: 
                {
                    return "JTAPI and CTI versions are not compatible : CtiError Protocol version not supported";
                }

                // -1932787631 and -1932787630 return identical text. getErrorName gives them
                // different symbols, so use the name or the number when the two must be
                // distinguished.
                case -1932787631: 
                {
                    return "QBE protocol error (bug)";
                }

                case -1932787630: 
                {
                    return "QBE protocol error (bug)";
                }

                case -1932787629: 
                {
                    return "Incompatible AutoInstall Protocol Version";
                }

                case -1932787628: 
                {
                    return "Invalid message length";
                }

                case -1932787627: 
                {
                    return "Invalid message header info";
                }

                case -1932787626: 
                {
                    return "Message too big";
                }

                case -1932787625: 
                {
                    return "Invalid filter size";
                }

                case -1932787624: 
                {
                    return "Invalid user settings";
                }

                // The labels jump from -1932787624 to -1932787618. Values -1932787623 through
                // -1932787619 therefore return an empty string here and in getErrorName.
                case -1932787618: 
                {
                    return "DIRECTORY temporarily unavailable";
                }

                case -1932787617: 
                {
                    return "Directory login failed: CTI use not enabled.";
                }

                case -1932787616: 
                {
                    return "Directory login failed: Directory not initialized";
                }

                case -1932787615: 
                {
                    return "Device List incomplete or DeviceList query timeout or Query aborated";
                }

                case -1932787614: 
                {
                    return "Attempt to reopen a provider";
                }

                case -1932787613: 
                {
                    return "Attempt to open a provider before CTI initialization completes";
                }

                case -1932787612: 
                {
                    return "Link failed to one of the call managers in the cluster (network error)";
                }

                case -1932787611: 
                {
                    return "Line info does not exit in database DbDNResponse";
                }

                case -1932787610: 
                {
                    return "Digit generation: already in progress";
                }

                case -1932787609: 
                {
                    return "Digit generation: wrong call handle, Call handle is invalid, call may be already gone";
                }

                case -1932787608: 
                {
                    return "Digit generation: wrong call state, Call state in not valid to generate digits";
                }

                case -1932787607: 
                {
                    return "Digit generation: call state change, Call state invalid to continue";
                }

                case -1932787606: 
                {
                    return "Line Greater than the max available lines on this device";
                }

                // -1932787605 through -1932787601 have no case, so the run resumes at -1932787600.
                // Those five values give an empty string.
                case -1932787600: 
                {
                    return "Error in retrieving held call, call may be already droped";
                }

                case -1932787599: 
                {
                    return "Attemp to do line operation on invalid line handle.";
                }

                // -1932787598 sits apart from the other generic-sentence codes but shares their
                // text. getErrorName gives it a line-specific symbol, which is the only way to
                // tell it from them.
                case -1932787598: 
                {
                    return "Internal error returned from call control";
                }

                case -1932787597: 
                {
                    return "Attemp to set CFWALL while it is already set ";
                }

                case -1932787596: 
                {
                    return "Attempt to CFWALL to invalid destination ";
                }

                case -1932787595: 
                {
                    return "Directory login timeout";
                }

                case -1932787594: 
                {
                    return "Line out of service";
                }

                case -1932787593: 
                {
                    return "Device is out of service";
                }

                case -1932787592: 
                {
                    return "Attemp to set message waiting lamp for invalid DN, Message Waiting Destination not found";
                }

                case -1932787591: 
                {
                    return "Internal callProcessing error : DaRes invalid request type.";
                }

                case -1932787590: 
                {
                    return "Conference complete was not successful";
                }

                case -1932787589: 
                {
                    return "Trying to conference to self or invalid participant";
                }

                case -1932787588: 
                {
                    return "Attempt to conference a party which is already in conference";
                }

                case -1932787587: 
                {
                    return "Attempt to complete conference, while consult conference in not active";
                }

                case -1932787586: 
                {
                    return "Attemp to comple transfer, while consult tranfer is not there";
                }

                case -1932787585: 
                {
                    return "Register Feature Activation Failed";
                }

                case -1932787584: 
                {
                    return "Call Park Type not supported";
                }

                case -1932787583: 
                {
                    return "Call Unpark did not succeed";
                }

                case -1932787582: 
                {
                    return "Invalid Park DN";
                }

                case -1932787581: 
                {
                    return "Invalid Park Registration handle";
                }

                case -1932787580: 
                {
                    return "Invalid Monitor DN type";
                }

                case -1932787579: 
                {
                    return "No Call Park DN";
                }

                case -1932787578: 
                {
                    return "Illegal Device Type";
                }

                case -1932787577: 
                {
                    return "Call Request already outstanding";
                }

                case -1932787576: 
                {
                    return "Consult Call Failure";
                }

                case -1932787575: 
                {
                    return "Feature already registered";
                }

                case -1932787574: 
                {
                    return "Station Shut down";
                }

                // The labels skip -1932787573 through -1932787569 and resume at -1932787568. Those
                // values fall through to the empty-string return.
                case -1932787568: 
                {
                    return "CTI Internal failure";
                }

                case -1932787567: 
                {
                    return "Media Registration Type Do Not match";
                }

                case -1932787566: 
                {
                    return "Feature unavailable for this call due to temporary failure";
                }

                case -1932787565: 
                {
                    return "Feature Data Reject";
                }

                case -1932787564: 
                {
                    return "Call is dropped";
                }

                // -1932787563 and -1932787562 have no case, so the run steps from -1932787564 to
                // -1932787561.
                case -1932787561: 
                {
                    return "Play DTMF request failed becuase it is an invalid DTMF digit";
                }

                case -1932787560: 
                {
                    return "Device registration failed due to incorrect media capability";
                }

                case -1932787559: 
                {
                    return "Internal callprocessing error :Device does not support the command";
                }

                case -1932787558: 
                {
                    return "Device Shutting Down";
                }

                case -1932787557: 
                {
                    return "Invalid Media resource ID";
                }

                case -1932787556: 
                {
                    return "CTI Uknown Exception";
                }

                case -1932787555: 
                {
                    return "Operation not allowed";
                }

                case -1932787554: 
                {
                    return "Invalid Media Parameter ";
                }

                case -1932787553: 
                {
                    return "Device registration failed as device capability does not matched with current device registration";
                }

                case -1932787552: 
                {
                    return "Device already opened";
                }

                case -1932787551: 
                {
                    return "Device not yet opened";
                }

                case -1932787550: 
                {
                    return "Device registration failed as device is already registered with media termination none";
                }

                case -1932787549: 
                {
                    return "Device registration failed as device is registered with Static media termination";
                }

                case -1932787548: 
                {
                    return "Device registration failed as device is registered with Dynamic media termination";
                }

                // There are no cases from -1932787547 through -1932787537. Any of those values
                // yields an empty string from both error tables.
                case -1932787536: 
                {
                    return "Resource Not Available";
                }

                case -1932787535: 
                {
                    return "Conference already existed";
                }

                case -1932787534: 
                {
                    return "Conference not existed";
                }

                case -1932787533: 
                {
                    return "Call not existed";
                }

                case -1932787532: 
                {
                    return "Invalid Parameter";
                }

                case -1932787531: 
                {
                    return "More active calls than reserved";
                }

                case -1932787530: 
                {
                    return "Invalid resource type";
                }

                case -1932787529: 
                {
                    return "Duplicate call reference";
                }

                case -1932787528: 
                {
                    return "Not preserved call";
                }

                case -1932787527: 
                {
                    return "No existing conference";
                }

                case -1932787526: 
                {
                    return "No response from MP";
                }

                case -1932787525: 
                {
                    return "CTI system error";
                }

                case -1932787524: 
                {
                    return "Feature Provider Not Registered ";
                }

                case -1932787523: 
                {
                    return "Feature application already registered. ";
                }

                // -1932787522 and -1932787521 have no case in either error table.
                case -1932787520: 
                {
                    return "Pending accept or answer request";
                }

                case -1932787519: 
                {
                    return "Invalid media process";
                }

                case -1932787518: 
                {
                    return "Capabilities do not match";
                }

                case -1932787517: 
                {
                    return "Device owner alive timer started";
                }

                case -1932787516: 
                {
                    return "Max call limit reached";
                }

                case -1932787515: 
                {
                    return "CTIHandler process creation failed";
                }

                case -1932787514: 
                {
                    return "Feature select failed";
                }

                case -1932787513: 
                {
                    return "Redirect unauthorized command usage";
                }

                case -1932787512: 
                {
                    return "No existing calls";
                }

                case -1932787511: 
                {
                    return "Unsupported call forward type";
                }

                // -1932787510 through -1932787506, the codes mentioning missing or invalid
                // feature-access and client-matter codes, have sentences but no symbol in
                // getErrorName. For these, the description is the only text available.
                case -1932787510: 
                {
                    return "Request failed because FAC Code is required.";
                }

                case -1932787509: 
                {
                    return "Request failed because of CMC Code is required.";
                }

                case -1932787508: 
                {
                    return "Request failed because of FAC Code and CMC Code are required.";
                }

                case -1932787507: 
                {
                    return "Request failed because of invalid FAC Code.";
                }

                case -1932787506: 
                {
                    return "Request failed because of invalid CMC Code.";
                }

                case -1932787505: 
                {
                    return "Path replacement in progress.";
                }

                case -1932787504: 
                {
                    return "User is not authorized for secure connection";
                }

                case -1932787503: 
                {
                    return "Application is trying to connect to invalid port";
                }

                // -1932787500 has a sentence here but no symbol in getErrorName. -1932787502,
                // -1932787501 and -1932787499 match nothing in either table.
                case -1932787500: 
                {
                    return "Device registration failed as device crypto algorithms does not matched with current device registration";
                }

                case -1932787498: 
                {
                    return "Out of bandwidth";
                }

                // -1932787494 is described but unnamed in getErrorName. The three values above it,
                // -1932787497 through -1932787495, have no case at all.
                case -1932787494: 
                {
                    return "DB initialization error";
                }

                case -1932787493: 
                {
                    return "Intercom target value is already set, application is trying to set again";
                }

                case -1932787492: 
                {
                    return "Intercom target is value in not in the tercom group";
                }

                case -1932787491: 
                {
                    return "For some reason talkback request failed.";
                }

                case -1932787490: 
                {
                    return "Invalid media type, CTIPort need to be registered with Dynamic media port registation if it has intercom line";
                }

                case -1932787489: 
                {
                    return "Build in bridge not available.";
                }

                case -1932787487: 
                {
                    return "Invalid callID. ";
                }

                case -1932787486: 
                {
                    return "Invalid monitor destination. ";
                }

                case -1932787485: 
                {
                    return "Pending monitor request.";
                }

                // -1932787484 is described here but not named in getErrorName. -1932787483 through
                // -1932787477 fall through to the empty string in both tables.
                case -1932787484: 
                {
                    return "Start monitoring failed.";
                }

                case -1932787476: 
                {
                    return "Built In Bridge not configured.";
                }

                case -1932787475: 
                {
                    return "Intercom target value is already configured, application is trying to make call with Intercom target DN";
                }

                case -1932787474: 
                {
                    return "Intercom talk back request is already pending";
                }

                case -1932787473: 
                {
                    return "Invalid monitor mode.";
                }

                case -1932787471: 
                {
                    return "Primary call in monitoring request in invalid or gone idle";
                }

                case -1932787470: 
                {
                    return "Primary call in monitoring request is in invalid state";
                }

                case -1932787469: 
                {
                    return "Device registration failed because of unsupported device IP Addressing capability";
                }

                case -1932787468: 
                {
                    return "Device registration failed because IP Addressing capability doesnt match with current device registration";
                }

                // -1932787467 and -1932787466 have sentences but no symbol in getErrorName.
                case -1932787467: 
                {
                    return "Feature not available.";
                }

                case -1932787466: 
                {
                    return "Request failed due to restricted geo location and logical partitioning";
                }

                case -1932787465: 
                {
                    return "Transfer request failed as more than two calls were selected";
                }

                case -1932787464: 
                {
                    return "Drop request failed as participant is not valid";
                }

                case -1932787463: 
                {
                    return "Pickup request failed as there were no calls to pickup.";
                }

                case -1932787462: 
                {
                    return "Pickup request failed as there was no bandwidth to pickup (Media Issue).";
                }

                case -1932787461: 
                {
                    return "Pickup request failed as there were no lines available to pickup on.";
                }

                case -1932787460: 
                {
                    return "Pickup request failed as the pickup key is not active.";
                }

                case -1932787459: 
                {
                    return "Pickup alert registration request failed because specified pickup group is already registered.";
                }

                case -1932787458: 
                {
                    return "Request failed because pickup group was not valid.";
                }

                case -1932787457: 
                {
                    return "Pickup alert unregistration request failed because specified pickup group was not registerred.";
                }

                // -1932787455 is described but unnamed in getErrorName. -1932787456 and
                // -1932787454 have no case in either table.
                case -1932787455: 
                {
                    return "Pick up failed.";
                }

                case -1932787453: 
                {
                    return "The requested feature request has failed because the requestor is a chaperone in a chaperone call, and the selected feature is not available to chaperones.";
                }

                case -1932787452: 
                {
                    return "Monitoring request failed as the initiator did not meet the security capability of the target";
                }

                case -1932787451: 
                {
                    return "Call paused pending redirect operation.";
                }

                case -1932787450: 
                {
                    return "The requested feature request has failed because the call is currently playing an early announcement";
                }

                case -1932787448: 
                {
                    return "The connection to the media has failed.";
                }

                case -1932787447: 
                {
                    return "The request was rejected because there is a similar request already pending.";
                }

                case -1932787446: 
                {
                    return "Failed to start streaming media";
                }

                case -1932787445: 
                {
                    return "Failed to stop streaming media.";
                }

                case -1932787444: 
                {
                    return "The requested feature failed because the monitoring call or party is Invalid";
                }

                case -1932787443: 
                {
                    return "The requested feature failed because media is not setup for monitoring call";
                }

                case -1932787442: 
                {
                    return "The requested feature failed due to error at media layer";
                }

                case -1932787441: 
                {
                    return "The requested feature failed because the call on which request was made got dropped";
                }

                case -1932787440: 
                {
                    return "There is no streaming media session.";
                }

                case -1932787439: 
                {
                    return "There is an existing streaming media session.";
                }

                case -1932787438: 
                {
                    return "Monitor Update failed";
                }

                case -1932787436: 
                {
                    return "Line already opened by application.";
                }

                // This sentence starts with a space, as do the two single-sign-on sentences a few
                // cases below. Code that compares or trims these strings must account for that
                // spacing.
                case -1932787435: 
                {
                    return " The request failed due to Invalid Tone.";
                }

                case -1932787434: 
                {
                    return "Device registration failed as device is registered already with Static media termination with get port support";
                }

                case -1932787433: 
                {
                    return "Device registration failed as device is registered already with Dynamic media termination with get port support";
                }

                case -1932787432: 
                {
                    return " Single Sign On feature is disabled";
                }

                case -1932787431: 
                {
                    return " Single Sign On Authorization server down or unreachable";
                }

                case -1932787429: 
                {
                    return "Media is already established";
                }

                case -1932787428: 
                {
                    return "Invalid cryptographic algorithm specified.";
                }

                case -1932787427: 
                {
                    return "Login failed because the user's password has expired. The user can reset their password to re-enable the account.";
                }

                case -1932787426: 
                {
                    return "Login failed because the user's password has expired. The user acount is locked. An administrator will need to re-enable the account.";
                }

                case -1932787425: 
                {
                    return "Login failed because the user's account is locked.";
                }

                case -1932787423: 
                {
                    return "Invalid Remote Destination Number.";
                }

                case -1932787422: 
                {
                    return "Duplicated Remote Destination Number.";
                }

                case -1932787421: 
                {
                    return "The number of Remote Destinations has exceeded the max number limit.";
                }

                case -1932787420: 
                {
                    return "The active remote destination is not set.";
                }

                case -1932787418: 
                {
                    return "Enduser is not associated with the device.";
                }

                case -1932787415: 
                {
                    return "Stop recording failed because the recording invocation type did not match.";
                }

                case -1932787408: 
                {
                    return "Invalid Remote Destination Name.";
                }

                case -1932787407: 
                {
                    return "Extend and Connect destination is not reachable";
                }

                // -1932787403 is the highest code in the main run. -1932787406 through
                // -1932787404, and everything between -1932787402 and -1897005056, match no case.
                case -1932787403: 
                {
                    return "Invalid SSO Token Size for CTI user authentication.";
                }

                // -1897005055 and -1897005054 lie far outside the main run but are matched exactly
                // like the rest. Their names in getErrorName lack the prefix most other codes
                // carry.
                case -1897005055: 
                {
                    return "Destination not found";
                }

                case -1897005054: 
                {
                    return "Destination is busy";
                }

                // This outlying code returns the generic call-control sentence. getErrorName gives
                // it a protocol-timeout symbol, so its name is more specific than its description.
                case -1091584273: 
                {
                    return "Internal error returned from call control";
                }

                // The largest negative label in the table. It describes an attempt to close a
                // provider that is already closed.
                case -559038737: 
                {
                    return "Attemp to close provider, while it is already closed";
                }

                // Zero is the only non-negative code with text. Any positive value has no case and
                // yields an empty string, so callers can't rely on a non-negative result always
                // being described.
                case 0: 
                {
                    return "Unspecified error";
                }
            }

            // This is the shared fallback for every unmatched code. Unlike the "Other: " fallback
            // in the event and cause lookups, the number is not echoed back, so a caller that logs
            // only this result loses the value. Check for an empty result before printing it.
            return "";
        }

        /// <summary>
        /// Maps a call-control cause number to a constant-style name. The numbers that
        /// getCallCtlCauseFromReason returns are meant as input here, though some of them have no
        /// case. NoInlining asks the JIT to keep this method as its own call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static string getCallCtlCause(int i) 
        {
            // Sixteen values have a case: 100, 101, 202 through 214, and 511. Any other value,
            // such as 200 or 510, gets the "Other: " text built after the switch.
            switch (i)
            {
                case 100: 
                {
                    return "CAUSE_NORMAL";
                }

                case 101: 
                {
                    return "CAUSE_UNKNOWN";
                }

                // After 101 the labels jump to 202, so 102 through 201 all give the "Other: " form
                // here, even though getCause has names for 102 through 110.
                case 202: 
                {
                    return "CAUSE_ALTERNATE";
                }

                case 203: 
                {
                    return "CAUSE_BUSY";
                }

                case 204: 
                {
                    return "CAUSE_CALL_BACK";
                }

                case 205: 
                {
                    return "CAUSE_CALL_NOT_ANSWERED";
                }

                case 206: 
                {
                    return "CAUSE_CALL_PICKUP";
                }

                case 207: 
                {
                    return "CAUSE_CONFERENCE";
                }

                case 208: 
                {
                    return "CAUSE_DO_NOT_DISTURB";
                }

                case 209: 
                {
                    return "CAUSE_PARK";
                }

                case 210: 
                {
                    return "CAUSE_REDIRECTED";
                }

                case 211: 
                {
                    return "CAUSE_REORDER_TONE";
                }

                case 212: 
                {
                    return "CAUSE_TRANSFER";
                }

                case 213: 
                {
                    return "CAUSE_TRUNKS_BUSY";
                }

                case 214: 
                {
                    return "CAUSE_UNHOLD";
                }

                // 511 is the only value above 214 with a name. getCallCtlCauseFromReason returns
                // it for reason 23, while its other results above 214 (510, 512, 513, 514) fall
                // through to the "Other: " text.
                case 511: 
                {
                    return "CAUSE_QSIG_PR";
                }
            }

            // Reached for any value without a case. java.lang.StringBuffer.append(int) writes the
            // decimal form, with a minus sign when negative, so 200 gives "Other: 200" and -1
            // gives "Other: -1". The number stays visible in the output.
            return new java.lang.StringBuffer().append("Other: ").append(i).toString();
        }

        /// <summary>
        /// Converts a reason number into one of the cause numbers that getCallCtlCause renders, or
        /// -1 when the reason has no mapping. Several reasons collapse into one cause, so the
        /// conversion can't be reversed. Example: reason 4 returns 210, and getCallCtlCause(210)
        /// gives "CAUSE_REDIRECTED". The method reads no state and has no side effects.
        /// </summary>
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int getCallCtlCauseFromReason(int i) 
        {
            // Reasons without a case are 0, 1, 8, 12, 14, 17 through 20, 24 through 26, 30 through
            // 41, anything above 44 and every negative number. All of them take the default branch
            // and return -1.
            switch (i)
            {
                // Reasons 10, 15 and 16 all become 209, which getCallCtlCause names "CAUSE_PARK".
                case 10: 
                case 15: 
                case 16: 
                {
                    return 209;
                }

                // Reasons 2 and 7 both become 212, rendered by getCallCtlCause as
                // "CAUSE_TRANSFER".
                case 2: 
                case 7: 
                {
                    return 212;
                }

                // Reason 9 alone maps to 207, which getCallCtlCause renders as "CAUSE_CONFERENCE".
                case 9: 
                {
                    return 207;
                }

                // Six reasons (3, 4, 5, 6, 13 and 21) collapse into 210, "CAUSE_REDIRECTED" in
                // getCallCtlCause. This is the largest group in the mapping.
                case 3: 
                case 4: 
                case 5: 
                case 6: 
                case 13: 
                case 21: 
                {
                    return 210;
                }

                // Reason 11 maps to 206, which getCallCtlCause names "CAUSE_CALL_PICKUP".
                case 11: 
                {
                    return 206;
                }

                // Reason 23 maps to 511. That is the only result above 214 that getCallCtlCause
                // has a name for: "CAUSE_QSIG_PR".
                case 23: 
                {
                    return 511;
                }

                // Reason 22 returns 510, which has no case in getCallCtlCause. Passing the result
                // on gives "Other: 510" rather than a constant name.
                case 22: 
                {
                    return 510;
                }

                // 512, and the 513 and 514 below it, also have no case in getCallCtlCause and
                // render as "Other: " plus the number. Note that reason 29 gives 513 and reason 28
                // gives 514, so the results are not in reason order.
                case 27: 
                {
                    return 512;
                }

                case 29: 
                {
                    return 513;
                }

                case 28: 
                {
                    return 514;
                }

                // Reasons 42, 43 and 44 all map to 100, which getCallCtlCause names
                // "CAUSE_NORMAL".
                case 42: 
                case 43: 
                case 44: 
                {
                    return 100;
                }

                // The -1 sentinel is not a valid cause. If it is passed to getCallCtlCause
                // unchecked, the output is "Other: -1", so callers should test for it first.
                default: 
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// Turns the drop-on-failure flag into a label: true gives "REDIRECT_DROP_ON_FAILURE" and
        /// false gives "REDIRECT_NORMAL". A bool has only two values, so no fallback branch is
        /// needed.
        /// </summary>
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static string getRedirectCondition(bool b) 
        {
            if (b)
            {
                return "REDIRECT_DROP_ON_FAILURE";
            }
            else
            {
                return "REDIRECT_NORMAL";
            }
        }

        /// <summary>
        /// Names the calling search space option used for a redirect. Only 0, 1 and 2 have names;
        /// any other number, including negatives, is echoed as "Other: " plus the value. NoInlining
        /// keeps it as a separate call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static string getRedirectCallingSearchSpace(int i) 
        {
            // The cases are listed as 2, 1, 0, but a switch matches by value, so the listing order
            // has no effect.
            switch (i)
            {
                case 2: 
                {
                    return "ADDRESS_SEARCH_SPACE";
                }

                case 1: 
                {
                    return "CALLINGADDRESS_SEARCH_SPACE";
                }

                case 0: 
                {
                    return "DEFAULT_SEARCH_SPACE";
                }

                default: 
                {
                    // For example, 3 gives "Other: 3" and -2 gives "Other: -2". The value is kept
                    // in the text.
                    return new java.lang.StringBuffer().append("Other: ").append(i).toString();
                }
            }
        }

        /// <summary>
        /// Names the called-address option for a redirect. 0 leaves the called address unchanged, 1
        /// sets it to the redirect destination, and 2 uses the preferred called party. Any other
        /// number produces the "Other: " form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static string getRedirectCalledAddressOption(int i) 
        {
            // As elsewhere, the case order 1, 0, 2 doesn't change which value matches.
            switch (i)
            {
                case 1: 
                {
                    return "CALLED_ADDRESS_SET_TO_REDIRECT_DESTINATION";
                }

                case 0: 
                {
                    return "CALLED_ADDRESS_UNCHANGED";
                }

                case 2: 
                {
                    return "CALLED_ADDRESS_SET_PREFERREDCALLEDPARTY";
                }

                default: 
                {
                    // For example, 5 gives "Other: 5", so unknown options stay identifiable in
                    // logs.
                    return new java.lang.StringBuffer().append("Other: ").append(i).toString();
                }
            }
        }

        /// <summary>
        /// Names the redirect reason with if-else instead of a switch. Only 0 and 1 have names.
        /// Unlike the lookups above, any other value gives the fixed word "UNKNOWN", so 2 and -1
        /// produce the same text and the original number is lost.
        /// </summary>
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static string getRedirectReason(int i) 
        {
            // 0 is tested first; the two tests don't overlap, so swapping them would not change
            // any result.
            if (i == 0)
            {
                return "REDIRECT";
            }
            else
            {
                // Every value other than 0 and 1, including negatives, takes the final else
                // branch.
                if (i == 1)
                {
                    return "BLINDTRANSFER";
                }
                else
                {
                    return "UNKNOWN";
                }
            }
        }

        /// <summary>
        /// Names whether a redirect carries a modified calling party. 1 is checked before 0, but
        /// the tests don't overlap, so the order doesn't matter. Any other value returns "UNKNOWN"
        /// and drops the number.
        /// </summary>
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static string getModifiedCallingPartyOption(int i) 
        {
            // 1 selects the modified-calling-party label; 0 is handled in the else branch below.
            if (i == 1)
            {
                return "REDIRECT_WITH_MODIFIED_CALLING_PARTY";
            }
            else
            {
                if (i == 0)
                {
                    return "REDIRECT_WITHOUT_MODIFIED_CALLING_PARTY";
                }
                else
                {
                    // As in getRedirectReason, the fallback word doesn't include the input, so
                    // distinct unknown values can't be told apart from the text.
                    return "UNKNOWN";
                }
            }
        }

        /// <summary>
        /// Maps an error code to a symbolic name, mirroring getErrorDescription. Each code named
        /// here also has a sentence there, but seventeen described codes, such as -1932787672 and
        /// -1932787455, have no case here and return an empty string. Unmatched values, positive
        /// numbers included, fall back to an empty string rather than echoing the number.
        /// </summary>
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static string getErrorName(int i) 
        {
            // Labels follow the same rising order and gaps as getErrorDescription. They also skip
            // the described-but-unnamed codes, so the two switches differ in length.
            switch (i)
            {
                // This name lacks the prefix that nearly every other name here has. Code that
                // groups names by prefix will put it apart from the rest.
                case -1932787712: 
                {
                    return "CTI_FAILURE";
                }

                case -1932787711: 
                {
                    return "CTIERR_TIMEOUT";
                }

                case -1932787710: 
                {
                    return "CTIERR_NO_ACTIVE_DEVICE_FOR_THIRDPARTY";
                }

                case -1932787709: 
                {
                    return "CTIERR_MEDIA_ALREADY_TERMINATED";
                }

                case -1932787708: 
                {
                    return "CTIERR_ILLEGAL_HANDLE";
                }

                case -1932787707: 
                {
                    return "CTIERR_UNDEFINED_LINE";
                }

                case -1932787706: 
                {
                    return "CTIERR_ILLEGAL_CALLINGPARTY";
                }

                case -1932787705: 
                {
                    return "CTIERR_CALL_ALREADY_EXISTS";
                }

                case -1932787704: 
                {
                    return "CTIERR_LINECONTROL_FAILURE";
                }

                case -1932787703: 
                {
                    return "CTIERR_ILLEGAL_CALLSTATE";
                }

                case -1932787702: 
                {
                    return "CTIERR_CALLHANDLE_NOTINCOMINGCALL";
                }

                case -1932787701: 
                {
                    return "CTIERR_TRANSFERFAILED_DESTINATION_UNALLOCATED";
                }

                case -1932787699: 
                {
                    return "CTIERR_TRANSFERFAILED_DESTINATION_BUSY";
                }

                case -1932787698: 
                {
                    return "CTIERR_TRANSFERFAILED";
                }

                case -1932787697: 
                {
                    return "CTIERR_HOLDFAILED";
                }

                case -1932787695: 
                {
                    return "CTIERR_RETRIEVEFAILED";
                }

                case -1932787694: 
                {
                    return "CTIERR_DB_NO_MORE_DEVICES";
                }

                case -1932787692: 
                {
                    return "CTIERR_DB_ILLEGAL_DEVICE_TYPE";
                }

                case -1932787691: 
                {
                    return "CTIERR_DB_ERROR";
                }

                case -1932787690: 
                {
                    return "CTIERR_CANNOT_TERMINATE_MEDIA_ON_PHONE";
                }

                // The returned name begins with a space. Matching it against the plain constant
                // text requires trimming first.
                case -1932787689: 
                {
                    return " CTIERR_CALL_MANAGER_NOT_AVAILABLE";
                }

                // This name is wrapped in spaces and carries an extra dotted qualifier before the
                // usual prefix. Exact comparisons must use the text as written, or trim and strip
                // the qualifier.
                case -1932787688: 
                {
                    return " CTIFAILURE.CTIERR_ACCESS_TO_DEVICE_DENIED ";
                }

                case -1932787687: 
                {
                    return "CTIERR_UNKNOWN_GLOBAL_CALL_HANDLE";
                }

                case -1932787686: 
                {
                    return "CTIERR_DEVICE_NOT_OPEN";
                }

                case -1932787685: 
                {
                    return "CTIERR_ASSOCIATED_LINE_NOT_OPEN";
                }

                case -1932787684: 
                {
                    return "CTIERR_SSAPI_NOT_REGISTERED";
                }

                case -1932787683: 
                {
                    return "CTIERR_REDIRECT_CALL_DOES_NOT_EXIST";
                }

                case -1932787681: 
                {
                    return "CTIERR_DATA_SIZE_LIMIT_EXCEEDED";
                }

                case -1932787680: 
                {
                    return "CTIERR_INVALID_RING_OPTION";
                }

                // This name is also padded with spaces and carries the dotted qualifier, like the
                // access-denied name above.
                case -1932787679: 
                {
                    return " CTIFAILURE.CTIERR_APP_SOFTKEYS_ALREADY_CONTROLLED ";
                }

                // This name ends with a trailing space, and the two after it are padded on both
                // sides. Trim before comparing.
                case -1932787678: 
                {
                    return "CTIERR_INVALID_DEVICE_NAME ";
                }

                case -1932787677: 
                {
                    return " CTIERR_INFORMATION_NOT_AVAILABLE ";
                }

                case -1932787676: 
                {
                    return " CTIERR_MEDIA_RESOURCE_NAME_SIZE_EXCEEDED ";
                }

                case -1932787675: 
                {
                    return "CTIERR_APPLICATION_DATA_SIZE_EXCEEDED";
                }

                case -1932787674: 
                {
                    return "CTIERR_INVALID_MEDIA_DEVICE";
                }

                case -1932787673: 
                {
                    return "CTIERR_CLOSE_DELAY_NOT_SUPPORTED_WITH_REG_TYPE";
                }

                // The names in this run separate the codes that share one generic sentence in
                // getErrorDescription. This is the main reason to log the name alongside the
                // description.
                case -1932787664: 
                {
                    return "CTIERR_REDIRECT_CALLINFO_ERR";
                }

                case -1932787663: 
                {
                    return "CTIERR_REDIRECT_ERR";
                }

                case -1932787662: 
                {
                    return "CTIERR_REDIRECT_CALL_CALL_TABLE_FULL";
                }

                case -1932787661: 
                {
                    return "CTIERR_REDIRECT_CALL_PROTOCOL_ERROR";
                }

                case -1932787660: 
                {
                    return "CTIERR_REDIRECT_CALL_UNKNOWN_DESTINATION";
                }

                // One of the codes whose description is the generic call-control sentence; the
                // name gives the specific digit-analysis timeout.
                case -1932787659: 
                {
                    return "CTIERR_REDIRECT_CALL_DIGIT_ANALYSIS_TIMEOUT";
                }

                case -1932787658: 
                {
                    return "CTIERR_REDIRECT_CALL_MEDIA_CONNECTION_FAILED";
                }

                case -1932787657: 
                {
                    return "CTIERR_REDIRECT_CALL_PARTY_TABLE_FULL";
                }

                case -1932787656: 
                {
                    return "CTIERR_REDIRECT_CALL_ORIGINATOR_ABANDONED";
                }

                case -1932787655: 
                {
                    return "CTIERR_REDIRECT_CALL_UNKNOWN_PARTY";
                }

                case -1932787654: 
                {
                    return "CTIERR_REDIRECT_CALL_INCOMPATIBLE_STATE";
                }

                case -1932787653: 
                {
                    return "CTIERR_REDIRECT_CALL_PENDING_REDIRECT_TRANSACTION";
                }

                case -1932787652: 
                {
                    return "CTIERR_REDIRECT_CALL_UNKNOWN_ERROR";
                }

                case -1932787651: 
                {
                    return "CTIERR_REDIRECT_CALL_NORMAL_CLEARING";
                }

                case -1932787650: 
                {
                    return "CTIERR_REDIRECT_CALL_UNRECOGNIZED_MANAGER";
                }

                case -1932787649: 
                {
                    return "CTIERR_REDIRECT_CALL_DESTINATION_BUSY";
                }

                case -1932787648: 
                {
                    return "CTIERR_REDIRECT_CALL_DESTINATION_OUT_OF_ORDER";
                }

                case -1932787647: 
                {
                    return "CTIERR_CANNOT_OPEN_DEVICE";
                }

                case -1932787646: 
                {
                    return "CTIERR_TRANSFERFAILED_OUTSTANDING_TRANSFER";
                }

                case -1932787645: 
                {
                    return "CTIERR_TRANSFERFAILED_CALLCONTROL_TIMEOUT";
                }

                case -1932787644: 
                {
                    return "CTIERR_CALLHANDLE_UNKNOWN_TO_LINECONTROL";
                }

                case -1932787643: 
                {
                    return "CTIERR_OPERATION_NOT_AVAILABLE_IN_CURRENT_STATE";
                }

                case -1932787642: 
                {
                    return "CTIERR_CONFERENCE_FULL";
                }

                case -1932787641: 
                {
                    return "CTIERR_MAX_NUMBER_OF_CTI_CONNECTIONS_REACHED";
                }

                case -1932787640: 
                {
                    return "CTIERR_CONSULTCALL_ALREADY_OUTSTANDING";
                }

                case -1932787639: 
                {
                    return "CTIERR_NO_CONFERENCE_BRIDGE";
                }

                // The labels jump from -1932787639 to here. -1932787638 and -1932787633 are
                // unnamed, and the values between them have no case, so all of those return an
                // empty string from this method.
                case -1932787632: 
                {
                    return "CTIERR_INCOMPATIBLE_PROTOCOL_VERSION";
                }

                case -1932787631: 
                {
                    return "CTIERR_UNRECOGNIZABLE_PDU";
                }

                case -1932787630: 
                {
                    return "CTIERR_ILLEGAL_MESSAGE_FORMAT";
                }

                case -1932787629: 
                {
                    return "CTIERR_INCOMPATIBLE_AUTOINSTALL_PROTOCOL_VERSION";
                }

                case -1932787628: 
                {
                    return "CTIERR_INVALID_MESSAGE_LENGTH";
                }

                case -1932787627: 
                {
                    return "CTIERR_INVALID_MESSAGE_HEADER_INFO";
                }

                case -1932787626: 
                {
                    return "CTIERR_MESSAGE_TOO_BIG";
                }

                case -1932787625: 
                {
                    return "CTIERR_INVALID_FILTER_SIZE";
                }

                case -1932787624: 
                {
                    return "CTIERR_INVALID_USER_SETTINGS";
                }

                case -1932787618: 
                {
                    return "CTIERR_DIRECTORY_TEMPORARY_UNAVAILABLE";
                }

                case -1932787617: 
                {
                    return "CTIERR_DIRECTORY_LOGIN_NOT_ALLOWED";
                }

                case -1932787616: 
                {
                    return "CTIERR_DIRECTORY_LOGIN_FAILED";
                }

                case -1932787615: 
                {
                    return "CTIERR_PROVIDER_NOT_OPEN";
                }

                case -1932787614: 
                {
                    return "CTIERR_PROVIDER_ALREADY_OPEN";
                }

                case -1932787613: 
                {
                    return "CTIERR_NOT_INITIALIZED";
                }

                case -1932787612: 
                {
                    return "CTIERR_CLUSTER_LINK_FAILURE";
                }

                case -1932787611: 
                {
                    return "CTIERR_LINE_INFO_DOES_NOT_EXIST";
                }

                case -1932787610: 
                {
                    return "CTIERR_DIGIT_GENERATION_ALREADY_IN_PROGRESS";
                }

                case -1932787609: 
                {
                    return "CTIERR_DIGIT_GENERATION_WRONG_CALL_HANDLE";
                }

                case -1932787608: 
                {
                    return "CTIERR_DIGIT_GENERATION_WRONG_CALL_STATE";
                }

                case -1932787607: 
                {
                    return "CTIERR_DIGIT_GENERATION_CALLSTATE_CHANGED";
                }

                case -1932787606: 
                {
                    return "CTIERR_LINE_GREATER_THAN_MAX_LINE";
                }

                case -1932787600: 
                {
                    return "CTIERR_RETRIEVEFAILED_ACTIVE_CALL_ON_LINE";
                }

                case -1932787599: 
                {
                    return "CTIERR_INVALID_LINE_HANDLE";
                }

                // The description for this code is the generic call-control sentence; this name is
                // the only specific text available for it.
                case -1932787598: 
                {
                    return "CTIERR_LINE_NOT_PRIMARY";
                }

                case -1932787597: 
                {
                    return "CTIERR_CFWDALL_ALREADY_SET";
                }

                case -1932787596: 
                {
                    return "CTIERR_CFWDALL_DESTN_INVALID";
                }

                case -1932787595: 
                {
                    return "CTIERR_DIRECTORY_LOGIN_TIMEOUT";
                }

                case -1932787594: 
                {
                    return "CTIERR_LINE_OUT_OF_SERVICE";
                }

                case -1932787593: 
                {
                    return "CTIERR_DEVICE_OUT_OF_SERVICE";
                }

                case -1932787592: 
                {
                    return "CTIERR_MSGWAITING_DESTN_INVALID";
                }

                case -1932787591: 
                {
                    return "CTIERR_DARES_INVALID_REQ_TYPE";
                }

                case -1932787590: 
                {
                    return "CTIERR_CONFERENCE_FAILED";
                }

                case -1932787589: 
                {
                    return "CTIERR_CONFERENCE_INVALID_PARTICIPANT";
                }

                case -1932787588: 
                {
                    return "CTIERR_CONFERENCE_ALREADY_PRESENT";
                }

                case -1932787587: 
                {
                    return "CTIERR_CONFERENCE_INACTIVE";
                }

                case -1932787586: 
                {
                    return "CTIERR_TRANSFER_INACTIVE";
                }

                case -1932787585: 
                {
                    return "CTIERR_REGISTER_FEATURE_ACTIVATION_FAILED";
                }

                case -1932787584: 
                {
                    return "CTIERR_UNSUPPORTED_CALL_PARK_TYPE";
                }

                case -1932787583: 
                {
                    return "CTIERR_CALL_UNPARK_FAILED";
                }

                case -1932787582: 
                {
                    return "CTIERR_INVALID_PARK_DN";
                }

                case -1932787581: 
                {
                    return "CTIERR_INVALID_PARK_REGISTRATION_HANDLE";
                }

                case -1932787580: 
                {
                    return "CTIERR_INVALID_MONITOR_DN_TYPE";
                }

                case -1932787579: 
                {
                    return "CTIERR_CALL_PARK_NO_DN";
                }

                case -1932787578: 
                {
                    return "CTIERR_ILLEGAL_DEVICE_TYPE";
                }

                case -1932787577: 
                {
                    return "CTIERR_CALL_REQUEST_ALREADY_OUTSTANDING";
                }

                case -1932787576: 
                {
                    return "CTIERR_CONSULT_CALL_FAILURE";
                }

                case -1932787575: 
                {
                    return "CTIERR_FEATURE_ALREADY_REGISTERED";
                }

                case -1932787574: 
                {
                    return "CTIERR_STATION_SHUT_DOWN";
                }

                case -1932787568: 
                {
                    return "CTIERR_INTERNAL_FAILURE";
                }

                case -1932787567: 
                {
                    return "CTIERR_MEDIAREGISTRATIONTYPE_DO_NOT_MATCH";
                }

                case -1932787566: 
                {
                    return "CTIERR_OPERATION_FAILED_QUIETCLEAR";
                }

                case -1932787565: 
                {
                    return "CTIERR_FEATURE_DATA_REJECT";
                }

                case -1932787564: 
                {
                    return "CTIERR_PRIMARY_CALL_DROPPED";
                }

                case -1932787561: 
                {
                    return "CTIERR_INVALID_DTMFDIGITS";
                }

                case -1932787560: 
                {
                    return "CTIERR_INCORRECT_MEDIA_CAPABILITY";
                }

                case -1932787559: 
                {
                    return "CTIERR_COMMAND_NOT_IMPLEMENTED_ON_DEVICE";
                }

                case -1932787558: 
                {
                    return "CTIERR_DEVICE_SHUTTING_DOWN";
                }

                case -1932787557: 
                {
                    return "CTIERR_INVALID_MEDIA_RESOURCE_ID";
                }

                case -1932787556: 
                {
                    return "CTIERR_UNKNOWN_EXCEPTION";
                }

                case -1932787555: 
                {
                    return "CTIERR_OPERATION_NOT_ALLOWED";
                }

                case -1932787554: 
                {
                    return "CTIERR_INVALID_MEDIA_PARAMETER";
                }

                case -1932787553: 
                {
                    return "CTIERR_MEDIA_CAPABILITY_MISMATCH";
                }

                case -1932787552: 
                {
                    return "CTIERR_DEVICE_ALREADY_OPENED";
                }

                case -1932787551: 
                {
                    return "CTIERR_DEVICE_NOT_OPENED_YET";
                }

                case -1932787550: 
                {
                    return "CTIERR_MEDIA_ALREADY_TERMINATED_NONE";
                }

                case -1932787549: 
                {
                    return "CTIERR_MEDIA_ALREADY_TERMINATED_STATIC";
                }

                case -1932787548: 
                {
                    return "CTIERR_MEDIA_ALREADY_TERMINATED_DYNAMIC";
                }

                case -1932787536: 
                {
                    return "CTIERR_RESOURCE_NOT_AVAILABLE";
                }

                case -1932787535: 
                {
                    return "CTIERR_CONFERENCE_ALREADY_EXISTED";
                }

                case -1932787534: 
                {
                    return "CTIERR_CONFERENCE_NOT_EXISTED";
                }

                case -1932787533: 
                {
                    return "CTIERR_CALL_NOT_EXISTED";
                }

                case -1932787532: 
                {
                    return "CTIERR_INVALID_PARAMETER";
                }

                case -1932787531: 
                {
                    return "CTIERR_MORE_ACTIVE_CALLS_THAN_RESERVED";
                }

                case -1932787530: 
                {
                    return "CTIERR_INVALID_RESOURCE_TYPE";
                }

                case -1932787529: 
                {
                    return "CTIERR_DUPLICATE_CALL_REFERENCE";
                }

                case -1932787528: 
                {
                    return "CTIERR_NOT_PRESERVED_CALL";
                }

                case -1932787527: 
                {
                    return "CTIERR_NO_EXISTING_CONFERENCE";
                }

                case -1932787526: 
                {
                    return "CTIERR_NO_RESPONSE_FROM_MP";
                }

                case -1932787525: 
                {
                    return "CTIERR_SYSTEM_ERROR";
                }

                // This name ends with a space, and the next one ends with two. Exact string
                // matches need those spaces, or a trim.
                case -1932787524: 
                {
                    return "CTIERR_REGISTER_FEATURE_PROVIDER_NOT_REGISTERED ";
                }

                case -1932787523: 
                {
                    return "CTIERR_REGISTER_FEATURE_APP_ALREADY_REGISTERED  ";
                }

                case -1932787520: 
                {
                    return "CTIERR_PENDING_ACCEPT_OR_ANSWER_REQUEST";
                }

                case -1932787519: 
                {
                    return "CTIERR_INVALID_MEDIA_PROCESS";
                }

                case -1932787518: 
                {
                    return "CTIERR_CAPABILITIES_DO_NOT_MATCH";
                }

                case -1932787517: 
                {
                    return "CTIERR_DEVICE_OWNER_ALIVE_TIMER_STARTED";
                }

                case -1932787516: 
                {
                    return "CTIERR_MAXCALL_LIMIT_REACHED";
                }

                case -1932787515: 
                {
                    return "CTIERR_CTIHANDLER_PROCESS_CREATION_FAILED";
                }

                case -1932787514: 
                {
                    return "CTIERR_FEATURE_SELECT_FAILED";
                }

                case -1932787513: 
                {
                    return "CTIERR_REDIRECT_UNAUTHORIZED_COMMAND_USAGE";
                }

                case -1932787512: 
                {
                    return "CTIERR_NO_EXISTING_CALLS";
                }

                case -1932787511: 
                {
                    return "CTIERR_UNSUPPORTED_CFWD_TYPE";
                }

                // -1932787510 through -1932787506 are skipped before this case, so those described
                // codes have no name here.
                case -1932787505: 
                {
                    return "CTIERR_PATH_REPLACEMENT_INPROGRESS";
                }

                case -1932787504: 
                {
                    return "CTIERR_USER_NOT_AUTH_FOR_SECURITY";
                }

                case -1932787503: 
                {
                    return "CTIERR_CONNECTION_ON_INVALID_PORT";
                }

                case -1932787498: 
                {
                    return "CTIERR_OUT_OF_BANDWIDTH";
                }

                case -1932787493: 
                {
                    return "CTIERR_INTERCOM_SPEEDDIAL_ALREADY_SET";
                }

                case -1932787492: 
                {
                    return "CTIERR_INTERCOM_SPEEDDIAL_DESTN_INVALID";
                }

                case -1932787491: 
                {
                    return "CTIERR_INTERCOM_TALKBACK_FAILURE";
                }

                case -1932787490: 
                {
                    return "CTIERR_DEVICE_REGISTRATION_FAILED_NOT_SUPPORTED_MEDIATYPE";
                }

                case -1932787489: 
                {
                    return "CTIERR_BIB_RESOURCE_NOT_AVAILABLE";
                }

                case -1932787487: 
                {
                    return "CTIERR_INVALID_CALLID";
                }

                case -1932787486: 
                {
                    return "CTIERR_INVALID_MONITOR_DESTN";
                }

                case -1932787485: 
                {
                    return "CTIERR_PENDING_START_MONITORING_REQUEST";
                }

                case -1932787476: 
                {
                    return "CTIERR_BIB_NOT_CONFIGURED";
                }

                case -1932787475: 
                {
                    return "CTIERR_INTERCOM_SPEEDDIAL_ALREADY_CONFIGURED";
                }

                // The name carries a trailing space.
                case -1932787474: 
                {
                    return "CTIERR_INTERCOM_TALKBACK_ALREADY_PENDING ";
                }

                case -1932787473: 
                {
                    return "CTIERR_INVALID_MONITORMODE";
                }

                case -1932787471: 
                {
                    return "CTIERR_PRIMARY_CALL_INVALID";
                }

                case -1932787470: 
                {
                    return "CTIERR_PRIMARY_CALL_STATE_INVALID";
                }

                case -1932787469: 
                {
                    return "CTIERR_IPADDRMODE_MISMATCH";
                }

                case -1932787468: 
                {
                    return "CTIERR_DYNREG_IPADDRMODE_MISMATCH";
                }

                case -1932787465: 
                {
                    return "CTIERR_EXTRA_CALLS_SELECTED";
                }

                case -1932787464: 
                {
                    return "CTIERR_DROP_PARTY_FAILED";
                }

                case -1932787463: 
                {
                    return "CTIERR_NO_CALLS_TO_PICKUP";
                }

                case -1932787462: 
                {
                    return "CTIERR_NO_BANDWIDTH_TO_PICKUP";
                }

                case -1932787461: 
                {
                    return "CTIERR_NO_LINES_TO_PICKUP";
                }

                case -1932787460: 
                {
                    return "CTIERR_KEY_NOT_ACTIVE";
                }

                case -1932787459: 
                {
                    return "CTIERR_ALREADY_REGISTERED";
                }

                case -1932787458: 
                {
                    return "CTIERR_INVALID_PICKUPGROUP";
                }

                case -1932787457: 
                {
                    return "CTIERR_REGISTRATION_NOT_FOUND";
                }

                case -1932787453: 
                {
                    return "CTIERR_OPERATION_FAILED_CHAPERONE_CALL_ON_DEVICE";
                }

                case -1932787452: 
                {
                    return "CTIERR_SECURITY_CAPABILITY_MISMATCH";
                }

                case -1932787451: 
                {
                    return "CTIERR_OPERATION_FAILED_ORPHAN_PAUSED_CALL";
                }

                case -1932787450: 
                {
                    return "CTIERR_OPERATION_FAILED_CALL_WITH_EARLY_ANNOUNCEMENT";
                }

                case -1932787448: 
                {
                    return "CTIERR_MEDIA_CONNECTION_FAILED";
                }

                case -1932787447: 
                {
                    return "CTIERR_REQUEST_ALREADY_PENDING";
                }

                case -1932787446: 
                {
                    return "CTIERR_START_STREAM_MEDIA_FAILED";
                }

                case -1932787445: 
                {
                    return "CTIERR_STOP_STREAM_MEDIA_FAILED";
                }

                case -1932787444: 
                {
                    return "CTIERR_INVALID_MONITORING_PARTY";
                }

                case -1932787443: 
                {
                    return "CTIERR_MONITOR_UPDATE_FAILED_MEDIA_INACTIVE";
                }

                case -1932787442: 
                {
                    return "CTIERR_MONITOR_UPDATE_FAILED_MEDIA_ERROR";
                }

                case -1932787441: 
                {
                    return "CTIERR_CALL_DROPPED";
                }

                case -1932787440: 
                {
                    return "CTIERR_NO_STREAMING_MEDIA_SESSION";
                }

                case -1932787439: 
                {
                    return "CTIERR_EXISTING_STREAMING_MEDIA_SESSION";
                }

                case -1932787438: 
                {
                    return "CTIERR_MONITOR_UPDATE_FAILED";
                }

                case -1932787436: 
                {
                    return "CTIERR_LINE_ALREADY_OPENED";
                }

                case -1932787435: 
                {
                    return "CTIERR_INVALID_TONE";
                }

                case -1932787434: 
                {
                    return "CTIERR_MEDIA_ALREADY_TERMINATED_STATIC_GETPORT_SUPPORT";
                }

                case -1932787433: 
                {
                    return "CTIERR_MEDIA_ALREADY_TERMINATED_DYNAMIC_GETPORT_SUPPORT";
                }

                case -1932787432: 
                {
                    return "CTIERR_SSO_DISABLED";
                }

                case -1932787431: 
                {
                    return "CTIERR_SSO_AUTH_SERVER_DOWN";
                }

                // This name has two underscores after the prefix. Any code that matches on it must
                // use that exact text.
                case -1932787429: 
                {
                    return "CTIERR__MEDIA_ALREADY_ESTABLISHED";
                }

                case -1932787428: 
                {
                    return "CTIERR_INVALID_CRYPTO_ALGORITHM";
                }

                case -1932787427: 
                {
                    return "CTIERR_LOGIN_FAILED_PWD_EXPIRED_USER_CAN_RESET";
                }

                case -1932787426: 
                {
                    return "CTIERR_LOGIN_FAILED_PWD_EXPIRED_USER_CANNOT_RESET";
                }

                case -1932787425: 
                {
                    return "CTIERR_LOGIN_FAILED_ACCOUNT_LOCKED";
                }

                case -1932787423: 
                {
                    return "CTIERR_INVALID_REMOTE_DESTINATION_NUMBER";
                }

                case -1932787422: 
                {
                    return "CTIERR_DUPLICATE_REMOTE_DESTINATION_NUMBER";
                }

                case -1932787421: 
                {
                    return "CTIERR_REMOTEDESTINATION_LIMIT_EXCEEDED";
                }

                case -1932787420: 
                {
                    return "CTIERR_REMOTE_DEVICE_REQUEST_FAILED_ACTIVE_RD_NOT_SET";
                }

                case -1932787418: 
                {
                    return "CTIERR_ENDUSER_NOT_ASSOCIATED_WITH_DEVICE";
                }

                case -1932787415: 
                {
                    return "CTIERR_RECORDING_INVOCATION_TYPE_NOT_MATCHING";
                }

                case -1932787408: 
                {
                    return "CTIERR_INVALID_REMOTE_DESTINATION_NAME";
                }

                case -1932787407: 
                {
                    return "CTIERR_EXTEND_AND_CONNECT_DESTINATION_NOT_REACHABLE";
                }

                case -1932787403: 
                {
                    return "CTIERR_INVALID_SSO_TOKEN_SIZE";
                }

                // This code and the next sit outside the main run and, like the first case, return
                // names without the common prefix.
                case -1897005055: 
                {
                    return "DESTINATION_UNKNOWN";
                }

                case -1897005054: 
                {
                    return "DESTINATION_BUSY";
                }

                // For this code, getErrorDescription returns the generic call-control sentence,
                // while this name identifies a protocol timeout.
                case -1091584273: 
                {
                    return "CTIERR_PROTOCOL_TIMEOUT";
                }

                case -559038737: 
                {
                    return "CTIERR_PROVIDER_CLOSED";
                }

                // Zero is the only non-negative value with a name. Positive codes fall through to
                // the empty string.
                case 0: 
                {
                    return "CTIERR_UNSPECIFIED";
                }
            }

            // This fallback covers gaps, positive codes and the seventeen codes that are described
            // but unnamed. Callers that need something printable should substitute the number when
            // the result is empty.
            return "";
        }

        /// <summary>
        /// Maps an event ID to an event class name. 72 values have a case: 100 through 119 and 121,
        /// 200 through 221, 300 through 319, and nine large positive IDs. Everything else, such as
        /// 120, returns "Other: " plus the number, so unrecognised events still show their ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static string getEvent(int i) 
        {
            // Within each group the labels are not in numeric order. A switch matches by exact
            // value, so reordering or adding labels doesn't affect existing matches, but a value
            // listed twice would not compile.
            switch (i)
            {
                case 100: 
                {
                    return "AddrObservationEndedEv";
                }

                case 101: 
                {
                    return "CallActiveEvent";
                }

                // 108 is listed right after 101 and before 102. The position has no effect on
                // matching.
                case 108: 
                {
                    return "ConnFailedEvent";
                }

                case 102: 
                {
                    return "CallInvalidEvent";
                }

                case 104: 
                {
                    return "ConnAlertingEvent";
                }

                case 109: 
                {
                    return "ConnInprogressEvent";
                }

                case 107: 
                {
                    return "ConnDisconnectedEvent";
                }

                case 105: 
                {
                    return "ConnConnectedEvent";
                }

                case 106: 
                {
                    return "ConnCreatedEvent";
                }

                case 110: 
                {
                    return "ConnUnknownEvent";
                }

                case 114: 
                {
                    return "ProvShutdownEv";
                }

                case 111: 
                {
                    return "ProvInServiceEv";
                }

                case 112: 
                {
                    return "ProvObservationEndedEv";
                }

                case 113: 
                {
                    return "ProvOutOfServiceEv";
                }

                case 118: 
                {
                    return "TermConnPassiveEvent";
                }

                case 115: 
                {
                    return "TermConnActiveEvent";
                }

                case 116: 
                {
                    return "TermConnCreatedEvent";
                }

                case 119: 
                {
                    return "TermConnRingingEvent";
                }

                case 117: 
                {
                    return "TermConnDroppedEv";
                }

                // 103 appears late in the list, after the terminal-connection events, but it still
                // matches normally.
                case 103: 
                {
                    return "CallObservationEndedEv";
                }

                // 121 has a case but 120 does not. getEvent(120) returns "Other: 120".
                case 121: 
                {
                    return "TermObservationEndedEv";
                }

                // 200 through 221 are all covered. 201 and 202 appear only at the end of this
                // group.
                case 200: 
                {
                    return "CallCtlAddrDoNotDisturbEv";
                }

                case 203: 
                {
                    return "CallCtlConnAlertingEv";
                }

                case 204: 
                {
                    return "CallCtlConnDialingEv";
                }

                case 205: 
                {
                    return "CallCtlConnDisconnectedEv";
                }

                case 206: 
                {
                    return "CallCtlConnEstablishedEv";
                }

                case 207: 
                {
                    return "CallCtlConnFailedEv";
                }

                case 208: 
                {
                    return "CallCtlConnInitiatedEv";
                }

                case 209: 
                {
                    return "CallCtlConnNetworkAlertingEv";
                }

                case 210: 
                {
                    return "CallCtlConnNetworkReachedEv";
                }

                case 211: 
                {
                    return "CallCtlConnOfferedEv";
                }

                case 212: 
                {
                    return "CallCtlConnQueuedEv";
                }

                case 213: 
                {
                    return "CallCtlConnUnknownEv";
                }

                case 214: 
                {
                    return "CallCtlTermConnBridgedEv";
                }

                case 215: 
                {
                    return "CallCtlTermConnDroppedEv";
                }

                case 216: 
                {
                    return "CallCtlTermConnHeldEv";
                }

                case 217: 
                {
                    return "CallCtlTermConnInUseEv";
                }

                case 218: 
                {
                    return "CallCtlTermConnRingingEv";
                }

                case 219: 
                {
                    return "CallCtlTermConnTalkingEv";
                }

                case 220: 
                {
                    return "CallCtlTermConnUnknownEv";
                }

                case 221: 
                {
                    return "CallCtlTermDoNotDisturbEv";
                }

                // 201 and 202 complete the address-level entries of the 200 group.
                case 201: 
                {
                    return "CallCtlAddrForwardEv";
                }

                case 202: 
                {
                    return "CallCtlAddrMessageWaitingEv";
                }

                // 300 through 319 are all covered, including 305 and 313, which appear further
                // down. Names in this group are the only ones here that mix address-level and
                // terminal-level agent state.
                case 300: 
                {
                    return "ACDAddrBusyEv";
                }

                case 301: 
                {
                    return "ACDAddrLoggedOffEv";
                }

                case 302: 
                {
                    return "ACDAddrLoggedOnEv";
                }

                case 303: 
                {
                    return "ACDAddrNotReadyEv";
                }

                case 304: 
                {
                    return "ACDAddrReadyEv";
                }

                case 307: 
                {
                    return "ACDAddrWorkReadyEv";
                }

                case 306: 
                {
                    return "ACDAddrWorkNotReadyEv";
                }

                case 308: 
                {
                    return "AgentTermBusyEv";
                }

                case 311: 
                {
                    return "AgentTermNotReadyEv";
                }

                case 312: 
                {
                    return "AgentTermReadyEv";
                }

                case 309: 
                {
                    return "AgentTermLoggedOffEv";
                }

                case 310: 
                {
                    return "AgentTermLoggedOnEv";
                }

                case 314: 
                {
                    return "AgentTermWorkNotReadyEv";
                }

                case 315: 
                {
                    return "AgentTermWorkReadyEv";
                }

                // 305 is the address-level unknown state. It appears after the terminal events but
                // matches normally.
                case 305: 
                {
                    return "ACDAddrUnknownEv";
                }

                case 313: 
                {
                    return "AgentTermUnknownEv";
                }

                // 316 through 319 are listed in the order 316, 319, 318, 317. Matching is by
                // value, so the order doesn't matter.
                case 316: 
                {
                    return "CallCentCallAppDataEv";
                }

                case 319: 
                {
                    return "CallCentConnInProgressEv";
                }

                case 318: 
                {
                    return "CallCentTrunkInvalidEv";
                }

                case 317: 
                {
                    return "CallCentTrunkValidEv";
                }

                // These nine large positive IDs are matched exactly like the small ones. A
                // neighbouring value such as 1073758213 has no case and returns "Other:
                // 1073758213".
                case 1073758211: 
                {
                    return "CalranexRTPOutputStartedEv";
                }

                case 1073758212: 
                {
                    return "CalranexRTPOutputStoppedEv";
                }

                case 1073758209: 
                {
                    return "CalranexRTPInputStartedEv";
                }

                case 1073758210: 
                {
                    return "CalranexRTPInputStoppedEv";
                }

                case 1073750036: 
                {
                    return "CalranexAddrPickupGroupChangedEv";
                }

                case 1073754131: 
                {
                    return "CalranexProvPickupCallAlertEv";
                }

                case 1073754132: 
                {
                    return "CalranexProvPickupNotificationRegistrationClosedEv";
                }

                case 1073762316: 
                {
                    return "CalranexMediaStreamStartedEv";
                }

                case 1073762317: 
                {
                    return "CalranexMediaStreamEndedEv";
                }
            }

            // This is reached by any ID without a case. The number is appended in decimal, so
            // negative IDs keep their sign.
            return new java.lang.StringBuffer().append("Other: ").append(i).toString();
        }

        /// <summary>
        /// Names a general cause number. 100 through 110 are all covered. 100 and 101 give the same
        /// names as getCallCtlCause, but 102 through 110 differ: getCause(102) is
        /// "CAUSE_CALL_CANCELLED" while getCallCtlCause(102) is "Other: 102". Choose the lookup
        /// that matches where the number came from.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static string getCause(int i) 
        {
            // All eleven values from 100 to 110 have a case. For example, 111 gets "Other: 111".
            switch (i)
            {
                case 102: 
                {
                    return "CAUSE_CALL_CANCELLED";
                }

                case 103: 
                {
                    return "CAUSE_DEST_NOT_OBTAINABLE";
                }

                case 104: 
                {
                    return "CAUSE_INCOMPATIBLE_DESTINATION";
                }

                case 105: 
                {
                    return "CAUSE_LOCKOUT";
                }

                case 108: 
                {
                    return "CAUSE_NETWORK_CONGESTION";
                }

                case 109: 
                {
                    return "CAUSE_NETWORK_NOT_OBTAINABLE";
                }

                case 106: 
                {
                    return "CAUSE_NEW_CALL";
                }

                case 100: 
                {
                    return "CAUSE_NORMAL";
                }

                case 107: 
                {
                    return "CAUSE_RESOURCES_NOT_AVAILABLE";
                }

                case 110: 
                {
                    return "CAUSE_SNAPSHOT";
                }

                case 101: 
                {
                    return "CAUSE_UNKNOWN";
                }
            }

            return new java.lang.StringBuffer().append("Other: ").append(i).toString();
        }

        /// <summary>
        /// Names a call-center cause. Only 302 has a name. getCause(302) and getCallCtlCause(302)
        /// both return "Other: 302", so this is the only lookup that renders that value by name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static string getCallCenterCause(int i) 
        {
            // This switch has a single case; any other value, including 301 and 303, takes the
            // "Other: " fallback after it.
            switch (i)
            {
                case 302: 
                {
                    return "CAUSE_NO_AVAILABLE_AGENTS";
                }
            }

            return new java.lang.StringBuffer().append("Other: ").append(i).toString();
        }

        /// <summary>
        /// Names a meta code. 128 through 136 are all covered, so 127 and 137 give "Other: 127" and
        /// "Other: 137". This range doesn't overlap the other lookups, so these numbers aren't
        /// interchangeable with cause or event IDs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static string getMetaCode(int i) 
        {
            // The labels appear out of numeric order (130, 132, 133, 129 ...). The switch still
            // matches each value exactly.
            switch (i)
            {
                case 130: 
                {
                    return "META_CALL_ADDITIONAL_PARTY";
                }

                case 132: 
                {
                    return "META_CALL_ENDING";
                }

                case 133: 
                {
                    return "META_CALL_MERGING";
                }

                case 129: 
                {
                    return "META_CALL_PROGRESS";
                }

                case 131: 
                {
                    return "META_CALL_REMOVING_PARTY";
                }

                case 128: 
                {
                    return "META_CALL_STARTING";
                }

                case 134: 
                {
                    return "META_CALL_TRANSFERRING";
                }

                case 135: 
                {
                    return "META_SNAPSHOT";
                }

                case 136: 
                {
                    return "META_UNKNOWN";
                }
            }

            // This fallback matches the event and cause lookups: the unmatched value is kept in
            // the text, unlike the empty-string fallback of the two error tables.
            return new java.lang.StringBuffer().append("Other: ").append(i).toString();
        }
    }
}

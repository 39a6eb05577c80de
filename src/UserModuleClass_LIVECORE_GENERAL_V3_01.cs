/*
 * Drives a networked device over a line-based serial link from a SIMPL+ module. Digital pushes
 * send fixed LF-ended text commands out of TO_LIVECORE. Replies that collect in the FROM_LIVECORE
 * buffer are split at CR LF and parsed into feedback outputs. REFRESH_ALL runs the full query
 * sequence: status, counts, versions, screen-list state, per-screen enable and list flags,
 * per-output labels and HDCP state. It holds MODULE_READY at 0 until the sequence ends, then
 * pulses NEXT_MODULE_REFRESH_OS. TRAITE_RX is the single parser, and the fields it fills are read
 * again by the toggle handlers and GET_SCREEN_NB. LogosSplusInitialize must run first to allocate
 * buffers and bind handlers; FunctionMain then clears the name memory and the ready latch.
 */
using System;
using System.Collections.Generic;
using Crestron.SimplSharp;                          				// For Basic SIMPL# Classes
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_LIVECORE_GENERAL_V3_01
{
    /// <summary>
    /// Keeps all module state in instance fields that every handler reads and writes. Re-entry into
    /// the parser is guarded by the TRAITE_BUFFER_IN_PROGRESS flag rather than by a lock.
    /// Per-screen and per-output arrays are sized 9 so the 1-based indices 1–8 used throughout
    /// address them directly, and slot 0 is left alone.
    /// </summary>
    public class UserModuleClass_LIVECORE_GENERAL_V3_01 : SplusObject
    {
        /// <summary>
        /// Static, so a single section object is shared by every instance of this module class in
        /// the program.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();

        

        // class declarations
        ushort MODULE_READY = 0;
        /// <summary>
        /// Loop counter for REFRESH_ALL's four 0–7 loops and for FunctionMain's 1–8 clearing loop.
        /// Because it is a field rather than a local, each loop sets it explicitly before starting.
        /// </summary>
        ushort REFRESH_ALL_COUNT = 0;
        ushort REFRESH_SCREEN_COUNT = 0;
        /// <summary>
        /// Screen index 1–8 for the counting loop in GET_SCREEN_NB.
        /// </summary>
        ushort SCREEN_COUNT = 0;
        /// <summary>
        /// Holds the batch of 16 LBOut queries that GET_OUTPUT_LABEL builds. It is allocated with
        /// 250 characters. One batch for a single-digit output number takes 166: ten 10-character
        /// lines for positions 0–9 plus six 11-character lines for positions 10–15.
        /// </summary>
        CrestronString REFRESH_DATA_TO_SEND;
        /// <summary>
        /// Set to 1 while TRAITE_RX is draining the buffer. FROM_LIVECORE_OnChange skips calling
        /// the parser while it is 1, because the running loop rechecks the buffer and also consumes
        /// text appended meanwhile.
        /// </summary>
        ushort TRAITE_BUFFER_IN_PROGRESS = 0;
        /// <summary>
        /// Scratch values parsed from one reply line by TRAITE_RX. DATA1 is an index and DATA2 a
        /// value. For LBOut lines, DATA3 is the 1-based character position and DATA4 the character
        /// code.
        /// </summary>
        ushort DATA1 = 0;
        ushort DATA2 = 0;
        ushort DATA3 = 0;
        ushort DATA4 = 0;
        /// <summary>
        /// One reply line taken out of FROM_LIVECORE, still ending with its CR LF. It is allocated
        /// with 50 characters.
        /// </summary>
        CrestronString STRING_TO_PARSE;
        /// <summary>
        /// Receives whatever each Remove strips from the front of STRING_TO_PARSE. Sometimes that
        /// text is parsed (an index, a code, version digits); otherwise it is simply overwritten by
        /// the next Remove.
        /// </summary>
        CrestronString TRASH;
        ushort GET_INFOS_COUNT = 0;
        /// <summary>
        /// Character position 0–15 in the query loop of GET_OUTPUT_LABEL.
        /// </summary>
        ushort GET_LABEL_COUNT = 0;
        /// <summary>
        /// Output names being assembled from LBOut replies, indexed 1–8, with 16 characters each.
        /// Each stored name is copied to OUTPUT_NAME_FB at the same index whenever it changes.
        /// </summary>
        CrestronString[] MEM_OUTPUT_NAME;
        CrestronString[] MEM_SCREEN_NAME;
        /// <summary>
        /// LEFT_PART_NAME and RIGHT_PART_NAME hold the pieces of an output name before and after
        /// the character being replaced. Both are 16 characters long, matching MEM_OUTPUT_NAME.
        /// </summary>
        CrestronString LEFT_PART_NAME;
        CrestronString RIGHT_PART_NAME;
        /// <summary>
        /// Per-screen enable flags taken from SPise replies, indexed 1–8. SCREEN_INTO_LIST_TOGGLE
        /// reads them and GET_SCREEN_NB counts them. They are a plain array rather than an output,
        /// so only NB_SCREEN_AVAILABLE_FB exposes them outside the module.
        /// </summary>
        ushort[] SCREEN_IS_ENABLE_FB;
        /// <summary>
        /// Count of screens whose enable flag is above 0, as computed by GET_SCREEN_NB.
        /// </summary>
        ushort SCREEN_NUMBER = 0;
        /// <summary>
        /// Decimal number from a VEupd0 reply, converted digit by digit. A value above 2147483648
        /// (2^31) has that amount subtracted and is labelled Beta; other values are labelled
        /// Release.
        /// </summary>
        uint UPDATER_VER_WORD = 0;
        /// <summary>
        /// Upper 16 bits of the version word. The first printed field comes from its high byte and
        /// the second from its low byte. UPDATER_VER_LOW, the lower 16 bits, is printed whole as
        /// the third field.
        /// </summary>
        ushort UPDATER_VER_HIGH = 0;
        ushort UPDATER_VER_LOW = 0;
        /// <summary>
        /// Same decoding as UPDATER_VER_WORD, applied to TPbui0 replies and printed to
        /// BUILD_VER__DOLLAR__.
        /// </summary>
        uint BUILD_VER_WORD = 0;
        uint VER_WORD_LIMITE_BETA = 0;
        ushort BUILD_VER_HIGH = 0;
        ushort BUILD_VER_LOW = 0;
        /// <summary>
        /// 1-based number of the SCREEN_INTO_LIST_TOGGLE input that was pushed last.
        /// </summary>
        ushort ASKED_SCREEN = 0;
        /// <summary>
        /// Latches to 1 the first time a PCdgs status of 255 is parsed. Only FunctionMain sets it
        /// back to 0.
        /// </summary>
        ushort MEM_MACHINE_READY = 0;
        /// <summary>
        /// Set to 1 when the status drops below 255 after the latch. The next status of 255 then
        /// pulses REFRESH_ALL_BY_MACHINE_STATUS_OS and clears this flag again.
        /// </summary>
        ushort NEXT_MACHINE_READY_CALL_REFRESH = 0;
        /// <summary>
        /// 1 once the name at that index has received a nonzero first character. LBOut characters
        /// for positions 2–16 are applied only while it is 1.
        /// </summary>
        ushort[] MEM_OUT_NAME_VALIDITY;
        /// <summary>
        /// Digit counter for the two version conversions. It runs from 1 up to the length of the
        /// digit string.
        /// </summary>
        ushort TRAITE_RX_COUNT = 0;
        
        /// <summary>
        /// Place value of the current digit: 1 for the last character, 10 for the one before it,
        /// 100 for the one before that, and so on.
        /// </summary>
        uint PUISSANCE = 0;
        
        
    
    
        /// <summary>
        /// Runs the whole refresh within one push. MODULE_READY stays 0 and REFRESH_IN_PROGRESS_FB
        /// stays 1 for the entire run, so both toggle handlers refuse to send meanwhile. No reply
        /// is awaited: fixed Delay calls space the writes, and replies are parsed independently as
        /// they land in FROM_LIVECORE.
        /// </summary>
        object REFRESH_ALL_OnPush_0 ( Object __EventInfo__ )
            { 
            // Each handler casts the event info to SignalEventArgs and starts its execution
            // context with it. Exceptions from the body go to ObjectCatchHandler.
            // ObjectFinallyHandler receives the same arguments however the body ends.
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 359;
                // Cleared first, so the toggle handlers report "not initialized" instead of acting
                // on half-refreshed state.
                MODULE_READY = (ushort)( 0 ) ; 
                __context__.SourceCodeLine = 360;
                REFRESH_IN_PROGRESS_FB.Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 361;
                MESSAGE_TXT [ 1 ] . UpdateValue ( "Module general initializing"  ) ; 
                __context__.SourceCodeLine = 363;
                // Every command ends with Chr(10), a line feed, while replies are split on CR LF.
                // The "?" query is the first command sent.
                TO_LIVECORE [ 1]  .UpdateValue ( "?" + Functions.Chr (  (int) ( 10 ) )  + ""  ) ; 
                __context__.SourceCodeLine = 364;
                // Delay counts in hundredths of a second, so each command gets a 0.1 s gap before
                // the next write.
                Functions.Delay (  (int) ( 10 ) ) ; 
                __context__.SourceCodeLine = 365;
                // The PCdgs reply is written to LIVECORE_STATUS_FB and also drives the
                // machine-ready logic in TRAITE_RX.
                TO_LIVECORE [ 1]  .UpdateValue ( "PCdgs" + Functions.Chr (  (int) ( 10 ) )  + ""  ) ; 
                __context__.SourceCodeLine = 366;
                Functions.Delay (  (int) ( 10 ) ) ; 
                __context__.SourceCodeLine = 367;
                // Replies tagged TPcon0, TPbui0 and TPver0 each have their own branch in
                // TRAITE_RX. These update CONTROLERS_COUNT_FB, BUILD_VER__DOLLAR__ and
                // CMD_SET_VER__DOLLAR__ respectively.
                TO_LIVECORE [ 1]  .UpdateValue ( "0,TPcon" + Functions.Chr (  (int) ( 10 ) )  + ""  ) ; 
                __context__.SourceCodeLine = 368;
                Functions.Delay (  (int) ( 10 ) ) ; 
                __context__.SourceCodeLine = 369;
                TO_LIVECORE [ 1]  .UpdateValue ( "0," + Functions.Chr (  (int) ( 10 ) )  + ""  ) ; 
                __context__.SourceCodeLine = 370;
                Functions.Delay (  (int) ( 10 ) ) ; 
                __context__.SourceCodeLine = 371;
                // Its VEupd0 reply is decoded into UPDATER_VER__DOLLAR__ as a Release or Beta
                // version string.
                TO_LIVECORE [ 1]  .UpdateValue ( "0,VEupd" + Functions.Chr (  (int) ( 10 ) )  + ""  ) ; 
                __context__.SourceCodeLine = 372;
                Functions.Delay (  (int) ( 10 ) ) ; 
                __context__.SourceCodeLine = 373;
                TO_LIVECORE [ 1]  .UpdateValue ( "0,TPbui" + Functions.Chr (  (int) ( 10 ) )  + ""  ) ; 
                __context__.SourceCodeLine = 374;
                Functions.Delay (  (int) ( 10 ) ) ; 
                __context__.SourceCodeLine = 375;
                TO_LIVECORE [ 1]  .UpdateValue ( "0,TPver" + Functions.Chr (  (int) ( 10 ) )  + ""  ) ; 
                __context__.SourceCodeLine = 376;
                Functions.Delay (  (int) ( 10 ) ) ; 
                __context__.SourceCodeLine = 377;
                // The SPtsl and SPslu replies set LIST_TAKE_FB[1] and AUTO_SCREEN_LIST_FB[1].
                TO_LIVECORE [ 1]  .UpdateValue ( "SPtsl" + Functions.Chr (  (int) ( 10 ) )  + ""  ) ; 
                __context__.SourceCodeLine = 378;
                Functions.Delay (  (int) ( 10 ) ) ; 
                __context__.SourceCodeLine = 379;
                TO_LIVECORE [ 1]  .UpdateValue ( "SPslu" + Functions.Chr (  (int) ( 10 ) )  + ""  ) ; 
                __context__.SourceCodeLine = 380;
                Functions.Delay (  (int) ( 10 ) ) ; 
                __context__.SourceCodeLine = 382;
                REFRESH_ALL_COUNT = (ushort) ( 0 ) ; 
                ushort __FN_FOREND_VAL__1 = (ushort)7; 
                int __FN_FORSTEP_VAL__1 = (int)1; 
                // The step is fixed at +1, so only the first half of the condition can ever hold.
                // The end value 7 is tested with <=, so the loop runs eight times, for indices 0
                // through 7.
                for ( ; ((__FN_FORSTEP_VAL__1 > 0)  && (REFRESH_ALL_COUNT >= 0) && (REFRESH_ALL_COUNT <= __FN_FOREND_VAL__1)) || ((__FN_FORSTEP_VAL__1 < 0)  && (REFRESH_ALL_COUNT <= 0) && (REFRESH_ALL_COUNT >= __FN_FOREND_VAL__1)) ; REFRESH_ALL_COUNT  += (ushort) ( __FN_FORSTEP_VAL__1 )  ) 
                    { 
                    __context__.SourceCodeLine = 384;
                    // Screen indices go out 0-based: count 2 sends "2,SPscl". The parser adds 1 to
                    // the index in the reply, so that reply lands in SCREEN_INTO_LIST_FB[3].
                    TO_LIVECORE [ 1]  .UpdateValue ( Functions.ItoA (  (int) ( REFRESH_ALL_COUNT ) ) + ",SPscl" + Functions.Chr (  (int) ( 10 ) )  + ""  ) ; 
                    __context__.SourceCodeLine = 385;
                    Functions.Delay (  (int) ( 1 ) ) ; 
                    __context__.SourceCodeLine = 382;
                    } 
                
                __context__.SourceCodeLine = 387;
                REFRESH_ALL_COUNT = (ushort) ( 0 ) ; 
                ushort __FN_FOREND_VAL__2 = (ushort)7; 
                int __FN_FORSTEP_VAL__2 = (int)1; 
                for ( ; ((__FN_FORSTEP_VAL__2 > 0)  && (REFRESH_ALL_COUNT >= 0) && (REFRESH_ALL_COUNT <= __FN_FOREND_VAL__2)) || ((__FN_FORSTEP_VAL__2 < 0)  && (REFRESH_ALL_COUNT <= 0) && (REFRESH_ALL_COUNT >= __FN_FOREND_VAL__2)) ; REFRESH_ALL_COUNT  += (ushort) ( __FN_FORSTEP_VAL__2 )  ) 
                    { 
                    __context__.SourceCodeLine = 389;
                    // SPise replies fill SCREEN_IS_ENABLE_FB, which SCREEN_INTO_LIST_TOGGLE checks
                    // before sending. Each reply also recounts NB_SCREEN_AVAILABLE_FB.
                    TO_LIVECORE [ 1]  .UpdateValue ( Functions.ItoA (  (int) ( REFRESH_ALL_COUNT ) ) + ",SPise" + Functions.Chr (  (int) ( 10 ) )  + ""  ) ; 
                    __context__.SourceCodeLine = 390;
                    Functions.Delay (  (int) ( 1 ) ) ; 
                    __context__.SourceCodeLine = 387;
                    } 
                
                __context__.SourceCodeLine = 392;
                REFRESH_ALL_COUNT = (ushort) ( 0 ) ; 
                ushort __FN_FOREND_VAL__3 = (ushort)7; 
                int __FN_FORSTEP_VAL__3 = (int)1; 
                for ( ; ((__FN_FORSTEP_VAL__3 > 0)  && (REFRESH_ALL_COUNT >= 0) && (REFRESH_ALL_COUNT <= __FN_FOREND_VAL__3)) || ((__FN_FORSTEP_VAL__3 < 0)  && (REFRESH_ALL_COUNT <= 0) && (REFRESH_ALL_COUNT >= __FN_FOREND_VAL__3)) ; REFRESH_ALL_COUNT  += (ushort) ( __FN_FORSTEP_VAL__3 )  ) 
                    { 
                    __context__.SourceCodeLine = 394;
                    // Queries all 16 character positions of output REFRESH_ALL_COUNT in a single
                    // write. The 20-hundredths delay gives each batch a longer gap than the single
                    // commands get.
                    GET_OUTPUT_LABEL ( __context__ , (ushort)( REFRESH_ALL_COUNT )) ; 
                    __context__.SourceCodeLine = 395;
                    Functions.Delay (  (int) ( 20 ) ) ; 
                    __context__.SourceCodeLine = 392;
                    } 
                
                __context__.SourceCodeLine = 397;
                REFRESH_ALL_COUNT = (ushort) ( 0 ) ; 
                ushort __FN_FOREND_VAL__4 = (ushort)7; 
                int __FN_FORSTEP_VAL__4 = (int)1; 
                for ( ; ((__FN_FORSTEP_VAL__4 > 0)  && (REFRESH_ALL_COUNT >= 0) && (REFRESH_ALL_COUNT <= __FN_FOREND_VAL__4)) || ((__FN_FORSTEP_VAL__4 < 0)  && (REFRESH_ALL_COUNT <= 0) && (REFRESH_ALL_COUNT >= __FN_FOREND_VAL__4)) ; REFRESH_ALL_COUNT  += (ushort) ( __FN_FORSTEP_VAL__4 )  ) 
                    { 
                    __context__.SourceCodeLine = 399;
                    // OUihc replies set OUTPUT_HDCP_STATE_FB at the returned index plus 1.
                    TO_LIVECORE [ 1]  .UpdateValue ( Functions.ItoA (  (int) ( REFRESH_ALL_COUNT ) ) + ",OUihc" + Functions.Chr (  (int) ( 10 ) )  + ""  ) ; 
                    __context__.SourceCodeLine = 400;
                    Functions.Delay (  (int) ( 1 ) ) ; 
                    __context__.SourceCodeLine = 397;
                    } 
                
                __context__.SourceCodeLine = 403;
                // These final pauses give trailing replies time to be parsed before the next
                // module is triggered and ready is restored.
                Functions.Delay (  (int) ( 100 ) ) ; 
                __context__.SourceCodeLine = 404;
                MESSAGE_TXT [ 1 ] . UpdateValue ( "Module general initialized"  ) ; 
                __context__.SourceCodeLine = 405;
                // Pulses NEXT_MODULE_REFRESH_OS once, only after every query of this module has
                // been written.
                Functions.Pulse ( 1, NEXT_MODULE_REFRESH_OS ) ; 
                __context__.SourceCodeLine = 406;
                Functions.Delay (  (int) ( 100 ) ) ; 
                __context__.SourceCodeLine = 407;
                REFRESH_IN_PROGRESS_FB.Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 408;
                // Set last, so the toggle inputs accept presses only after the full sequence has
                // been sent.
                MODULE_READY = (ushort)( 1 ) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); } 
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
            }
            
        /// <summary>
        /// Sends the single "?" query, the same first command REFRESH_ALL sends. Like the other
        /// single-query buttons, it does not check MODULE_READY.
        /// </summary>
        object TYPE_RQ_PB_OnPush_1 ( Object __EventInfo__ )
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 411;
                TO_LIVECORE [ 1]  .UpdateValue ( "?" + Functions.Chr (  (int) ( 10 ) )  + ""  ) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); } 
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
            }
            
        /// <summary>
        /// Resends only the TPver query. The TPver0 branch of TRAITE_RX writes the reply text to
        /// CMD_SET_VER__DOLLAR__.
        /// </summary>
        object CMD_SET_VER_RQ_PB_OnPush_2 ( Object __EventInfo__ )
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 412;
                TO_LIVECORE [ 1]  .UpdateValue ( "0,TPver" + Functions.Chr (  (int) ( 10 ) )  + ""  ) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); } 
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
            }
            
        /// <summary>
        /// Sends VEupd and TPbui in one write as two LF-ended lines, so both version outputs are
        /// refreshed from their replies.
        /// </summary>
        object UPDATER_VER_RQ_PB_OnPush_3 ( Object __EventInfo__ )
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 413;
                TO_LIVECORE [ 1]  .UpdateValue ( "0,VEupd" + Functions.Chr (  (int) ( 10 ) ) + "0,TPbui" + Functions.Chr (  (int) ( 10 ) )  + ""  ) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); } 
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
            }
            
        /// <summary>
        /// Sends the TPcon query; its TPcon0 reply sets CONTROLERS_COUNT_FB.
        /// </summary>
        object CONTROLERS_COUNT_RQ_PB_OnPush_4 ( Object __EventInfo__ )
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 414;
                TO_LIVECORE [ 1]  .UpdateValue ( "0,TPcon" + Functions.Chr (  (int) ( 10 ) )  + ""  ) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); } 
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
            }
            
        /// <summary>
        /// Sends "0,1PCsht"; SLEEP_PB sends the same text with 2 in place of 1. None of the power
        /// commands check MODULE_READY. No branch of TRAITE_RX handles a PCsht or PCreb tag, so any
        /// reply to them is discarded.
        /// </summary>
        object SHUTDOWN_PB_OnPush_5 ( Object __EventInfo__ )
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 417;
                TO_LIVECORE [ 1]  .UpdateValue ( "0,1PCsht" + Functions.Chr (  (int) ( 10 ) )  + ""  ) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); } 
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
            }
            
        object SLEEP_PB_OnPush_6 ( Object __EventInfo__ )
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 419;
                TO_LIVECORE [ 1]  .UpdateValue ( "0,2PCsht" + Functions.Chr (  (int) ( 10 ) )  + ""  ) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); } 
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
            }
            
        /// <summary>
        /// Sends "0,1PCreb" straight away, with no ready check, just like shutdown and sleep.
        /// </summary>
        object REBOOT_PB_OnPush_7 ( Object __EventInfo__ )
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 421;
                TO_LIVECORE [ 1]  .UpdateValue ( "0,1PCreb" + Functions.Chr (  (int) ( 10 ) )  + ""  ) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); } 
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
            }
            
        /// <summary>
        /// Sends "1SPtsl", whereas REFRESH_ALL sends "SPtsl" with no 1. The SPtsl reply updates
        /// LIST_TAKE_FB[1].
        /// </summary>
        object LIST_TAKE_PB_OnPush_8 ( Object __EventInfo__ )
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 424;
                TO_LIVECORE [ 1]  .UpdateValue ( "1SPtsl" + Functions.Chr (  (int) ( 10 ) )  + ""  ) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); } 
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
            }
            
        /// <summary>
        /// Sends the opposite of the current AUTO_SCREEN_LIST_FB[1]: a feedback of 1 sends
        /// "0SPslu". The feedback changes only when the SPslu reply is parsed, so a second push
        /// before that reply sends the same value again.
        /// </summary>
        object AUTO_SCREEN_LIST_TOGGLE_OnPush_9 ( Object __EventInfo__ )
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 429;
                if (  Functions.TestForTrue ( ( Functions.BoolToInt (MODULE_READY == 1 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 431;
                    if (  Functions.TestForTrue ( ( Functions.BoolToInt (AUTO_SCREEN_LIST_FB[ 1 ] .Value == 1 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 432;
                        TO_LIVECORE [ 1]  .UpdateValue ( "0SPslu" + Functions.Chr (  (int) ( 10 ) )  + ""  ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 434;
                        TO_LIVECORE [ 1]  .UpdateValue ( "1SPslu" + Functions.Chr (  (int) ( 10 ) )  + ""  ) ; 
                        } 
                    
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 437;
                    MESSAGE_TXT [ 1 ] . UpdateValue ( "Module general not initialized"  ) ; 
                    }
                
            }
            catch(Exception e) { ObjectCatchHandler(e); } 
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
            }
            
        /// <summary>
        /// A single handler serves all eight SCREEN_INTO_LIST_TOGGLE inputs. It only sends when the
        /// module is ready and the pushed screen is enabled; otherwise it writes a message to
        /// MESSAGE_TXT.
        /// </summary>
        object SCREEN_INTO_LIST_TOGGLE_OnPush_10 ( Object __EventInfo__ )
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 442;
                if (  Functions.TestForTrue ( ( Functions.BoolToInt (MODULE_READY == 1 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 444;
                    // GetLastModifiedArrayIndex returns the 1-based number of the input that
                    // fired, 1 to 8.
                    ASKED_SCREEN = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                    __context__.SourceCodeLine = 445;
                    // Holds the last SPise value for this screen. The array starts at 0, so every
                    // screen is refused until a refresh has filled it.
                    if (  Functions.TestForTrue ( ( Functions.BoolToInt (SCREEN_IS_ENABLE_FB[ ASKED_SCREEN ] == 1 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 447;
                        if (  Functions.TestForTrue ( ( Functions.BoolToInt (SCREEN_INTO_LIST_FB[ ASKED_SCREEN ] .Value == 1 ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 448;
                            // Example: pushing screen 3 while its feedback is 1 sends "2,0SPscl",
                            // the 0-based index with the inverted flag. SCREEN_INTO_LIST_FB
                            // changes only when the SPscl reply comes back.
                            TO_LIVECORE [ 1]  .UpdateValue ( Functions.ItoA (  (int) ( ASKED_SCREEN - 1 ) ) + ",0SPscl" + Functions.Chr (  (int) ( 10 ) )  + ""  ) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 450;
                            TO_LIVECORE [ 1]  .UpdateValue ( Functions.ItoA (  (int) ( ASKED_SCREEN - 1 ) ) + ",1SPscl" + Functions.Chr (  (int) ( 10 ) )  + ""  ) ; 
                            }
                        
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 453;
                        MESSAGE_TXT [ 1 ] . UpdateValue ( "Screen not available or not enable"  ) ; 
                        }
                    
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 456;
                    MESSAGE_TXT [ 1 ] . UpdateValue ( "Module general not initialized"  ) ; 
                    }
                
            }
            catch(Exception e) { ObjectCatchHandler(e); } 
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
            }
            
        /// <summary>
        /// Fires on each change of the FROM_LIVECORE buffer. If TRAITE_RX is already looping, this
        /// call does nothing. The running loop tests for CR LF on every pass, so it also drains
        /// lines that arrived after it began.
        /// </summary>
        object FROM_LIVECORE_OnChange_11 ( Object __EventInfo__ )
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 461;
                if (  Functions.TestForTrue ( ( Functions.BoolToInt (TRAITE_BUFFER_IN_PROGRESS == 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 462;
                    TRAITE_RX ( __context__ ) ; 
                    } 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); } 
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
            }
            
        /// <summary>
        /// Builds sixteen "NUM,k,LBOut" lines for k from 0 to 15 and sends them in one TO_LIVECORE
        /// write. For example, NUM 2 gives "2,0,LBOut" through "2,15,LBOut". NUM is the 0-based
        /// output, and the LBOut branch of TRAITE_RX assembles the replies into
        /// MEM_OUTPUT_NAME[NUM+1].
        /// </summary>
        private void GET_OUTPUT_LABEL ( SplusExecutionContext __context__, ushort NUM ) 
            { 
            
            __context__.SourceCodeLine = 133;
            // Cleared first because the loop appends to it; otherwise the previous output's lines
            // would be sent again ahead of the new ones.
            REFRESH_DATA_TO_SEND  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 134;
            ushort __FN_FOREND_VAL__1 = (ushort)15; 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( GET_LABEL_COUNT  = (ushort) ( 0 ) ; ((__FN_FORSTEP_VAL__1 > 0)  && (GET_LABEL_COUNT >= 0) && (GET_LABEL_COUNT <= __FN_FOREND_VAL__1)) || ((__FN_FORSTEP_VAL__1 < 0)  && (GET_LABEL_COUNT <= 0) && (GET_LABEL_COUNT >= __FN_FOREND_VAL__1)) ; GET_LABEL_COUNT  += (ushort) ( __FN_FORSTEP_VAL__1 )  ) 
                { 
                __context__.SourceCodeLine = 136;
                // Each pass rewrites the whole string as itself plus one more line, so the total
                // grows by 10 or 11 characters per pass for a single-digit NUM.
                REFRESH_DATA_TO_SEND  .UpdateValue ( REFRESH_DATA_TO_SEND + Functions.ItoA (  (int) ( NUM ) ) + "," + Functions.ItoA (  (int) ( GET_LABEL_COUNT ) ) + ",LBOut" + Functions.Chr (  (int) ( 10 ) )  + ""  ) ; 
                __context__.SourceCodeLine = 134;
                }
            
            __context__.SourceCodeLine = 138;
            // One write for the whole batch, 166 characters when NUM is a single digit.
            TO_LIVECORE [ 1]  .UpdateValue ( REFRESH_DATA_TO_SEND  ) ; 
            
            }
            
        /// <summary>
        /// Counts the entries 1–8 of SCREEN_IS_ENABLE_FB that are above 0 and publishes the count.
        /// It recomputes from scratch on every call, so calling it after each SPise reply keeps the
        /// output current. Example: enables 1,1,0,1,0,0,0,0 give 3.
        /// </summary>
        private void GET_SCREEN_NB ( SplusExecutionContext __context__ ) 
            { 
            
            __context__.SourceCodeLine = 143;
            // Reset because the field still holds the previous count.
            SCREEN_NUMBER = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 144;
            ushort __FN_FOREND_VAL__1 = (ushort)8; 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( SCREEN_COUNT  = (ushort) ( 1 ) ; ((__FN_FORSTEP_VAL__1 > 0)  && (SCREEN_COUNT >= 1) && (SCREEN_COUNT <= __FN_FOREND_VAL__1)) || ((__FN_FORSTEP_VAL__1 < 0)  && (SCREEN_COUNT <= 1) && (SCREEN_COUNT >= __FN_FOREND_VAL__1)) ; SCREEN_COUNT  += (ushort) ( __FN_FORSTEP_VAL__1 )  ) 
                { 
                __context__.SourceCodeLine = 146;
                if (  Functions.TestForTrue ( ( Functions.BoolToInt (SCREEN_IS_ENABLE_FB[ SCREEN_COUNT ] > 0 ))  ) ) 
                    {
                    __context__.SourceCodeLine = 147;
                    SCREEN_NUMBER = (ushort) ( (SCREEN_NUMBER + 1) ) ; 
                    }
                
                __context__.SourceCodeLine = 144;
                }
            
            __context__.SourceCodeLine = 149;
            NB_SCREEN_AVAILABLE_FB  .Value = (ushort) ( SCREEN_NUMBER ) ; 
            
            }
            
        /// <summary>
        /// Drains FROM_LIVECORE one CR LF-terminated line at a time. Each line is dispatched on the
        /// first tag found, tested in this fixed order: SPscl, DEV, TPver0, VEupd0, TPbui0, SPise,
        /// LBOut, PCdgs, TPcon0, OUihc, SPslu, SPtsl. A line matching none of them is dropped. Text
        /// after the last CR LF stays in the buffer for a later call.
        /// </summary>
        private void TRAITE_RX ( SplusExecutionContext __context__ ) 
            { 
            
            __context__.SourceCodeLine = 154;
            // Set before the loop and cleared after it, so a change event arriving during parsing
            // does not start a second pass over the same buffer.
            TRAITE_BUFFER_IN_PROGRESS = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 156;
            // Find returns the position of CR LF, or 0 if absent, so the loop ends as soon as no
            // complete line remains.
            while ( Functions.TestForTrue  ( ( Functions.Find( "\x0D\x0A" , FROM_LIVECORE[1] ) )) ) 
                { 
                __context__.SourceCodeLine = 159;
                // Remove with a string argument takes everything up to and including the first CR
                // LF out of the buffer. STRING_TO_PARSE therefore ends with those two characters,
                // which later branches strip.
                STRING_TO_PARSE  .UpdateValue ( Functions.Remove ( "\x0D\x0A" , FROM_LIVECORE [ 1 ]  )  ) ; 
                __context__.SourceCodeLine = 162;
                if (  Functions.TestForTrue ( ( Functions.Find( "SPscl" , STRING_TO_PARSE ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 164;
                    // Reply form is "SPscl<index>,<value>": everything up to the tag goes to TRASH
                    // and is discarded. The text up to the comma is read as the 0-based screen
                    // index, and the rest is read as the value.
                    TRASH  .UpdateValue ( Functions.Remove ( "SPscl" , STRING_TO_PARSE )  ) ; 
                    __context__.SourceCodeLine = 165;
                    TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                    __context__.SourceCodeLine = 166;
                    DATA1 = (ushort) ( Functions.Atoi( TRASH ) ) ; 
                    __context__.SourceCodeLine = 167;
                    DATA2 = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                    __context__.SourceCodeLine = 168;
                    // The index from the device is 0-based, so reply index 0 updates
                    // SCREEN_INTO_LIST_FB[1] and index 7 updates [8], the last of the eight
                    // outputs.
                    SCREEN_INTO_LIST_FB [ (DATA1 + 1) ]  .Value = (ushort) ( DATA2 ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 170;
                    if (  Functions.TestForTrue ( ( Functions.Find( "DEV" , STRING_TO_PARSE ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 172;
                        // After the tag is removed, Atoi reads the number that follows: "DEV97"
                        // followed by CR LF gives 97. Codes missing from the switch leave
                        // DEVICE_TYPE__DOLLAR__ unchanged.
                        TRASH  .UpdateValue ( Functions.Remove ( "DEV" , STRING_TO_PARSE )  ) ; 
                        __context__.SourceCodeLine = 173;
                        switch ( Functions.Atoi ( STRING_TO_PARSE) ) 
                        {
                            case ( 97 ) : 
                            {
                                __context__.SourceCodeLine = 175;
                                DEVICE_TYPE__DOLLAR__  .UpdateValue ( "NXT1604"  ) ; 
                                
                                }
                            
                            break; 
                            case ( 98 ) : 
                            {
                                __context__.SourceCodeLine = 176;
                                DEVICE_TYPE__DOLLAR__  .UpdateValue ( "SMX12x4"  ) ; 
                                
                                }
                            
                            break; 
                            case ( 99 ) : 
                            {
                                __context__.SourceCodeLine = 177;
                                DEVICE_TYPE__DOLLAR__  .UpdateValue ( "ASC3204"  ) ; 
                                
                                }
                            
                            break; 
                            case ( 100 ) : 
                            {
                                __context__.SourceCodeLine = 178;
                                DEVICE_TYPE__DOLLAR__  .UpdateValue ( "ASC4806"  ) ; 
                                
                                }
                            
                            break; 
                            case ( 105 ) : 
                            {
                                __context__.SourceCodeLine = 179;
                                DEVICE_TYPE__DOLLAR__  .UpdateValue ( "NXT1604-4K"  ) ; 
                                
                                }
                            
                            break; 
                            case ( 106 ) : 
                            {
                                __context__.SourceCodeLine = 180;
                                DEVICE_TYPE__DOLLAR__  .UpdateValue ( "SMX12x4-4K"  ) ; 
                                
                                }
                            
                            break; 
                            case ( 107 ) : 
                            {
                                __context__.SourceCodeLine = 181;
                                DEVICE_TYPE__DOLLAR__  .UpdateValue ( "ASC3204-4K"  ) ; 
                                
                                }
                            
                            break; 
                            case ( 108 ) : 
                            {
                                __context__.SourceCodeLine = 182;
                                DEVICE_TYPE__DOLLAR__  .UpdateValue ( "ASC4806-4K"  ) ; 
                                
                                }
                            
                            break; 
                            case ( 112 ) : 
                            {
                                __context__.SourceCodeLine = 183;
                                DEVICE_TYPE__DOLLAR__  .UpdateValue ( "ASC1602"  ) ; 
                                
                                }
                            
                            break; 
                            case ( 113 ) : 
                            {
                                __context__.SourceCodeLine = 184;
                                DEVICE_TYPE__DOLLAR__  .UpdateValue ( "ASC1602-4K"  ) ; 
                                
                                }
                            
                            break; 
                            case ( 114 ) : 
                            {
                                __context__.SourceCodeLine = 185;
                                DEVICE_TYPE__DOLLAR__  .UpdateValue ( "ASC4806-4K-PL"  ) ; 
                                
                                }
                            
                            break; 
                            case ( 116 ) : 
                            {
                                __context__.SourceCodeLine = 186;
                                DEVICE_TYPE__DOLLAR__  .UpdateValue ( "NXT0802"  ) ; 
                                
                                }
                            
                            break; 
                            case ( 117 ) : 
                            {
                                __context__.SourceCodeLine = 187;
                                DEVICE_TYPE__DOLLAR__  .UpdateValue ( "NXT0802-4K"  ) ; 
                                
                                }
                            
                            break; 
                            case ( 118 ) : 
                            {
                                __context__.SourceCodeLine = 188;
                                DEVICE_TYPE__DOLLAR__  .UpdateValue ( "NXT3204-4K-PL"  ) ; 
                                
                                }
                            
                            break; 
                        
                        } 
                        
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 191;
                        // The tag checked includes the 0, and the Remove also takes the comma that
                        // follows. Only the text after "TPver0," remains in STRING_TO_PARSE.
                        if (  Functions.TestForTrue ( ( Functions.Find( "TPver0" , STRING_TO_PARSE ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 193;
                            TRASH  .UpdateValue ( Functions.Remove ( "TPver0," , STRING_TO_PARSE )  ) ; 
                            __context__.SourceCodeLine = 194;
                            // Removing Length-2 characters from the front returns the value
                            // without its trailing CR LF. For example, "abc" plus CR LF has length
                            // 5, so the first 3 characters, "abc", are published.
                            CMD_SET_VER__DOLLAR__  .UpdateValue ( Functions.Remove (  (int) ( Functions.Length( STRING_TO_PARSE ) - 2 ) , STRING_TO_PARSE )  ) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 196;
                            if (  Functions.TestForTrue ( ( Functions.Find( "VEupd0" , STRING_TO_PARSE ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 198;
                                TRASH  .UpdateValue ( Functions.Remove ( "VEupd0," , STRING_TO_PARSE )  ) ; 
                                __context__.SourceCodeLine = 199;
                                // Same trim as for TPver0, leaving only the decimal digits in
                                // TRASH.
                                TRASH  .UpdateValue ( Functions.Remove (  (int) ( Functions.Length( STRING_TO_PARSE ) - 2 ) , STRING_TO_PARSE )  ) ; 
                                __context__.SourceCodeLine = 202;
                                // Digits are read from the right. For TRASH "16909060", the passes
                                // add 0×1, 6×10, 0×100, 9×1000 and so on, totalling 16909060. Byte
                                // minus 48 turns an ASCII digit into its numeric value.
                                UPDATER_VER_WORD = (uint) ( 0 ) ; 
                                __context__.SourceCodeLine = 203;
                                PUISSANCE = (uint) ( 1 ) ; 
                                __context__.SourceCodeLine = 204;
                                ushort __FN_FOREND_VAL__2 = (ushort)Functions.Length( TRASH ); 
                                int __FN_FORSTEP_VAL__2 = (int)1; 
                                for ( TRAITE_RX_COUNT  = (ushort) ( 1 ) ; ((__FN_FORSTEP_VAL__2 > 0)  && (TRAITE_RX_COUNT >= 1) && (TRAITE_RX_COUNT <= __FN_FOREND_VAL__2)) || ((__FN_FORSTEP_VAL__2 < 0)  && (TRAITE_RX_COUNT <= 1) && (TRAITE_RX_COUNT >= __FN_FOREND_VAL__2)) ; TRAITE_RX_COUNT  += (ushort) ( __FN_FORSTEP_VAL__2 )  ) 
                                    { 
                                    __context__.SourceCodeLine = 206;
                                    // Position Length−COUNT+1 is the COUNT-th character from the
                                    // end, so COUNT 1 reads the last digit, paired with PUISSANCE
                                    // 1.
                                    UPDATER_VER_WORD = (uint) ( (UPDATER_VER_WORD + (Byte( TRASH , (int)((Functions.Length( TRASH ) - TRAITE_RX_COUNT) + 1) ) - 48) * PUISSANCE) ) ; 
                                    __context__.SourceCodeLine = 207;
                                    PUISSANCE = (uint) ( (PUISSANCE * 10) ) ; 
                                    __context__.SourceCodeLine = 204;
                                    }
                                
                                __context__.SourceCodeLine = 210;
                                // Only values strictly above 2147483648 take the Beta branch.
                                // Subtracting 2147483648 clears the top bit before the word is
                                // split, so the printed fields come out as in the Release branch.
                                if (  Functions.TestForTrue ( ( Functions.BoolToInt (UPDATER_VER_WORD > 2147483648L))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 212;
                                    UPDATER_VER_WORD = (uint) ( (UPDATER_VER_WORD - 2147483648L) ) ; 
                                    __context__.SourceCodeLine = 213;
                                    UPDATER_VER_HIGH = (ushort) ( Functions.HighWord( (uint)( UPDATER_VER_WORD ) ) ) ; 
                                    __context__.SourceCodeLine = 214;
                                    UPDATER_VER_LOW = (ushort) ( Functions.LowWord( (uint)( UPDATER_VER_WORD ) ) ) ; 
                                    __context__.SourceCodeLine = 215;
                                    UPDATER_VER__DOLLAR__  .UpdateValue ( "Beta " + Functions.ItoA (  (int) ( (UPDATER_VER_HIGH & 65280) / 256 ) ) + "." + Functions.ItoA (  (int) ( UPDATER_VER_HIGH & 255 ) ) + "." + Functions.ItoA (  (int) ( UPDATER_VER_LOW ) )  ) ; 
                                    } 
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 219;
                                    // Worked example: 16909060 is 0x01020304. HighWord gives
                                    // 0x0102 = 258, and LowWord gives 0x0304 = 772. (258 &
                                    // 65280)/256 = 1 and 258 & 255 = 2, so the output reads
                                    // "Release 1.2.772", or "Beta 1.2.772" when the top bit was
                                    // set.
                                    UPDATER_VER_HIGH = (ushort) ( Functions.HighWord( (uint)( UPDATER_VER_WORD ) ) ) ; 
                                    __context__.SourceCodeLine = 220;
                                    UPDATER_VER_LOW = (ushort) ( Functions.LowWord( (uint)( UPDATER_VER_WORD ) ) ) ; 
                                    __context__.SourceCodeLine = 221;
                                    UPDATER_VER__DOLLAR__  .UpdateValue ( "Release " + Functions.ItoA (  (int) ( (UPDATER_VER_HIGH & 65280) / 256 ) ) + "." + Functions.ItoA (  (int) ( UPDATER_VER_HIGH & 255 ) ) + "." + Functions.ItoA (  (int) ( UPDATER_VER_LOW ) )  ) ; 
                                    }
                                
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 224;
                                // Same trimming, digit conversion and Beta/Release split as the
                                // VEupd0 branch, but written into BUILD_VER_WORD and
                                // BUILD_VER__DOLLAR__. The two branches share the reply format, so
                                // they change together.
                                if (  Functions.TestForTrue ( ( Functions.Find( "TPbui0" , STRING_TO_PARSE ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 226;
                                    TRASH  .UpdateValue ( Functions.Remove ( "TPbui0," , STRING_TO_PARSE )  ) ; 
                                    __context__.SourceCodeLine = 227;
                                    TRASH  .UpdateValue ( Functions.Remove (  (int) ( Functions.Length( STRING_TO_PARSE ) - 2 ) , STRING_TO_PARSE )  ) ; 
                                    __context__.SourceCodeLine = 229;
                                    BUILD_VER_WORD = (uint) ( 0 ) ; 
                                    __context__.SourceCodeLine = 230;
                                    PUISSANCE = (uint) ( 1 ) ; 
                                    __context__.SourceCodeLine = 231;
                                    ushort __FN_FOREND_VAL__3 = (ushort)Functions.Length( TRASH ); 
                                    int __FN_FORSTEP_VAL__3 = (int)1; 
                                    for ( TRAITE_RX_COUNT  = (ushort) ( 1 ) ; ((__FN_FORSTEP_VAL__3 > 0)  && (TRAITE_RX_COUNT >= 1) && (TRAITE_RX_COUNT <= __FN_FOREND_VAL__3)) || ((__FN_FORSTEP_VAL__3 < 0)  && (TRAITE_RX_COUNT <= 1) && (TRAITE_RX_COUNT >= __FN_FOREND_VAL__3)) ; TRAITE_RX_COUNT  += (ushort) ( __FN_FORSTEP_VAL__3 )  ) 
                                        { 
                                        __context__.SourceCodeLine = 233;
                                        BUILD_VER_WORD = (uint) ( (BUILD_VER_WORD + (Byte( TRASH , (int)((Functions.Length( TRASH ) - TRAITE_RX_COUNT) + 1) ) - 48) * PUISSANCE) ) ; 
                                        __context__.SourceCodeLine = 234;
                                        PUISSANCE = (uint) ( (PUISSANCE * 10) ) ; 
                                        __context__.SourceCodeLine = 231;
                                        }
                                    
                                    __context__.SourceCodeLine = 237;
                                    if (  Functions.TestForTrue ( ( Functions.BoolToInt (BUILD_VER_WORD > 2147483648L))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 239;
                                        BUILD_VER_WORD = (uint) ( (BUILD_VER_WORD - 2147483648L) ) ; 
                                        __context__.SourceCodeLine = 240;
                                        BUILD_VER_HIGH = (ushort) ( Functions.HighWord( (uint)( BUILD_VER_WORD ) ) ) ; 
                                        __context__.SourceCodeLine = 241;
                                        BUILD_VER_LOW = (ushort) ( Functions.LowWord( (uint)( BUILD_VER_WORD ) ) ) ; 
                                        __context__.SourceCodeLine = 242;
                                        BUILD_VER__DOLLAR__  .UpdateValue ( "Beta " + Functions.ItoA (  (int) ( (BUILD_VER_HIGH & 65280) / 256 ) ) + "." + Functions.ItoA (  (int) ( BUILD_VER_HIGH & 255 ) ) + "." + Functions.ItoA (  (int) ( BUILD_VER_LOW ) )  ) ; 
                                        } 
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 246;
                                        BUILD_VER_HIGH = (ushort) ( Functions.HighWord( (uint)( BUILD_VER_WORD ) ) ) ; 
                                        __context__.SourceCodeLine = 247;
                                        BUILD_VER_LOW = (ushort) ( Functions.LowWord( (uint)( BUILD_VER_WORD ) ) ) ; 
                                        __context__.SourceCodeLine = 248;
                                        BUILD_VER__DOLLAR__  .UpdateValue ( "Release " + Functions.ItoA (  (int) ( (BUILD_VER_HIGH & 65280) / 256 ) ) + "." + Functions.ItoA (  (int) ( BUILD_VER_HIGH & 255 ) ) + "." + Functions.ItoA (  (int) ( BUILD_VER_LOW ) )  ) ; 
                                        }
                                    
                                    } 
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 251;
                                    // Same layout as SPscl: the 0-based index before the comma and
                                    // the value after it, stored in SCREEN_IS_ENABLE_FB at index
                                    // plus 1.
                                    if (  Functions.TestForTrue ( ( Functions.Find( "SPise" , STRING_TO_PARSE ))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 253;
                                        TRASH  .UpdateValue ( Functions.Remove ( "SPise" , STRING_TO_PARSE )  ) ; 
                                        __context__.SourceCodeLine = 254;
                                        TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                                        __context__.SourceCodeLine = 255;
                                        DATA1 = (ushort) ( Functions.Atoi( TRASH ) ) ; 
                                        __context__.SourceCodeLine = 256;
                                        DATA2 = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                        __context__.SourceCodeLine = 257;
                                        SCREEN_IS_ENABLE_FB [ (DATA1 + 1)]  = (ushort) ( DATA2 ) ; 
                                        __context__.SourceCodeLine = 258;
                                        // Recounts after every single update, so
                                        // NB_SCREEN_AVAILABLE_FB is correct as soon as each SPise
                                        // reply has been parsed.
                                        GET_SCREEN_NB ( __context__ ) ; 
                                        } 
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 260;
                                        if (  Functions.TestForTrue ( ( Functions.Find( "LBOut" , STRING_TO_PARSE ))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 262;
                                            // A label arrives one character per line as
                                            // "LBOut<output>,<position>,<code>\r". Both output
                                            // and position come from the device 0-based, hence the
                                            // +1 on each.
                                            TRASH  .UpdateValue ( Functions.Remove ( "LBOut" , STRING_TO_PARSE )  ) ; 
                                            __context__.SourceCodeLine = 263;
                                            TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                                            __context__.SourceCodeLine = 264;
                                            DATA1 = (ushort) ( (Functions.Atoi( TRASH ) + 1) ) ; 
                                            __context__.SourceCodeLine = 265;
                                            TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                                            __context__.SourceCodeLine = 266;
                                            DATA3 = (ushort) ( (Functions.Atoi( TRASH ) + 1) ) ; 
                                            __context__.SourceCodeLine = 267;
                                            // Removing up to the CR takes the character code
                                            // together with the CR, and Atoi reads its digits:
                                            // "65" plus CR gives 65. Only the LF stays in
                                            // STRING_TO_PARSE.
                                            TRASH  .UpdateValue ( Functions.Remove ( "\x0D" , STRING_TO_PARSE )  ) ; 
                                            __context__.SourceCodeLine = 268;
                                            DATA4 = (ushort) ( Functions.Atoi( TRASH ) ) ; 
                                            __context__.SourceCodeLine = 269;
                                            // Code 0 means no character. At position 1 it marks an
                                            // empty label, shown as "No label" and flagged
                                            // invalid. At a later position it cuts the name off
                                            // there.
                                            if (  Functions.TestForTrue ( ( Functions.BoolToInt (DATA4 == 0))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 271;
                                                // Position 1 always starts over, so the replies for
                                                // positions 2–16 extend or alter the name this sets.
                                                if (  Functions.TestForTrue ( ( Functions.BoolToInt (DATA3 == 1))  ) ) 
                                                    { 
                                                    __context__.SourceCodeLine = 273;
                                                    MEM_OUTPUT_NAME [ DATA1]  .UpdateValue ( "No label"  ) ; 
                                                    __context__.SourceCodeLine = 274;
                                                    OUTPUT_NAME_FB [ DATA1]  .UpdateValue ( MEM_OUTPUT_NAME [ DATA1 ]  ) ; 
                                                    __context__.SourceCodeLine = 275;
                                                    MEM_OUT_NAME_VALIDITY [ DATA1]  = (ushort) ( 0 ) ; 
                                                    } 
                                                
                                                else 
                                                    {
                                                    __context__.SourceCodeLine = 279;
                                                    // Truncation happens only while the name is valid.
                                                    // Example: "ABCD" with code 0 at position 3 keeps
                                                    // Left(...,2), which is "AB".
                                                    if (  Functions.TestForTrue ( ( Functions.BoolToInt (MEM_OUT_NAME_VALIDITY[ DATA1 ] == 1 ))  ) ) 
                                                        { 
                                                        __context__.SourceCodeLine = 281;
                                                        LEFT_PART_NAME  .UpdateValue ( Functions.Left ( MEM_OUTPUT_NAME [ DATA1 ] ,  (int) ( DATA3 - 1 ) )  ) ; 
                                                        __context__.SourceCodeLine = 282;
                                                        // The name is stored as the kept text alone.
                                                        MEM_OUTPUT_NAME [ DATA1]  .UpdateValue ( LEFT_PART_NAME  ) ; 
                                                        __context__.SourceCodeLine = 283;
                                                        OUTPUT_NAME_FB [ DATA1]  .UpdateValue ( MEM_OUTPUT_NAME [ DATA1 ]  ) ; 
                                                        }
                                                    
                                                    }
                                                
                                                } 
                                            
                                            else 
                                                {
                                                __context__.SourceCodeLine = 289;
                                                // A nonzero code at position 1 replaces the whole
                                                // stored name with that one character (65 gives "A")
                                                // and marks the name valid for the later positions.
                                                if (  Functions.TestForTrue ( ( Functions.BoolToInt (DATA3 == 1))  ) ) 
                                                    { 
                                                    __context__.SourceCodeLine = 291;
                                                    MEM_OUTPUT_NAME [ DATA1]  .UpdateValue ( Functions.Chr (  (int) ( DATA4 ) )  ) ; 
                                                    __context__.SourceCodeLine = 292;
                                                    OUTPUT_NAME_FB [ DATA1]  .UpdateValue ( MEM_OUTPUT_NAME [ DATA1 ]  ) ; 
                                                    __context__.SourceCodeLine = 293;
                                                    MEM_OUT_NAME_VALIDITY [ DATA1]  = (ushort) ( 1 ) ; 
                                                    } 
                                                
                                                else 
                                                    {
                                                    __context__.SourceCodeLine = 297;
                                                    // Replaces or appends the character at position
                                                    // DATA3. "ABC" with code 88 at position 2 gives Left
                                                    // "A" + "X" + Mid from 3 "C" = "AXC". "AB" with code
                                                    // 67 at position 3 gives "AB" + "C" + "" = "ABC",
                                                    // because Mid past the end is empty. Ignored while
                                                    // the name is invalid, e.g. after "No label".
                                                    if (  Functions.TestForTrue ( ( Functions.BoolToInt (MEM_OUT_NAME_VALIDITY[ DATA1 ] == 1 ))  ) ) 
                                                        { 
                                                        __context__.SourceCodeLine = 299;
                                                        LEFT_PART_NAME  .UpdateValue ( Functions.Left ( MEM_OUTPUT_NAME [ DATA1 ] ,  (int) ( DATA3 - 1 ) )  ) ; 
                                                        __context__.SourceCodeLine = 300;
                                                        RIGHT_PART_NAME  .UpdateValue ( Functions.Mid ( MEM_OUTPUT_NAME [ DATA1 ] ,  (int) ( DATA3 + 1 ) ,  (int) ( 16 ) )  ) ; 
                                                        __context__.SourceCodeLine = 301;
                                                        MEM_OUTPUT_NAME [ DATA1]  .UpdateValue ( LEFT_PART_NAME + Functions.Chr (  (int) ( DATA4 ) ) + RIGHT_PART_NAME  ) ; 
                                                        __context__.SourceCodeLine = 302;
                                                        OUTPUT_NAME_FB [ DATA1]  .UpdateValue ( MEM_OUTPUT_NAME [ DATA1 ]  ) ; 
                                                        }
                                                    
                                                    }
                                                
                                                }
                                            
                                            } 
                                        
                                        else 
                                            {
                                            __context__.SourceCodeLine = 307;
                                            // The status goes straight to LIVECORE_STATUS_FB, and
                                            // three checks follow. The first 255 after start
                                            // latches MEM_MACHINE_READY without a pulse. Any later
                                            // status below 255 arms
                                            // NEXT_MACHINE_READY_CALL_REFRESH. The next 255 pulses
                                            // REFRESH_ALL_BY_MACHINE_STATUS_OS and disarms. The
                                            // sequence 255, 10, 10, 255 gives exactly one pulse,
                                            // on the last value.
                                            if (  Functions.TestForTrue ( ( Functions.Find( "PCdgs" , STRING_TO_PARSE ))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 309;
                                                TRASH  .UpdateValue ( Functions.Remove ( "PCdgs" , STRING_TO_PARSE )  ) ; 
                                                __context__.SourceCodeLine = 310;
                                                LIVECORE_STATUS_FB  .Value = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                                __context__.SourceCodeLine = 311;
                                                // Order matters: on the first 255 this clears the
                                                // arm flag before the third check reads it, so the
                                                // first 255 never pulses.
                                                if (  Functions.TestForTrue ( ( Functions.BoolToInt ( Functions.TestForTrue  ( ( Functions.BoolToInt( LIVECORE_STATUS_FB.Value == 255 ))  ) && Functions.TestForTrue ( ( Functions.BoolToInt( MEM_MACHINE_READY == 0 ))  )))  ) ) 
                                                    { 
                                                    __context__.SourceCodeLine = 313;
                                                    NEXT_MACHINE_READY_CALL_REFRESH = (ushort) ( 0 ) ; 
                                                    __context__.SourceCodeLine = 314;
                                                    MEM_MACHINE_READY = (ushort)( 1 ) ; 
                                                    } 
                                                
                                                __context__.SourceCodeLine = 316;
                                                if (  Functions.TestForTrue ( ( Functions.BoolToInt ( Functions.TestForTrue  ( ( Functions.BoolToInt( LIVECORE_STATUS_FB.Value < 255 ))  ) && Functions.TestForTrue ( ( Functions.BoolToInt( MEM_MACHINE_READY == 1 ))  )))  ) ) 
                                                    { 
                                                    __context__.SourceCodeLine = 318;
                                                    NEXT_MACHINE_READY_CALL_REFRESH = (ushort) ( 1 ) ; 
                                                    } 
                                                
                                                __context__.SourceCodeLine = 320;
                                                if (  Functions.TestForTrue ( ( Functions.BoolToInt ( Functions.TestForTrue  ( ( Functions.BoolToInt( LIVECORE_STATUS_FB.Value == 255 ))  ) && Functions.TestForTrue ( ( Functions.BoolToInt( NEXT_MACHINE_READY_CALL_REFRESH == 1 ))  )))  ) ) 
                                                    { 
                                                    __context__.SourceCodeLine = 322;
                                                    // The pulse lasts five hundredths of a second. This
                                                    // branch only signals outward; it does not run
                                                    // REFRESH_ALL itself.
                                                    Functions.Pulse ( 5, REFRESH_ALL_BY_MACHINE_STATUS_OS ) ; 
                                                    __context__.SourceCodeLine = 323;
                                                    NEXT_MACHINE_READY_CALL_REFRESH = (ushort) ( 0 ) ; 
                                                    } 
                                                
                                                } 
                                            
                                            else 
                                                {
                                                __context__.SourceCodeLine = 326;
                                                // "TPcon0," is removed, and the number after it
                                                // becomes CONTROLERS_COUNT_FB.
                                                if (  Functions.TestForTrue ( ( Functions.Find( "TPcon0" , STRING_TO_PARSE ))  ) ) 
                                                    { 
                                                    __context__.SourceCodeLine = 328;
                                                    TRASH  .UpdateValue ( Functions.Remove ( "TPcon0," , STRING_TO_PARSE )  ) ; 
                                                    __context__.SourceCodeLine = 329;
                                                    CONTROLERS_COUNT_FB  .Value = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                                    } 
                                                
                                                else 
                                                    {
                                                    __context__.SourceCodeLine = 331;
                                                    // Same index-comma-value layout as SPscl. The
                                                    // 0-based output index 0–7 maps to
                                                    // OUTPUT_HDCP_STATE_FB 1–8, and the value is written
                                                    // to that digital output.
                                                    if (  Functions.TestForTrue ( ( Functions.Find( "OUihc" , STRING_TO_PARSE ))  ) ) 
                                                        { 
                                                        __context__.SourceCodeLine = 333;
                                                        TRASH  .UpdateValue ( Functions.Remove ( "OUihc" , STRING_TO_PARSE )  ) ; 
                                                        __context__.SourceCodeLine = 334;
                                                        TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                                                        __context__.SourceCodeLine = 335;
                                                        DATA1 = (ushort) ( Functions.Atoi( TRASH ) ) ; 
                                                        __context__.SourceCodeLine = 336;
                                                        DATA2 = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                                        __context__.SourceCodeLine = 337;
                                                        OUTPUT_HDCP_STATE_FB [ (DATA1 + 1) ]  .Value = (ushort) ( DATA2 ) ; 
                                                        } 
                                                    
                                                    else 
                                                        {
                                                        __context__.SourceCodeLine = 339;
                                                        // The value after the tag drives
                                                        // AUTO_SCREEN_LIST_FB[1], which
                                                        // AUTO_SCREEN_LIST_TOGGLE reads to choose the value
                                                        // it sends next.
                                                        if (  Functions.TestForTrue ( ( Functions.Find( "SPslu" , STRING_TO_PARSE ))  ) ) 
                                                            { 
                                                            __context__.SourceCodeLine = 341;
                                                            TRASH  .UpdateValue ( Functions.Remove ( "SPslu" , STRING_TO_PARSE )  ) ; 
                                                            __context__.SourceCodeLine = 342;
                                                            AUTO_SCREEN_LIST_FB [ 1 ]  .Value = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                                            } 
                                                        
                                                        else 
                                                            {
                                                            __context__.SourceCodeLine = 344;
                                                            // Last tag tested; a line that matches nothing here
                                                            // leaves every output untouched.
                                                            if (  Functions.TestForTrue ( ( Functions.Find( "SPtsl" , STRING_TO_PARSE ))  ) ) 
                                                                { 
                                                                __context__.SourceCodeLine = 346;
                                                                TRASH  .UpdateValue ( Functions.Remove ( "SPtsl" , STRING_TO_PARSE )  ) ; 
                                                                __context__.SourceCodeLine = 347;
                                                                LIST_TAKE_FB [ 1]  .Value = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                                                }
                                                            
                                                            }
                                                        
                                                        }
                                                    
                                                    }
                                                
                                                }
                                            
                                            }
                                        
                                        }
                                    
                                    }
                                
                                }
                            
                            }
                        
                        }
                    
                    }
                    __context__.SourceCodeLine = 156;
                    }
                
                __context__.SourceCodeLine = 350;
                // Cleared only once the buffer holds no complete line, so the next change event
                // starts a fresh pass.
                TRAITE_BUFFER_IN_PROGRESS = (ushort) ( 0 ) ; 
                
            }
            
        /// <summary>
        /// Runs once at start, after LogosSplusInitialize has created the arrays. It clears the
        /// machine-ready latch and its arm flag, and empties names 1–8 with validity 0. Until a
        /// position-1 reply arrives, LBOut characters for the later positions are therefore
        /// ignored.
        /// </summary>
        public override object FunctionMain (  object __obj__ ) 
            { 
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            
            try
            {
                __context__.SourceCodeLine = 470;
                MEM_MACHINE_READY = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 471;
                NEXT_MACHINE_READY_CALL_REFRESH = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 472;
                VER_WORD_LIMITE_BETA = (uint) ( 2147483648L ) ; 
                __context__.SourceCodeLine = 473;
                ushort __FN_FOREND_VAL__1 = (ushort)8; 
                int __FN_FORSTEP_VAL__1 = (int)1; 
                // Loops from 1 to 8, matching the 9-slot arrays whose slot 0 the parsers never
                // index.
                for ( REFRESH_ALL_COUNT  = (ushort) ( 1 ) ; ((__FN_FORSTEP_VAL__1 > 0)  && (REFRESH_ALL_COUNT >= 1) && (REFRESH_ALL_COUNT <= __FN_FOREND_VAL__1)) || ((__FN_FORSTEP_VAL__1 < 0)  && (REFRESH_ALL_COUNT <= 1) && (REFRESH_ALL_COUNT >= __FN_FOREND_VAL__1)) ; REFRESH_ALL_COUNT  += (ushort) ( __FN_FORSTEP_VAL__1 )  ) 
                    { 
                    __context__.SourceCodeLine = 475;
                    MEM_OUT_NAME_VALIDITY [ REFRESH_ALL_COUNT]  = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 476;
                    MEM_OUTPUT_NAME [ REFRESH_ALL_COUNT]  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 473;
                    }
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            return __obj__;
            }
            
        /// <summary>
        /// Allocates every array and string buffer and binds each signal to its join number and
        /// handler. It must complete before any handler or FunctionMain touches these fields.
        /// Arrays are sized 9 so the 1-based indices 1–8 used by the handlers and the parser fit.
        /// </summary>
        public override void LogosSplusInitialize()
        {
            _SplusNVRAM = new SplusNVRAM( this );
            
            SCREEN_IS_ENABLE_FB  = new ushort[ 9 ];
            MEM_OUT_NAME_VALIDITY  = new ushort[ 9 ];
            REFRESH_DATA_TO_SEND  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 250, this );
            STRING_TO_PARSE  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 50, this );
            TRASH  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 1000, this );
            LEFT_PART_NAME  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 16, this );
            RIGHT_PART_NAME  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 16, this );
            MEM_OUTPUT_NAME  = new CrestronString[ 9 ];
            for( uint i = 0; i < 9; i++ )
            {
                MEM_OUTPUT_NAME [i] = new CrestronString( CrestronStringEncoding.eEncodingASCII, 16, this );
            }
            
            MEM_SCREEN_NAME  = new CrestronString[ 9 ];
            for( uint i = 0; i < 9; i++ )
            {
                MEM_SCREEN_NAME [i] = new CrestronString( CrestronStringEncoding.eEncodingASCII, 16, this );
            }
            
            REFRESH_ALL = new Crestron.Logos.SplusObjects.DigitalInput( REFRESH_ALL__DigitalInput__, this );
            m_DigitalInputList.Add( REFRESH_ALL__DigitalInput__, REFRESH_ALL );
            
            TYPE_RQ_PB = new Crestron.Logos.SplusObjects.DigitalInput( TYPE_RQ_PB__DigitalInput__, this );
            m_DigitalInputList.Add( TYPE_RQ_PB__DigitalInput__, TYPE_RQ_PB );
            
            CMD_SET_VER_RQ_PB = new Crestron.Logos.SplusObjects.DigitalInput( CMD_SET_VER_RQ_PB__DigitalInput__, this );
            m_DigitalInputList.Add( CMD_SET_VER_RQ_PB__DigitalInput__, CMD_SET_VER_RQ_PB );
            
            UPDATER_VER_RQ_PB = new Crestron.Logos.SplusObjects.DigitalInput( UPDATER_VER_RQ_PB__DigitalInput__, this );
            m_DigitalInputList.Add( UPDATER_VER_RQ_PB__DigitalInput__, UPDATER_VER_RQ_PB );
            
            CONTROLERS_COUNT_RQ_PB = new Crestron.Logos.SplusObjects.DigitalInput( CONTROLERS_COUNT_RQ_PB__DigitalInput__, this );
            m_DigitalInputList.Add( CONTROLERS_COUNT_RQ_PB__DigitalInput__, CONTROLERS_COUNT_RQ_PB );
            
            SHUTDOWN_PB = new Crestron.Logos.SplusObjects.DigitalInput( SHUTDOWN_PB__DigitalInput__, this );
            m_DigitalInputList.Add( SHUTDOWN_PB__DigitalInput__, SHUTDOWN_PB );
            
            SLEEP_PB = new Crestron.Logos.SplusObjects.DigitalInput( SLEEP_PB__DigitalInput__, this );
            m_DigitalInputList.Add( SLEEP_PB__DigitalInput__, SLEEP_PB );
            
            REBOOT_PB = new Crestron.Logos.SplusObjects.DigitalInput( REBOOT_PB__DigitalInput__, this );
            m_DigitalInputList.Add( REBOOT_PB__DigitalInput__, REBOOT_PB );
            
            AUTO_SCREEN_LIST_TOGGLE = new Crestron.Logos.SplusObjects.DigitalInput( AUTO_SCREEN_LIST_TOGGLE__DigitalInput__, this );
            m_DigitalInputList.Add( AUTO_SCREEN_LIST_TOGGLE__DigitalInput__, AUTO_SCREEN_LIST_TOGGLE );
            
            LIST_TAKE_PB = new Crestron.Logos.SplusObjects.DigitalInput( LIST_TAKE_PB__DigitalInput__, this );
            m_DigitalInputList.Add( LIST_TAKE_PB__DigitalInput__, LIST_TAKE_PB );
            
            // The eight toggle inputs take joins 10 to 17. Each is also given the base join 10,
            // and the single handler attached to all of them tells them apart with
            // GetLastModifiedArrayIndex.
            SCREEN_INTO_LIST_TOGGLE = new InOutArray<DigitalInput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                SCREEN_INTO_LIST_TOGGLE[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( SCREEN_INTO_LIST_TOGGLE__DigitalInput__ + i, SCREEN_INTO_LIST_TOGGLE__DigitalInput__, this );
                m_DigitalInputList.Add( SCREEN_INTO_LIST_TOGGLE__DigitalInput__ + i, SCREEN_INTO_LIST_TOGGLE[i+1] );
            }
            
            REFRESH_IN_PROGRESS_FB = new Crestron.Logos.SplusObjects.DigitalOutput( REFRESH_IN_PROGRESS_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( REFRESH_IN_PROGRESS_FB__DigitalOutput__, REFRESH_IN_PROGRESS_FB );
            
            NEXT_MODULE_REFRESH_OS = new Crestron.Logos.SplusObjects.DigitalOutput( NEXT_MODULE_REFRESH_OS__DigitalOutput__, this );
            m_DigitalOutputList.Add( NEXT_MODULE_REFRESH_OS__DigitalOutput__, NEXT_MODULE_REFRESH_OS );
            
            REFRESH_ALL_BY_MACHINE_STATUS_OS = new Crestron.Logos.SplusObjects.DigitalOutput( REFRESH_ALL_BY_MACHINE_STATUS_OS__DigitalOutput__, this );
            m_DigitalOutputList.Add( REFRESH_ALL_BY_MACHINE_STATUS_OS__DigitalOutput__, REFRESH_ALL_BY_MACHINE_STATUS_OS );
            
            // The digital output joins run 3–10 here, then 11, 12, and 13–20 for the arrays that
            // follow, without overlap.
            OUTPUT_HDCP_STATE_FB = new InOutArray<DigitalOutput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                OUTPUT_HDCP_STATE_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( OUTPUT_HDCP_STATE_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( OUTPUT_HDCP_STATE_FB__DigitalOutput__ + i, OUTPUT_HDCP_STATE_FB[i+1] );
            }
            
            AUTO_SCREEN_LIST_FB = new InOutArray<DigitalOutput>( 1, this );
            for( uint i = 0; i < 1; i++ )
            {
                AUTO_SCREEN_LIST_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( AUTO_SCREEN_LIST_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( AUTO_SCREEN_LIST_FB__DigitalOutput__ + i, AUTO_SCREEN_LIST_FB[i+1] );
            }
            
            LIST_TAKE_FB = new InOutArray<DigitalOutput>( 1, this );
            for( uint i = 0; i < 1; i++ )
            {
                LIST_TAKE_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( LIST_TAKE_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( LIST_TAKE_FB__DigitalOutput__ + i, LIST_TAKE_FB[i+1] );
            }
            
            SCREEN_INTO_LIST_FB = new InOutArray<DigitalOutput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                SCREEN_INTO_LIST_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( SCREEN_INTO_LIST_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( SCREEN_INTO_LIST_FB__DigitalOutput__ + i, SCREEN_INTO_LIST_FB[i+1] );
            }
            
            DEVICE_TYPE__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( DEVICE_TYPE__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( DEVICE_TYPE__DOLLAR____AnalogSerialOutput__, DEVICE_TYPE__DOLLAR__ );
            
            CMD_SET_VER__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( CMD_SET_VER__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( CMD_SET_VER__DOLLAR____AnalogSerialOutput__, CMD_SET_VER__DOLLAR__ );
            
            UPDATER_VER__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( UPDATER_VER__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( UPDATER_VER__DOLLAR____AnalogSerialOutput__, UPDATER_VER__DOLLAR__ );
            
            BUILD_VER__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( BUILD_VER__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( BUILD_VER__DOLLAR____AnalogSerialOutput__, BUILD_VER__DOLLAR__ );
            
            LIVECORE_STATUS_FB = new Crestron.Logos.SplusObjects.AnalogOutput( LIVECORE_STATUS_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( LIVECORE_STATUS_FB__AnalogSerialOutput__, LIVECORE_STATUS_FB );
            
            CONTROLERS_COUNT_FB = new Crestron.Logos.SplusObjects.AnalogOutput( CONTROLERS_COUNT_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( CONTROLERS_COUNT_FB__AnalogSerialOutput__, CONTROLERS_COUNT_FB );
            
            NB_SCREEN_AVAILABLE_FB = new Crestron.Logos.SplusObjects.AnalogOutput( NB_SCREEN_AVAILABLE_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( NB_SCREEN_AVAILABLE_FB__AnalogSerialOutput__, NB_SCREEN_AVAILABLE_FB );
            
            // The eight name outputs sit on string joins 7–14, followed by MESSAGE_TXT on 15 and
            // TO_LIVECORE on 16.
            OUTPUT_NAME_FB = new InOutArray<StringOutput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                OUTPUT_NAME_FB[i+1] = new Crestron.Logos.SplusObjects.StringOutput( OUTPUT_NAME_FB__AnalogSerialOutput__ + i, this );
                m_StringOutputList.Add( OUTPUT_NAME_FB__AnalogSerialOutput__ + i, OUTPUT_NAME_FB[i+1] );
            }
            
            MESSAGE_TXT = new InOutArray<StringOutput>( 1, this );
            for( uint i = 0; i < 1; i++ )
            {
                MESSAGE_TXT[i+1] = new Crestron.Logos.SplusObjects.StringOutput( MESSAGE_TXT__AnalogSerialOutput__ + i, this );
                m_StringOutputList.Add( MESSAGE_TXT__AnalogSerialOutput__ + i, MESSAGE_TXT[i+1] );
            }
            
            TO_LIVECORE = new InOutArray<StringOutput>( 1, this );
            for( uint i = 0; i < 1; i++ )
            {
                TO_LIVECORE[i+1] = new Crestron.Logos.SplusObjects.StringOutput( TO_LIVECORE__AnalogSerialOutput__ + i, this );
                m_StringOutputList.Add( TO_LIVECORE__AnalogSerialOutput__ + i, TO_LIVECORE[i+1] );
            }
            
            // The buffer holds up to 5000 characters. TRAITE_RX removes only complete CR LF lines
            // from it, so a partial line waits there for its ending.
            FROM_LIVECORE = new InOutArray<BufferInput>( 1, this );
            for( uint i = 0; i < 1; i++ )
            {
                FROM_LIVECORE[i+1] = new Crestron.Logos.SplusObjects.BufferInput( FROM_LIVECORE__AnalogSerialInput__ + i, FROM_LIVECORE__AnalogSerialInput__, 5000, this );
                m_StringInputList.Add( FROM_LIVECORE__AnalogSerialInput__ + i, FROM_LIVECORE[i+1] );
            }
            
            
            // Each single push input gets exactly one handler.
            REFRESH_ALL.OnDigitalPush.Add( new InputChangeHandlerWrapper( REFRESH_ALL_OnPush_0, false ) );
            TYPE_RQ_PB.OnDigitalPush.Add( new InputChangeHandlerWrapper( TYPE_RQ_PB_OnPush_1, false ) );
            CMD_SET_VER_RQ_PB.OnDigitalPush.Add( new InputChangeHandlerWrapper( CMD_SET_VER_RQ_PB_OnPush_2, false ) );
            UPDATER_VER_RQ_PB.OnDigitalPush.Add( new InputChangeHandlerWrapper( UPDATER_VER_RQ_PB_OnPush_3, false ) );
            CONTROLERS_COUNT_RQ_PB.OnDigitalPush.Add( new InputChangeHandlerWrapper( CONTROLERS_COUNT_RQ_PB_OnPush_4, false ) );
            SHUTDOWN_PB.OnDigitalPush.Add( new InputChangeHandlerWrapper( SHUTDOWN_PB_OnPush_5, false ) );
            SLEEP_PB.OnDigitalPush.Add( new InputChangeHandlerWrapper( SLEEP_PB_OnPush_6, false ) );
            REBOOT_PB.OnDigitalPush.Add( new InputChangeHandlerWrapper( REBOOT_PB_OnPush_7, false ) );
            LIST_TAKE_PB.OnDigitalPush.Add( new InputChangeHandlerWrapper( LIST_TAKE_PB_OnPush_8, false ) );
            AUTO_SCREEN_LIST_TOGGLE.OnDigitalPush.Add( new InputChangeHandlerWrapper( AUTO_SCREEN_LIST_TOGGLE_OnPush_9, false ) );
            // All eight toggles share SCREEN_INTO_LIST_TOGGLE_OnPush_10.
            for( uint i = 0; i < 8; i++ )
                SCREEN_INTO_LIST_TOGGLE[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( SCREEN_INTO_LIST_TOGGLE_OnPush_10, false ) );
            
            for( uint i = 0; i < 1; i++ )
                FROM_LIVECORE[i+1].OnSerialChange.Add( new InputChangeHandlerWrapper( FROM_LIVECORE_OnChange_11, false ) );
            
            
            _SplusNVRAM.PopulateCustomAttributeList( true );
            
            NVRAM = _SplusNVRAM;
        }
        
        public override void LogosSimplSharpInitialize()
        {
            
            
        }
        
        /// <summary>
        /// Passes the instance name, reference id and string encoding to SplusObject. All signal
        /// and buffer setup happens later, in LogosSplusInitialize.
        /// </summary>
        public UserModuleClass_LIVECORE_GENERAL_V3_01 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
        
        
        /// <summary>
        /// Join numbers for each signal. Array signals take consecutive joins from their base:
        /// SCREEN_INTO_LIST_TOGGLE uses 10–17, right after LIST_TAKE_PB at 9.
        /// </summary>
        const uint REFRESH_ALL__DigitalInput__ = 0;
        const uint TYPE_RQ_PB__DigitalInput__ = 1;
        const uint CMD_SET_VER_RQ_PB__DigitalInput__ = 2;
        const uint UPDATER_VER_RQ_PB__DigitalInput__ = 3;
        const uint CONTROLERS_COUNT_RQ_PB__DigitalInput__ = 4;
        const uint SHUTDOWN_PB__DigitalInput__ = 5;
        const uint SLEEP_PB__DigitalInput__ = 6;
        const uint REBOOT_PB__DigitalInput__ = 7;
        const uint AUTO_SCREEN_LIST_TOGGLE__DigitalInput__ = 8;
        const uint LIST_TAKE_PB__DigitalInput__ = 9;
        const uint SCREEN_INTO_LIST_TOGGLE__DigitalInput__ = 10;
        /// <summary>
        /// Inputs and outputs, and digital and serial signals, are numbered in separate groups, so
        /// join 0 appears in several of them.
        /// </summary>
        const uint FROM_LIVECORE__AnalogSerialInput__ = 0;
        const uint REFRESH_IN_PROGRESS_FB__DigitalOutput__ = 0;
        const uint NEXT_MODULE_REFRESH_OS__DigitalOutput__ = 1;
        const uint REFRESH_ALL_BY_MACHINE_STATUS_OS__DigitalOutput__ = 2;
        const uint OUTPUT_HDCP_STATE_FB__DigitalOutput__ = 3;
        const uint AUTO_SCREEN_LIST_FB__DigitalOutput__ = 11;
        const uint LIST_TAKE_FB__DigitalOutput__ = 12;
        const uint SCREEN_INTO_LIST_FB__DigitalOutput__ = 13;
        /// <summary>
        /// String and analog outputs share one numbering: DEVICE_TYPE__DOLLAR__ at 0 up to
        /// NB_SCREEN_AVAILABLE_FB at 6, then OUTPUT_NAME_FB at 7–14, MESSAGE_TXT at 15 and
        /// TO_LIVECORE at 16.
        /// </summary>
        const uint DEVICE_TYPE__DOLLAR____AnalogSerialOutput__ = 0;
        const uint CMD_SET_VER__DOLLAR____AnalogSerialOutput__ = 1;
        const uint UPDATER_VER__DOLLAR____AnalogSerialOutput__ = 2;
        const uint BUILD_VER__DOLLAR____AnalogSerialOutput__ = 3;
        const uint LIVECORE_STATUS_FB__AnalogSerialOutput__ = 4;
        const uint CONTROLERS_COUNT_FB__AnalogSerialOutput__ = 5;
        const uint NB_SCREEN_AVAILABLE_FB__AnalogSerialOutput__ = 6;
        const uint OUTPUT_NAME_FB__AnalogSerialOutput__ = 7;
        const uint MESSAGE_TXT__AnalogSerialOutput__ = 15;
        const uint TO_LIVECORE__AnalogSerialOutput__ = 16;
        
        Crestron.Logos.SplusObjects.DigitalInput REFRESH_ALL;
        Crestron.Logos.SplusObjects.DigitalInput TYPE_RQ_PB;
        Crestron.Logos.SplusObjects.DigitalInput CMD_SET_VER_RQ_PB;
        Crestron.Logos.SplusObjects.DigitalInput UPDATER_VER_RQ_PB;
        Crestron.Logos.SplusObjects.DigitalInput CONTROLERS_COUNT_RQ_PB;
        Crestron.Logos.SplusObjects.DigitalInput SHUTDOWN_PB;
        Crestron.Logos.SplusObjects.DigitalInput SLEEP_PB;
        Crestron.Logos.SplusObjects.DigitalInput REBOOT_PB;
        Crestron.Logos.SplusObjects.DigitalInput AUTO_SCREEN_LIST_TOGGLE;
        Crestron.Logos.SplusObjects.DigitalInput LIST_TAKE_PB;
        InOutArray<DigitalInput> SCREEN_INTO_LIST_TOGGLE;
        InOutArray<BufferInput> FROM_LIVECORE;
        Crestron.Logos.SplusObjects.DigitalOutput REFRESH_IN_PROGRESS_FB;
        Crestron.Logos.SplusObjects.DigitalOutput NEXT_MODULE_REFRESH_OS;
        Crestron.Logos.SplusObjects.DigitalOutput REFRESH_ALL_BY_MACHINE_STATUS_OS;
        InOutArray<DigitalOutput> OUTPUT_HDCP_STATE_FB;
        InOutArray<DigitalOutput> AUTO_SCREEN_LIST_FB;
        InOutArray<DigitalOutput> LIST_TAKE_FB;
        InOutArray<DigitalOutput> SCREEN_INTO_LIST_FB;
        Crestron.Logos.SplusObjects.StringOutput DEVICE_TYPE__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput CMD_SET_VER__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput UPDATER_VER__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput BUILD_VER__DOLLAR__;
        Crestron.Logos.SplusObjects.AnalogOutput LIVECORE_STATUS_FB;
        Crestron.Logos.SplusObjects.AnalogOutput CONTROLERS_COUNT_FB;
        Crestron.Logos.SplusObjects.AnalogOutput NB_SCREEN_AVAILABLE_FB;
        InOutArray<StringOutput> OUTPUT_NAME_FB;
        InOutArray<StringOutput> MESSAGE_TXT;
        InOutArray<StringOutput> TO_LIVECORE;
        
        SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// Returns 1 for null and 0 otherwise, as an int so it can be used directly in numeric
        /// tests.
        /// </summary>
        public int IsNull( object obj )
        {
                return (obj == null) ? 1 : 0;
        }
        
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
            
        }
        
        
        /// <summary>
        /// Forwards each call to CEvent, turning every bool result into 1 or 0.
        /// </summary>
        public class __CEvent__ : CEvent
        {
            public __CEvent__() : base() {}
            public void Close() { base.Close(); }
            
            public int Reset() { return base.Reset() ? 1 : 0; }
            public int Set() { return base.Set() ? 1 : 0; }
            /// <summary>
            /// Returns 1 if the event was signalled within timeOutInMs milliseconds, otherwise 0.
            /// </summary>
            public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
        }
        /// <summary>
        /// Forwards to CMutex in the same way, returning WaitForMutex's result as 1 or 0.
        /// </summary>
        public class __CMutex__ : CMutex
        {
            public __CMutex__() : base() {}
            public void Close() { base.Close(); }
            
            public void ReleaseMutex() { base.ReleaseMutex(); }
            public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
        }
        
    }
    
    
    
    
}

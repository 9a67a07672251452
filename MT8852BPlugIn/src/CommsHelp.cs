/*
 * Static helpers that talk to the instrument through an IBaseComms session. Commands containing
 * '?' go out as queries that return a reply, and all others go out as plain writes. WriteConfig
 * turns a configuration into a command list and hands it to SendCommands, which reports progress
 * and stops after the first command whose event status shows an error. The other methods each send
 * one fixed query and turn the trimmed reply into an identity, error, status or event-status
 * object, a script number or a power level. OperationComplete, InstrumentStatus and EventStatus
 * lock the session object around their query, so those three never overlap on one session.
 */
namespace MT8852BPlugIn
{
    using MT8852BPlugIn.GPIBComms;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

    /// <summary>
    /// This class handles all interaction with the instrument using GPIB communications
    /// Each function will send specific command(s) to the instrument then handle the response
    /// </summary>
    public static class CommsHelp
    {
        /// <summary>
        /// Update Progress delegate
        /// </summary>
        /// <param name="progress">current progress</param>
        public delegate void progressUpdateDel(int progress);

        /// <summary>
        /// When the instrument has no comms interface, nothing is sent and an empty collection is
        /// returned; otherwise the result is whatever query replies SendCommands collects.
        /// </summary>
        public static Collection<string> WriteConfig(MT8852B mt8852b, IWriteConfig config, CommsHelp.progressUpdateDel progressUpdater)
        {
            Collection<string> rtn;
            IBaseComms messageBasedSession = mt8852b.CommsInterface;

            if (messageBasedSession != null)
            {
                IEnumerable<string> commandList = config.InstrumentSetCommands();
                rtn = CommsHelp.SendCommands(mt8852b, commandList, messageBasedSession, progressUpdater);
            }
            else
            {
                rtn = new System.Collections.ObjectModel.Collection<string>();
            }

            return rtn;
        }

        /// <summary>
        /// Sends the list command to the instrument
        /// </summary>
        /// <param name="cmds">command list</param>
        /// <returns>a collection of responses from the instrument</returns>
        public static System.Collections.ObjectModel.Collection<string> SendCommands(MT8852B mt8852b, IEnumerable<string> cmds, IBaseComms messageBasedSession, CommsHelp.progressUpdateDel progressUpdater)
        {
            System.Collections.ObjectModel.Collection<string> result = new System.Collections.ObjectModel.Collection<string>();
            int progress = 0;

            foreach (var command in cmds)
            {
                string str;
                // Any command with a '?' anywhere in its text is treated as a query and must get a
                // non-empty reply; everything else is written without reading a reply.
                if (command.Contains("?"))
                {
                    str = messageBasedSession.Query(command);
                    if (string.IsNullOrEmpty(str))
                    {
                        throw new InvalidOperationException(command + " request returned invalid string of 0 characters.");
                    }
                    // A bare *OPC? reply is checked for emptiness but not added, so the result
                    // holds one entry per other query, in send order.
                    if (command != "*OPC?")
                    {
                        result.Add(str);
                    }
                }
                else
                {
                    messageBasedSession.Write(command);
                }
                progress++;
                if (progressUpdater != null)
                {
                    // Progress uses integer division on the full command count, which is counted
                    // again on each pass: with 3 commands the updates are 33, 66 and 100.
                    progressUpdater(100 * progress / cmds.Count());
                }
                
                // After every command, TestSrq is called and the EventStatus flags are checked. A
                // command, device-dependant or execution error forces progress to 100 and ends the
                // loop, so later commands are never sent and only the replies gathered so far are
                // returned.
                mt8852b.TestSrq();
                if ((mt8852b.EventStatus.CommandError) ||
                    (mt8852b.EventStatus.DeviceDependantError) ||
                    (mt8852b.EventStatus.ExecutionError))
                {
                    if (progressUpdater != null)
                    {
                        progressUpdater(100);
                    }
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Gets the Error Status of the last command sent to the instrument
        /// </summary>
        /// <returns>Error status</returns>
        public static MT8852BErrorStatus ErrorStatus(IBaseComms messageBasedSession)
        {
            // ERRLST goes out as a query even though it has no '?'. The trimmed reply must hold at
            // least five '!'-separated fields, or the indexing below throws
            // IndexOutOfRangeException; fields after the fifth are ignored.
            string messageFromInst = messageBasedSession.Query("ERRLST").Trim();

            if (string.IsNullOrEmpty(messageFromInst))
            {
                throw new InvalidOperationException("ERRLST request returned invalid string of 0 characters.");
            }
            string[] str = messageFromInst.Split(new char[] { '!' });
            return new MT8852BErrorStatus(str[0], str[1], str[2], str[3], str[4]);
        }

        /// <summary>
        /// Queries the instrument for its identity
        /// </summary>
        /// <returns>MT8852B's identity</returns>
        public static Identity MT8852BIdentity(IBaseComms messageBasedSession)
        {
            // The whole trimmed *IDN? reply is passed to Identity without splitting; an empty
            // reply throws before construction.
            string messageFromInst = messageBasedSession.Query("*IDN?").Trim();
            if (string.IsNullOrEmpty(messageFromInst))
            {
                throw new InvalidOperationException("*IDN? request returned invalid string of 0 characters.");
            }
            return new Identity(messageFromInst);
        }       
      
        /// <summary>
        /// Queries the Operation Complete status bit
        /// </summary>
        internal static void OperationComplete(IBaseComms messageBasedSession)
        {
            int num;
            string str;
            // The lock on the session object stops this query from interleaving with
            // InstrumentStatus or EventStatus, which lock the same object.
            lock (messageBasedSession)
            {
                str = messageBasedSession.Query("*OPC?").Trim();
            }
            if (string.IsNullOrEmpty(str))
            {
                throw new InvalidOperationException("*OPC? request returned invalid string of 0 characters.");
            }
            // Only a reply that parses as the integer 1 passes: '0' throws because it is not '1',
            // and non-numeric text throws the parse error.
            if (int.TryParse(str, out num))
            {
                if (num != 1)
                {
                    throw new InvalidOperationException("Operation Complete Query did not return '1'");
                }
            }
            else
            {
                throw new InvalidOperationException("Operation Complete Query could not parse return string into an integer value.");
            }
        }
        /// <summary>
        /// Queries the status of the instrument
        /// </summary>
        /// <returns></returns>
        internal static MT8852BStatus InstrumentStatus(IBaseComms messageBasedSession)
        {
            string messageFromInst;
            lock (messageBasedSession)
            {
                messageFromInst = messageBasedSession.Query("*INS?").Trim();
            }
            if (string.IsNullOrEmpty(messageFromInst))
            {
                throw new InvalidOperationException("*INS? request returned invalid string of 0 characters.");
            }
            // byte.Parse throws on non-numeric text or on values above 255. For example, a reply
            // of 5 sets bits 0 and 2, giving Connected and ScriptComplete.
            byte num = byte.Parse(messageFromInst);
            return new MT8852BStatus(num);
        }
        #region gets
        /// <summary>
        /// Same steps as InstrumentStatus, but the *ESR? byte is decoded by MT8852BEventStatus.
        /// </summary>
        internal static MT8852BEventStatus EventStatus(IBaseComms messageBasedSession)
        {
            string messageFromInst;
            lock (messageBasedSession)
            {
                messageFromInst = messageBasedSession.Query("*ESR?").Trim();
            }
            if (string.IsNullOrEmpty(messageFromInst))
            {
                throw new InvalidOperationException("*ESR? request returned invalid string of 0 characters.");
            }
            byte num = byte.Parse(messageFromInst);
            return new MT8852BEventStatus(num);
        }

        internal static int GetCurrentScriptNumber(IBaseComms messageBasedSession)
        {
            // The default 1 stays whenever the reply is empty or does not split into exactly two
            // space-separated tokens. For example, 'X 3' gives 3, while 'X  3' splits into three
            // tokens and keeps 1; int.Parse throws if the second token is not an integer.
            int rtn = 1; // this is only a sensible default for a Threshold instrument.
            
            string response = messageBasedSession.Query("SCPTSEL?");
            
            if (string.IsNullOrEmpty(response) == false)
            {
                string[] parsedResponse = response.Trim().Split(' ');
                if (parsedResponse.Length == 2)
                {
                    // split the response on the space, second element will contain the current script number
                    rtn = int.Parse(parsedResponse[1]);
                }
            }
            return rtn;
        }

        internal static double GetTxPowerLevel(IBaseComms messageBasedSession, int scriptNumber)
        {
            // Works like GetCurrentScriptNumber but splits on commas: a reply such as '2,-3.5'
            // gives -3.5, and any other field count or an empty reply keeps 1.0. double.Parse
            // reads the number using the current culture.
            double rtn = 1.0; // this is only a sensible default for a Threshold instrument.

            string response = messageBasedSession.Query(string.Format("TXPWR? {0}", scriptNumber));

            if (string.IsNullOrEmpty(response) == false)
            {
                string[] parsedResponse = response.Trim().Split(',');
                if (parsedResponse.Length == 2)
                {
                    // split the response on the comma, second element will contain the transmit power level
                    rtn = double.Parse(parsedResponse[1]);
                }
            }

            return rtn;
        }

        #endregion gets
    }
}

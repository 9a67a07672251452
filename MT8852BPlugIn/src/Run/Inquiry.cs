using MT8852BPlugIn.Inquiry;
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace MT8852BPlugIn.Run
{
    [Serializable]
    class Inquiry
    {
        /// <summary>
        /// This is set on each PerformInquiry call and invoked from the polling loop, so it must be
        /// non-null before polling starts.
        /// </summary>
        private ProgressDelegate UpdateProgress;
        private MT8852B mt8852b;
        private bool quit;
        private bool finishedInquiry;
        private InquiryResponse inqResp;

        private InstrSystem.EUTAddressAndName selectedEUT;

        public Inquiry(MT8852B mt8852b)
        {
            this.mt8852b = mt8852b;
        }
        
        /// <summary>
        /// This blocks the caller until PerformInquiry sets finishedInquiry. That flag is false
        /// until the end of a PerformInquiry call, so calling this before any inquiry has run keeps
        /// it waiting.
        /// </summary>
        public void Quit()
        {
            quit = true;
            WaitForInquiryToFinishCompletely();
        }

        private void WaitForInquiryToFinishCompletely()
        {
            do
            {
                Thread.Sleep(250);
            } while (finishedInquiry == false);
        }

        public InquiryResponse InquiryResponse
        {
            get
            {
                return inqResp;
            }
        }

        public InstrSystem.EUTAddressAndName SelectedEUT
        {
            get
            {
                return selectedEUT;
            }
        }

        public bool PerformInquiry(ProgressDelegate updateProgress)
        {
            bool success = false;

            finishedInquiry = false;
            this.UpdateProgress = updateProgress;
            try
            {
                // Begin an inquiry
                mt8852b.CommsInterface.Write("INQUIRY");
                CommsHelp.OperationComplete(mt8852b.CommsInterface);

                // Initialise to ensure the instrument status is cleared
                mt8852b.GetInstrumentStatus(true);
                mt8852b.CommsInterface.EnableSRQPolling(true);

                // Listen to EUTs
                inqResp = new InquiryResponse(mt8852b);

                // Wait until the inquiry is complete or cancelled
                if (WaitForInquiryComplete())
                {
                    // Responses are read only when the instrument reports the inquiry as complete. A
                    // timeout, a cancel or an event-status stop yields false with no selection.
                    inqResp.GetInquiryResponses();

                    // if there is only one waring no need to prompt response
                    // just select that one by default.
                    if (inqResp.Count == 1)
                    {
                        selectedEUT = inqResp[0];
                        success = true;
                    }
                    else if (inqResp.Count > 1)
                    {
                        DisplayEUTList tmp = new DisplayEUTList(inqResp);
                        // A device is only accepted when the dialog returns OK and the chosen entry
                        // has a non-empty Bluetooth address.
                        if (tmp.ShowDialog() == DialogResult.OK && string.IsNullOrEmpty(tmp.SelectedEUT.BTAddress) == false)
                        {
                            selectedEUT = tmp.SelectedEUT;
                            success = true;
                        }
                    }
                }
            }
            finally
            {
                mt8852b.CommsInterface.EnableSRQPolling(false);
                // Setting this releases any thread waiting in Quit.
                finishedInquiry = true;
            }
            return success;
        }

        /// <summary>
        /// This returns the level that was read before any change. It writes TXPWR only when the
        /// stored level is not exactly equal to the requested one.
        /// </summary>
        private double SetPowerLevel(int scriptNumber, double level)
        {
            double tempPowerLevel = CommsHelp.GetTxPowerLevel(mt8852b.CommsInterface, scriptNumber);
            if (tempPowerLevel != level)
            {
                //turn on power level based on script number
                mt8852b.CommsInterface.Write(string.Format("TXPWR {0},{1}", scriptNumber, level));
            }
            return tempPowerLevel;
        }

        private bool WaitForInquiryComplete()
        {
            Stopwatch sw = Stopwatch.StartNew();

            // The loop stops on inquiry complete, on the event status register flag in the status
            // byte, on Quit, or after InquiryTimeoutSeconds.
            while (mt8852b.InstrumentStatus.InquiryComplete == false
                   && (mt8852b.StatusByte & MT8852BPlugIn.GPIBComms.StatusByteFlags.EventStatusRegister) != MT8852BPlugIn.GPIBComms.StatusByteFlags.EventStatusRegister
                   && quit == false && sw.Elapsed.TotalSeconds <= mt8852b.BluetoothConfig.InquiryTimeoutSeconds.Value)
            {
                //the event status is queried every SRQ and attached to the instrument status 
                //there is no need to query the instrument status
                //also status bytes are automatically queried on SRQ
                mt8852b.TestSrq();

                // For example, with a 20 s timeout and 5 s elapsed, progress is 25. Because
                // progress is computed after TestSrq, the last pass can go slightly over 100.
                var progress = 100 * sw.Elapsed.TotalSeconds / mt8852b.BluetoothConfig.InquiryTimeoutSeconds.Value;
                UpdateProgress((int)progress);
                Thread.Sleep(250);
            }

            if (quit == true)
            {
                mt8852b.CommsInterface.Write("INQCANCEL");
            }

            // 100 is always reported on exit, whatever caused the loop to end.
            UpdateProgress(100);

            // Decided to interpret event status register bit 11 as a fail.
            // This indicates that either a page timeout has ocurred (tester failed to connect to powered on EUT) or a failure to respond to a LMP_NAME_REQ within the BR/EDR controller during an inquiry
            return mt8852b.InstrumentStatus.InquiryComplete;
        }

        public delegate void ProgressDelegate(int value);
    }
}

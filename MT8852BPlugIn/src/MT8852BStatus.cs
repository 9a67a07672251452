/*
 * Decodes an instrument status byte into six flags from bits 0 to 5: connected, disconnected,
 * script complete, inquiry complete, over temperature and ULP complete. Bits 6 and 7 are ignored.
 * For example, 0x24 sets ULPComplete and ScriptComplete. ScriptComplete is the only flag that can
 * be changed after construction.
 */
namespace MT8852BPlugIn
{
    using System;

    [Serializable]
    public struct MT8852BStatus
    {
        // Fields
        private bool connected;
        private bool disconnected;
        private bool complete;
        private bool inquiryComplete;
        private bool overTemperature;
        private bool ulpComplete;

        public MT8852BStatus(byte status)
        {
            this.ulpComplete = (status & 0x20) == 0x20;
            this.overTemperature = (status & 0x10) == 0x10;
            this.inquiryComplete = (status & 8) == 8;
            this.complete = (status & 4) == 4;
            this.disconnected = (status & 2) == 2;
            this.connected = (status & 1) == 1;
        }
        // Properties
        public bool Connected
        {
            get
            {
                return this.connected;
            }
        }

        public bool Disconnected
        {
            get
            {
                return this.disconnected;
            }
        }

        public bool ScriptComplete
        {
            get
            {
                return this.complete;
            }
            // Because this is a struct, setting the flag changes only this value and not copies
            // already made from it.
            set
            {
                this.complete = value;
            }
        }

        public bool InquiryComplete
        {
            get
            {
                return this.inquiryComplete;
            }
        }

        public bool OverTemperature
        {
            get
            {
                return this.overTemperature;
            }
        }

        public bool ULPComplete
        {
            get
            {
                return this.ulpComplete;
            }
        }

    }
}

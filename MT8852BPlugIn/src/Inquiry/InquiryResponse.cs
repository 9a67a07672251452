using System;

using MT8852BPlugIn.InstrSystem;
using System.Collections.ObjectModel;


namespace MT8852BPlugIn.Inquiry
{
    /// <summary>
    /// Inquiry response details that can be returned from INQRSP? command
    /// </summary>

    [Serializable]
    public class InquiryResponse
    {
        /// <summary>
        /// The instrument whose comms interface answers the INQRSP? query.
        /// </summary>
        private MT8852B mt8852b;
        private Collection<EUTAddressAndName> responses;

        /// <summary>
        /// Constructor for the class
        /// </summary>
        /// <param name="mt8852b">MT8852B instance</param>
        public InquiryResponse(MT8852B mt8852b)
        {
            this.mt8852b = mt8852b;
            responses = new Collection<EUTAddressAndName>();
        }

        /// <summary>
        /// Gets the number of responses avaliable
        /// </summary>
        public int Count
        {
            get { return responses.Count; }
        }

        /// <summary>
        /// Indexer for the class, index range based upon count of responses
        /// </summary>
        /// <param name="index"></param>
        /// <returns>EUTaddressAndName containing address and name of response requested</returns>
        public EUTAddressAndName this[int index]
        {
            get { return responses[index]; }
        }

        /// <summary>
        /// Gets the responses from the instrument
        /// </summary>
        public Collection<EUTAddressAndName> Responses
        {
            get { return responses; }
        }

        /// <summary>
        /// Sends a command to the instrument to get all the responses
        /// </summary>
        public void GetInquiryResponses()
        {
            // The reply is a count followed by three fields per device. The address is at offset 1
            // and the name at offset 3 of each group. For a count of 2, the addresses are parts 1
            // and 4 and the names are parts 3 and 6. The middle field is not used.
            string result = mt8852b.CommsInterface.Query("INQRSP?");
            if(string.IsNullOrEmpty(result))
            {
                // An empty reply throws rather than leaving the list empty.
                throw new InvalidOperationException("INQRSP? request returned invalid string of 0 characters.");
            }

            if (!string.IsNullOrEmpty(result))
            {
                string[] parts;

                parts = result.Trim().Split(',');
                // int.Parse throws on a count that is not a number. A count larger than the fields
                // supplied throws IndexOutOfRangeException.
                int numberOfResponses = int.Parse(parts[0]);
                for (int index = 0; index < numberOfResponses; index++)
                {
                    // Responses are appended to the existing list, so repeated calls accumulate
                    // entries.
                    responses.Add(new EUTAddressAndName(parts[index * 3 + 1], parts[index * 3 + 3]));
                }
            }
        }
    }
}

/*
 * Tracks an on/off choice for each of three packet sizes: one, three and five slots. All three
 * start enabled, and an indexer keyed by PacketSize reads or sets each one.
 */
using System;

namespace MT8852BPlugIn.Standards.BasicRate.CarrierDrift
{
    [Serializable]
    public class PacketSizesTested
    {
        private bool oneSlot;
        private bool threeSlot;
        private bool fiveSlot;

        /// <summary>
        /// Starts with every size enabled.
        /// </summary>
        public PacketSizesTested()
        {
            oneSlot = true;
            threeSlot = true;
            fiveSlot = true;
        }

        /// <summary>
        /// Get and set map each size to its own field; any PacketSize value other than the three
        /// listed throws ArgumentException, for reads and writes alike.
        /// </summary>
        public bool this[PacketSize size]
        {
            get
            {
                switch (size)
                {
                    case PacketSize.OneSlot:
                        return oneSlot;

                    case PacketSize.ThreeSlot:
                        return threeSlot;

                    case PacketSize.FiveSlot:
                        return fiveSlot;

                    default:
                        throw new ArgumentException("Unknown Packet Size.");
                }
            }

            set
            {
                switch (size)
                {
                    case PacketSize.OneSlot:
                        oneSlot = value;
                        break;
                
                    case PacketSize.ThreeSlot:
                        threeSlot = value;
                        break;

                    case PacketSize.FiveSlot:
                        fiveSlot = value;
                        break;

                    default:
                        throw new ArgumentException("Unknown Packet Size.");
                }
            }
        }

        /// <summary>
        /// XOR of the bool hashes (1 for true, 0 for false) gives only the parity of enabled sizes.
        /// All three on yields 1, as does exactly one on, so different selections often share a
        /// hash.
        /// </summary>
        public override int GetHashCode()
        {
            return oneSlot.GetHashCode() ^ threeSlot.GetHashCode() ^ fiveSlot.GetHashCode();
        }
    }
}

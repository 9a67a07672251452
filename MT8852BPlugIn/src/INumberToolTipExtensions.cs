/*
 * Turns an INumber's GPIB command code into tool tip text for the user. GetToolTip upper-cases
 * number.GPIBCmd and looks it up in a fixed switch of command codes. It then adds
 * number.MaxMinString() on a new line. The method keeps no state, so any number setting can call
 * it at any time and in any order. A code with no matching case gets only the newline and the
 * range text.
 */
using System;

namespace MT8852BPlugIn
{
    /// <summary>
    /// Handles additional functions required to set values for all classes 
    /// inhereting INumber.
    /// </summary>
    public static class INumberToolTipExtensions
    {
        /// <summary>
        /// Gets the tool tip.
        /// </summary>
        /// <param name="number">The number.</param>
        /// <returns>The expected tool tip string.</returns>
        public static string GetToolTip(this INumber number)
        {
            // Stays empty when no case matches, so the result then starts with a newline and holds
            // only the range line.
            string tooltipString = string.Empty;
            // Upper-casing makes the lookup ignore the input's case, so "numpkts" and "NumPkts"
            // both reach the NUMPKTS case. Every key below is upper-case, so a key added in lower
            // case could never match. GPIBCmd must not be null, or ToUpper throws
            // NullReferenceException before any text is built.
            switch (number.GPIBCmd.ToUpper())
            {
                // Keys are compared against the whole command code exactly, so a code with extra
                // characters, such as a trailing space, matches no case. The power-per-packet
                // limit codes come first.
                case "AVGMXLIM":
                    tooltipString = "The maximum average power per packet allowed.";
                    break;
                case "AVGMNLIM":
                    tooltipString = "The mimimum average power per packet allowed.";
                    break;
                // Step limits bound each power up/down step command. PWRDELAY further down sets
                // how long to wait after each of these steps.
                case "MXSTEPLIM":
                    tooltipString = "The maximum step allowed between packet power step commands.";
                    break;
                case "MNSTEPLIM":
                    tooltipString = "The minimum step allowed between packet power step commands.";
                    break;
                // MXPOSLIM and MXNEGLIM cover the plain packets. The LE variants further down
                // reuse these prefixes with LR, CTE or 2CTE inserted.
                case "MXPOSLIM":
                    tooltipString = "The maximum positive frequency offset the packet is allowed to have.";
                    break;
                case "MXNEGLIM":
                    tooltipString = "The maximum negative frequency offset the packet is allowed to have.";
                    break;
                // The drift codes are numbered by the packet's slot count (1, 3 and 5 slots),
                // followed by the rate limit inside a packet.
                case "DFT1LIM":
                    tooltipString = "Sets the maximum allowed 1 slot packet drift.";
                    break;
                case "DFT3LIM":
                    tooltipString = "Sets the maximum allowed 3 slot packet drift.";
                    break;
                case "DFT5LIM":
                    tooltipString = "Sets the maximum allowed 5 slot packet drift.";
                    break;
                case "DFTRATE":
                    tooltipString = "Sets the maximum allowed drift rate inside a packet.";
                    break;
                // BERLIM and FERLIM bound bit and frame error rates over the whole test. NUMBITS
                // further down sets how many bits the bit error rate is taken over.
                case "BERLIM":
                    tooltipString = "Set the maximum overall bit error rate allowed for the test.";
                    break;
                case "FERLIM":
                    tooltipString = "Set the maximum overall frame error rate allowed for the test.";
                    break;
                // As each text states, F1 codes use the 00001111 payload and F2 codes the 10101010
                // payload.
                case "F1AVGMIN":
                    tooltipString = "Set the minimum F1 Average limit (00001111 payload sequence).";
                    break;
                case "F1AVGMAX":
                    tooltipString = "Set the maximum F1 Average limit (00001111 payload sequence).";
                    break;
                case "F2MAXLIM":
                    tooltipString = "Set the minimum F2 measurement allowed for any single bit measurement (10101010 payload sequence).";
                    break;
                case "F1F2MAX":
                    tooltipString = "Set the minimum ratio of the F1 average to F2 average measurements.";
                    break;
                // PDIFF codes place a window relative to the GFSK average power, with LL as the
                // lower edge and LH as the upper. The frequency error codes that follow use the
                // same LL/LH suffixes.
                case "PDIFFLL":
                    tooltipString = "Set the lower limit window position, in relation to the average power of the GFSK part of the packet.";
                    break;
                case "PDIFFLH":
                    tooltipString = "Set the upper limit window position, in relation to the average power of the GFSK part of the packet.";
                    break;
                case "INITFRQLH":
                    tooltipString = "Set the initial frequency error upper limit value.";
                    break;
                case "INITFRQLL":
                    tooltipString = "Set the initial frequency error lower limit value.";
                    break;
                case "FREQERLH":
                    tooltipString = "Set the frequency error upper limit value.";
                    break;
                case "FREQERLL":
                    tooltipString = "Set the frequency lower error limit value.";
                    break;
                case "BLKFRQLH":
                    tooltipString = "Set the block frequency error upper limit value.";
                    break;
                case "BLKFRQLL":
                    tooltipString = "Set the block frequency error lower limit value.";
                    break;
                // A leading L marks the 2-DHx limit and a leading H the 3-DHx limit, for each EVM
                // measure: RMS, peak and 99%.
                case "LRMSDEVM":
                    tooltipString = "Sets the RMS differential EVM limit for the 2-DHx Packet Types";
                    break;
                case "HRMSDEVM":
                    tooltipString = "Sets the RMS differential EVM limit for the 3-DHx Packet Types";
                    break;
                case "LPKDEVM":
                    tooltipString = "Sets the peak differential EVM limit for the 2-DHx Packet Types";
                    break;
                case "HPKDEVM":
                    tooltipString = "Sets the peak differential EVM limit for the 3-DHx Packet Types";
                    break;
                case "LPCTDEVM":
                    tooltipString = "Sets the 99% differential packets EVM limit for the 2-DHx Packet Types";
                    break;
                case "HPCTDEVM":
                    tooltipString = "Sets the 99% differential packets EVM limit for the 3-DHx Packet Types";
                    break;
                case "PCTPKT":
                    tooltipString = "Sets the percentage limit for the number of packets with no errors.";
                    break;
                // THERR pairs with THBITCNT and TTERR with TTBITCNT below. As the THBITCNT text
                // describes, the threshold stage runs first, and the total stage runs only after
                // it fails.
                case "THERR":
                    tooltipString = "Sets the threshold error limit, multiplied by the factor shown";
                    break;
                case "TTERR":
                    tooltipString = "Sets the total test error limit, multiplied by the factor shown";
                    break;
                // These keys contain a comma, so GPIBCmd must carry the full two-part form. For
                // example, "ltxfreq,freq" upper-cases to LTXFREQ,FREQ and matches, while a bare
                // "LTXFREQ" matches nothing.
                case "LTXFREQ,FREQ":
                    tooltipString = "Define the EUT's transmitter low frequency used in the test.";
                    break;
                case "MTXFREQ,FREQ":
                    tooltipString = "Define the EUT's transmitter medium frequency used in the test.";
                    break;
                case "HTXFREQ,FREQ":
                    tooltipString = "Define the EUT's transmitter high frequency used in the test.";
                    break;
                case "LRXFREQ,FREQ":
                    tooltipString = "Define the EUT's receiver low frequency used in the test.";
                    break;
                case "MRXFREQ,FREQ":
                    tooltipString = "Define the EUT's receiver medium frequency used in the test.";
                    break;
                case "HRXFREQ,FREQ":
                    tooltipString = "Define the EUT's receiver high frequency used in the test.";
                    break;
                // From MINPWR through TXPWR the codes are test settings rather than pass/fail
                // limits: counts, delays and power levels.
                case "MINPWR":
                    tooltipString = "Sets the minimum EUT transmit power level the power control test will step down to only, if the EUT has not already reached it's minimum.";
                    break;
                case "NUMBITS":
                    tooltipString = "Sets the number of bits used for calculating the bit error rate.";
                    break;
                case "NUMBLKS":
                    tooltipString = "Defines the number of blocks over which the test is to be performed.";
                    break;
                case "NUMCYC":
                    tooltipString = "Defines the number of cycles the test goes through.";
                    break;
                case "NUMPKTS":
                    tooltipString = "The number of packets the test is run over for each of the Low, Medium and High frequencies defined.";
                    break;
                case "PEAKLIM":
                    tooltipString = "Sets the peak power limit allowed for each packet transmitted.";
                    break;
                case "PWRDELAY":
                    tooltipString = "Sets the delay used to wait for the EUT to change its power level after each power up/down step command.";
                    break;
                // This text already spans two lines through Environment.NewLine. With the
                // separator added at the end, this tool tip therefore has three lines.
                case "THBITCNT":
                    tooltipString = "Sets the threshold bit count level for the first stage of the test." + Environment.NewLine +
                        "If the test fails the threshold error limit here, the test moves on to the full total test bit count." ;
                    break;
                case "TTBITCNT":
                    tooltipString = "Sets the total number of bits used when running the fully, after failing the first threshold limit test.";
                    break;
                case "TXPWR":
                    tooltipString = "Sets the MT8852B Test Set transmitter power level of the sensitivity test.";
                    break;
                // In the LE codes, LR names the BLR8 packet, CTE the BLE-CTE packet and 2CTE the
                // 2LE-CTE packet, as the texts show.
                case "MXPOSLRLIM":
                    tooltipString = "The maximum positive frequency offset the BLR8 packet is allowed to have.";
                    break;
                case "MXPOSCTELIM":
                    tooltipString = "The maximum negative frequency offset the BLE-CTE packet is allowed to have.";
                    break;
                case "MXPOS2CTELIM":
                    tooltipString = "The maximum negative frequency offset the 2LE-CTE packet is allowed to have.";
                    break;
                case "MXNEGLRLIM":
                    tooltipString = "The maximum negative frequency offset the BLR8 packet is allowed to have.";
                    break;
                case "MXNEGCTELIM":
                    tooltipString = "The maximum negative frequency offset the BLE-CTE packet is allowed to have.";
                    break;
                case "MXNEG2CTELIM":
                    tooltipString = "The maximum negative frequency offset the 2LE-CTE packet is allowed to have.";
                    break;
                case "DFTBLELIM":
                    tooltipString = "The drift limit the BLE packet is allowed to have.";
                    break;
                case "DFTBLELRLIM":
                    tooltipString = "The drift limit the BLR8 packet is allowed to have.";
                    break;
                case "DFTBLECTELIM":
                    tooltipString = "The drift limit the BLE-CTE packet is allowed to have.";
                    break;
                case "DFTBLE2CTELIM":
                    tooltipString = "The drift limit the 2LE-CTE packet is allowed to have.";
                    break;
                // The INIT prefix separates the initial drift rate limits from the plain drift
                // rate codes that follow.
                case "INITDFTBLERATE":
                    tooltipString = "The initial drift rate limit the BLE packet is allowed to have.";
                    break;
                case "INITDFTBLELRRATE":
                    tooltipString = "The initial drift rate limit the BLR8 packet is allowed to have.";
                    break;
                case "INITDFTBLECTERATE":
                    tooltipString = "The initial drift rate limit the BLE-CTE packet is allowed to have.";
                    break;
                case "INITDFTBLE2CTERATE":
                    tooltipString = "The initial drift rate limit the 2LE-CTE packet is allowed to have.";
                    break;
                case "DFTBLERATE":
                    tooltipString = "The drift rate limit the BLE packet is allowed to have.";
                    break;
                case "DFTBLELRRATE":
                    tooltipString = "The drift rate limit the BLR8 packet is allowed to have.";
                    break;
                case "DFTBLECTERATE":
                    tooltipString = "The drift rate limit the BLE-CTE packet is allowed to have.";
                    break;
                case "DFTBLE2CTERATE":
                    tooltipString = "The drift rate limit the 2LE-CTE packet is allowed to have.";
                    break;
                // A 2 after F1AVG or F2MAX selects the 2LE-packet variant of the earlier F1 and F2
                // limits.
                case "F1AVG2MIN":
                    tooltipString = "Set the minimum F1 Average limit (00001111 payload sequence) of 2LE packet.";
                    break;
                case "F1AVG2MAX":
                    tooltipString = "Set the maximum F1 Average limit (00001111 payload sequence) of 2LE packet.";
                    break;
                case "F1MAXLIM":
                    tooltipString = "Set the maximum F1 measurement allowed for any single bit measurement (11111111 payload sequence) of BLR8 packet.";
                    break;
                case "F2MAX2LIM":
                    tooltipString = "Set the maximum F1 measurement allowed for any single bit measurement (10101010 payload sequence) of 2LE packet.";
                    break;
                // These are the Tx power stability codes. The switch has no default branch, so any
                // code not listed leaves the text empty.
                case "NUMANT":
                    tooltipString = "The number of antenna the Tx power stalibity test is run.";
                    break;
                case "REFPWRLIM":
                    tooltipString = "Set the reference power limit for the Tx power stability test .";
                    break;
                case "SLOTPWRLIM":
                    tooltipString = "Set the slot #n power limit for the Tx power stability test.";
                    break;
            }

            // This is added for every code, whether it matched or not. For example, "numpkts"
            // gives its packet-count sentence, a newline, then whatever range text MaxMinString
            // returns. Strings such as PINLEN, RNUM or LKTIMO, which Config passes when it builds
            // its Number<int> fields, match no case above, so they would get only the newline and
            // the range.
            tooltipString = tooltipString + Environment.NewLine + number.MaxMinString();
            // The result is never null, because the string concatenation above always yields a
            // string, even when no case matched.
            return tooltipString;
        }
    }
}

/*
 * Classifies HopStage values three ways. ToMinMaxString gives the limit suffix ('', 'Max' or
 * 'Min'), ToFreqString gives the channel group ('All', 'Any', 'High', 'Medium' or 'Low'), and
 * IsHopOff and IsHopOn tell hop-off stages from hop-on stages. All four switch over the same 24
 * stages; the string methods throw ArgumentException for any other value, while the bool methods
 * return false. For example, HopOffMMin gives 'Min' and 'Medium', and IsHopOff is true.
 */
namespace MT8852BPlugIn
{
    using System;

    public static class HopStageExtensions
    {
        /// <summary>
        /// Plain stages with no Min or Max form map to string.Empty rather than null.
        /// </summary>
        public static string ToMinMaxString(this HopStage stage)
        {
            switch (stage)
            {
                case HopStage.HopOnAll:
                case HopStage.HopOnAny:
                case HopStage.HopOnL:
                case HopStage.HopOnM:
                case HopStage.HopOnH:
                case HopStage.HopOffL:
                case HopStage.HopOffM:
                case HopStage.HopOffH:
                    return string.Empty;

                case HopStage.HopOffLMax:
                case HopStage.HopOffMMax:
                case HopStage.HopOffHMax:
                case HopStage.HopOnLMax:
                case HopStage.HopOnMMax:
                case HopStage.HopOnHMax:
                case HopStage.HopOnAllMax:
                case HopStage.HopOnAnyMax:
                    return "Max";

                case HopStage.HopOffLMin:
                case HopStage.HopOffMMin:
                case HopStage.HopOffHMin:
                case HopStage.HopOnLMin:
                case HopStage.HopOnMMin:
                case HopStage.HopOnHMin:
                case HopStage.HopOnAllMin:
                case HopStage.HopOnAnyMin:
                    return "Min";

                default:
                    throw new ArgumentException("Unknown Hop Stage.");
            }
        }

        /// <summary>
        /// All and Any appear only among hop-on stages; High, Medium and Low each cover both hop-on
        /// and hop-off stages together with their Min and Max forms.
        /// </summary>
        public static string ToFreqString(this HopStage stage)
        {
            switch (stage)
            {
                case HopStage.HopOnAll:
                case HopStage.HopOnAllMin:
                case HopStage.HopOnAllMax:
                    return "All";

                case HopStage.HopOnAny:
                case HopStage.HopOnAnyMin:
                case HopStage.HopOnAnyMax:
                    return "Any";

                case HopStage.HopOnH:
                case HopStage.HopOffH:
                case HopStage.HopOffHMin:
                case HopStage.HopOffHMax:
                case HopStage.HopOnHMin:
                case HopStage.HopOnHMax:
                    return "High";

                case HopStage.HopOnM:
                case HopStage.HopOffM:
                case HopStage.HopOffMMin:
                case HopStage.HopOffMMax:
                case HopStage.HopOnMMin:
                case HopStage.HopOnMMax:
                    return "Medium";

                case HopStage.HopOnL:
                case HopStage.HopOffL:
                case HopStage.HopOffLMin:
                case HopStage.HopOffLMax:
                case HopStage.HopOnLMin:
                case HopStage.HopOnLMax:
                    return "Low";

                default:
                    throw new ArgumentException("Unknown Hop Stage.");
            }
        }

        /// <summary>
        /// Covers the nine hop-off stages. All and Any have no hop-off form here, so they, like any
        /// unlisted value, give false instead of throwing.
        /// </summary>
        public static bool IsHopOff(this HopStage stage)
        {
            switch (stage)
            {
                case HopStage.HopOffL:
                case HopStage.HopOffM:
                case HopStage.HopOffH:
                case HopStage.HopOffLMin:
                case HopStage.HopOffLMax:
                case HopStage.HopOffMMin:
                case HopStage.HopOffMMax:
                case HopStage.HopOffHMin:
                case HopStage.HopOffHMax:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Covers the fifteen hop-on stages; for each of the 24 stages the string methods accept,
        /// exactly one of IsHopOn and IsHopOff is true.
        /// </summary>
        public static bool IsHopOn(this HopStage stage)
        {
            switch (stage)
            {
                case HopStage.HopOnAll:
                case HopStage.HopOnAny:
                case HopStage.HopOnL:
                case HopStage.HopOnM:
                case HopStage.HopOnH:
                case HopStage.HopOnLMin:
                case HopStage.HopOnLMax:
                case HopStage.HopOnMMin:
                case HopStage.HopOnMMax:
                case HopStage.HopOnHMin:
                case HopStage.HopOnHMax:
                case HopStage.HopOnAllMin:
                case HopStage.HopOnAllMax:
                case HopStage.HopOnAnyMin:
                case HopStage.HopOnAnyMax:
                    return true;

                default:
                    return false;
            }
        }
    }
}

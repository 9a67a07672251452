/*
 * Serializable set of short test identifiers, in blank-line groups, used by IBaseResult.TestName
 * and IBaseTest.AbrivatedTestName to name a test.
 */
namespace MT8852BPlugIn
{
    using System;

    [Serializable]
    public enum AbrivatedTestNames
    {
        OP,
        PC,
        EPC,
        IC,
        CD,
        SS,

        MI,
        MS,
        MP,

        ERP,
        ECM,
        EDP,
        EFS,
        EBS,

        EMP,

        LEOP,
        LEICD,
        LEMI,

        LESS,

        LEPRI,
        LEMP,

        EGT,
        EST,

        LEPS,
    }
}
